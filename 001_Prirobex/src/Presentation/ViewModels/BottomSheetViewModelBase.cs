using CommunityToolkit.Maui.Core.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.I18n;
using Prirobex.Presentation.Models;

namespace Prirobex.Presentation.ViewModels;

/// <summary>
/// Base of the view models shown in an EvdevanBottomSheet. The sheet binds Title, the header
/// buttons, CanBeDismissed, ShowFooter and BottomSheetSize by name, forwards the header buttons
/// to OnHeaderSave/OnHeaderCancel and closes when Closing is raised.
/// </summary>
public abstract partial class BottomSheetViewModelBase : ViewModelBase
{
    [ObservableProperty]
    private BottomSheetSize _bottomSheetSize;

    [ObservableProperty]
    private string _title = string.Empty;

    [ObservableProperty]
    private bool _showSaveButton;

    [ObservableProperty]
    private bool _showCancelButton;

    [ObservableProperty]
    private bool _canBeDismissed = true;

    [ObservableProperty]
    private bool _showFooter = true;

    [ObservableProperty]
    private LocalizedString _saveButtonText = I18N.Translate("Common_BottomSheet_Save");

    [ObservableProperty]
    private LocalizedString _cancelButtonText = I18N.Translate("Common_BottomSheet_Cancel");

    /// <summary>
    /// Raised by Close; the sheet showing this view model closes with the given result.
    /// </summary>
    public event EventHandler<BottomSheetClosingEventArgs>? Closing;

    protected BottomSheetViewModelBase(BottomSheetSizeConstants bottomSheetSizeConstants)
    {
        BottomSheetSizeConstants = bottomSheetSizeConstants;
        _bottomSheetSize = bottomSheetSizeConstants.Medium;
    }

    public BottomSheetSizeConstants BottomSheetSizeConstants { get; }

    /// <summary>
    /// Closes the sheet with the result; a delay of true keeps it open for a moment first, so a
    /// success state can be read.
    /// </summary>
    protected void Close(object? result = null, bool? delay = null)
    {
        Closing?.Invoke(this, new BottomSheetClosingEventArgs(result, delay));
    }

    /// <summary>
    /// Without an override the header buttons just close the sheet, without a result.
    /// </summary>
    public virtual void OnHeaderSave(object sender, EventArgs e)
    {
        Close();
    }

    public virtual void OnHeaderCancel(object sender, EventArgs e)
    {
        Close();
    }
}

/// <summary>
/// What a bottom sheet view model closes with: the result handed back to the caller of the sheet
/// and whether closing waits first.
/// </summary>
public class BottomSheetClosingEventArgs : EventArgs
{
    public BottomSheetClosingEventArgs(object? result, bool? delay)
    {
        Result = result;
        Delay = delay;
    }

    public object? Result { get; }

    public bool? Delay { get; }
}
