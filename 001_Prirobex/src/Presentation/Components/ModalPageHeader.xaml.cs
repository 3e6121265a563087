using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.PlatformConfiguration;

namespace Prirobex.Presentation.Components;

public partial class ModalPageHeader : AbsoluteLayout
{
    public ModalPageHeader()
    {
        // the visibility of the buttons is decided here, before the xaml bindings are created,
        // based on how many pages are already on the modal stack
        var stackSize = Shell.Current.Navigation.ModalStack.Count;
        ShowCloseButton = stackSize < 1;
        ShowBackButton = stackSize >= 1;
        InitializeComponent();
        
        // The defaults are set in the constructor, so a command that the hosting page assigns or
        // binds later replaces them.
        CloseCommand = new AsyncRelayCommand(CloseAsync);
        BackCommand = new AsyncRelayCommand(BackAsync);
    }

    private static async Task CloseAsync()
    {
        // This removes the topmost modal page, whichever page hosts this header.
        await Shell.Current.Navigation.PopModalAsync();
    }

    private static async Task BackAsync()
    {
        // This pops from the current page's own navigation stack, not from the modal stack.
        await Shell.Current.CurrentPage.Navigation.PopAsync();
    }

    /// <summary>
    /// Bindable property to change the close command once the page loaded.
    /// This property is only available to control the behavior of the close button in a modal page.
    /// </summary>
    public static readonly BindableProperty CloseCommandProperty = BindableProperty.Create(
        "CloseCommand",
        typeof(ICommand),
        typeof(ModalPageHeader), null,
        BindingMode.OneWay
    );

    public ICommand CloseCommand
    {
        get => (ICommand)GetValue(CloseCommandProperty);
        set => SetValue(CloseCommandProperty, value);
    }

    /// <summary>
    /// Bindable property to change the back command once the page loaded.
    /// This property is only available to control the behavior of the back button in a non-modal page.
    /// </summary>
    public static readonly BindableProperty BackCommandProperty = BindableProperty.Create(
        "BackCommand",
        typeof(ICommand),
        typeof(ModalPageHeader),
        null,
        BindingMode.OneWay
    );

    public ICommand BackCommand
    {
        get => (ICommand)GetValue(BackCommandProperty);
        set => SetValue(BackCommandProperty, value);
    }

    /// <summary>
    /// These are fixed for the control's lifetime and raise no change notification, so the xaml
    /// bindings read them only once.
    /// </summary>
    public bool ShowCloseButton { get; }
    public bool ShowBackButton { get; }
}
