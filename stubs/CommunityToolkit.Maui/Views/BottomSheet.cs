// Stand-in for the toolkit fork's CommunityToolkit.Maui.Views.BottomSheet. There is no sliding
// panel here: ShowBottomSheetAsync pushes the sheet as the content of a modal page over the page it
// is shown from and then calls OnAppeared. Close(result), or a dismissal (the back button on the
// sheet's page, or the page being popped by someone else), calls OnDisappearing, pops the page,
// runs OnClosed, whose onCompletion completes the show task with the result (null when dismissed),
// and then completes ShowingResult: the sheet is gone.
using CommunityToolkit.Maui.Core.Models;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Views;

public class BottomSheet : ContentView
{
    public static readonly BindableProperty HandleColorProperty =
        BindableProperty.Create(nameof(HandleColor), typeof(Color), typeof(BottomSheet), Colors.Grey);

    public static readonly BindableProperty AllowUserInteractionToSwitchBottomSheetSizeProperty =
        BindableProperty.Create(nameof(AllowUserInteractionToSwitchBottomSheetSize), typeof(bool), typeof(BottomSheet), true);

    public static readonly BindableProperty BottomSheetSizeProperty =
        BindableProperty.Create(nameof(BottomSheetSize), typeof(BottomSheetSize), typeof(BottomSheet), null,
            propertyChanged: (bindable, _, _) => ((BottomSheet)bindable).ApplyBottomSheetSize());

    public static readonly BindableProperty SwipeWillDismissBottomSheetProperty =
        BindableProperty.Create(nameof(SwipeWillDismissBottomSheet), typeof(bool), typeof(BottomSheet), true);

    public static readonly BindableProperty CanBeDismissedByTappingOutsideOfBottomSheetProperty =
        BindableProperty.Create(nameof(CanBeDismissedByTappingOutsideOfBottomSheet), typeof(bool), typeof(BottomSheet), true);

    readonly IDeviceDisplay _deviceDisplay;
    TaskCompletionSource<object?> _showTask = new(TaskCreationOptions.RunContinuationsAsynchronously);
    TaskCompletionSource<object?> _showingResult = new(TaskCreationOptions.RunContinuationsAsynchronously);
    Page? _shownFrom;
    BottomSheetPage? _page;
    bool _isClosing;

    public BottomSheet(IDeviceDisplay deviceDisplay)
    {
        _deviceDisplay = deviceDisplay;
    }

    public Color HandleColor
    {
        get => (Color)GetValue(HandleColorProperty);
        set => SetValue(HandleColorProperty, value);
    }

    public bool AllowUserInteractionToSwitchBottomSheetSize
    {
        get => (bool)GetValue(AllowUserInteractionToSwitchBottomSheetSizeProperty);
        set => SetValue(AllowUserInteractionToSwitchBottomSheetSizeProperty, value);
    }

    public BottomSheetSize? BottomSheetSize
    {
        get => (BottomSheetSize?)GetValue(BottomSheetSizeProperty);
        set => SetValue(BottomSheetSizeProperty, value);
    }

    public bool SwipeWillDismissBottomSheet
    {
        get => (bool)GetValue(SwipeWillDismissBottomSheetProperty);
        set => SetValue(SwipeWillDismissBottomSheetProperty, value);
    }

    public bool CanBeDismissedByTappingOutsideOfBottomSheet
    {
        get => (bool)GetValue(CanBeDismissedByTappingOutsideOfBottomSheetProperty);
        set => SetValue(CanBeDismissedByTappingOutsideOfBottomSheetProperty, value);
    }

    /// <summary>
    /// Completes, with the same result as the show task, once the sheet has closed and is gone.
    /// </summary>
    public Task<object?> ShowingResult => _showingResult.Task;

    /// <summary>
    /// Called once each time the sheet has been shown.
    /// </summary>
    public virtual void OnAppeared()
    {
    }

    /// <summary>
    /// Called when the sheet starts to close, before its page is popped.
    /// </summary>
    public virtual void OnDisappearing()
    {
    }

    /// <summary>
    /// Called on every close, by Close or by a dismissal; onCompletion hands the result to the
    /// caller of ShowBottomSheetAsync.
    /// </summary>
    public virtual void OnClosed(object result, bool wasDismissedByTappingOutsideOfBottomSheet, Action onCompletion)
    {
        onCompletion();
    }

    public void Close(object result)
    {
        _ = CloseAsync(result, wasDismissedByTappingOutsideOfBottomSheet: false, pageAlreadyPopped: false);
    }

    internal async Task<object?> ShowAsync(Page shownFrom)
    {
        if (_page is not null)
        {
            throw new InvalidOperationException("The bottom sheet is already shown.");
        }

        if (_showingResult.Task.IsCompleted)
        {
            _showTask = new(TaskCreationOptions.RunContinuationsAsynchronously);
            _showingResult = new(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        var showTask = _showTask.Task;
        _shownFrom = shownFrom;
        _page = new BottomSheetPage(this);
        await shownFrom.Navigation.PushModalAsync(_page);
        OnAppeared();
        return await showTask;
    }

    /// <summary>
    /// A dismissal: the back button on the sheet's page (when swiping may dismiss the sheet), or
    /// the page popped from outside.
    /// </summary>
    internal Task DismissAsync(bool pageAlreadyPopped) =>
        CloseAsync(null, wasDismissedByTappingOutsideOfBottomSheet: false, pageAlreadyPopped);

    async Task CloseAsync(object? result, bool wasDismissedByTappingOutsideOfBottomSheet, bool pageAlreadyPopped)
    {
        // Close may come from a background thread (e.g. after a delay); the pop runs on the UI thread.
        if (Dispatcher is { IsDispatchRequired: true } dispatcher)
        {
            await dispatcher.DispatchAsync(() => CloseAsync(result, wasDismissedByTappingOutsideOfBottomSheet, pageAlreadyPopped));
            return;
        }

        var page = _page;
        var shownFrom = _shownFrom;
        if (page is null || shownFrom is null || _isClosing)
        {
            return;
        }

        // The sheet's page is left for a page pushed over it: not a dismissal.
        if (pageAlreadyPopped && shownFrom.Navigation.ModalStack.Contains(page))
        {
            return;
        }

        _isClosing = true;
        var showTask = _showTask;
        var showingResult = _showingResult;
        try
        {
            OnDisappearing();
            if (!pageAlreadyPopped && shownFrom.Navigation.ModalStack.LastOrDefault() == page)
            {
                await shownFrom.Navigation.PopModalAsync();
            }
        }
        catch (Exception exception)
        {
            showTask.TrySetException(exception);
            showingResult.TrySetException(exception);
            return;
        }
        finally
        {
            _page = null;
            _shownFrom = null;
            _isClosing = false;
        }

        OnClosed(result!, wasDismissedByTappingOutsideOfBottomSheet, () => showTask.TrySetResult(result));
        showingResult.TrySetResult(result);
    }

    void ApplyBottomSheetSize()
    {
        var height = BottomSheetSize?.ContentSize.Height ?? double.NaN;
        if (double.IsNaN(height))
        {
            return;
        }

        // The sheet never grows past the screen.
        var displayInfo = _deviceDisplay.MainDisplayInfo;
        if (displayInfo.Height > 0 && displayInfo.Density > 0)
        {
            height = Math.Min(height, displayInfo.Height / displayInfo.Density);
        }

        HeightRequest = height;
    }
}
