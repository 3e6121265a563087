/*
 * Demo page whose button handlers each build a bottom sheet from a view model, a content view and
 * an optional footer, then show it. One handler uses the page's ShowBottomSheetAsync extension and
 * the rest use the injected BottomSheetService. After most sheets, ShowTestModalAsync pushes a
 * plain modal page, but only while _ShowModalSwitch is toggled. The same switch value is passed to
 * the service as awaitCloseAnimation. The constructor stores the injected dependencies in
 * read-only fields that every handler reads.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Presentation.Components;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Pages.Demo;

public partial class BottomSheetExamplePage : ContentPageBase
{
    private readonly IDeviceDisplay _deviceDisplay;
    /// <summary>
    /// Every sheet and view model created on this page receives this same instance, so all demos
    /// take their sizes from it.
    /// </summary>
    private readonly BottomSheetSizeConstants _bottomSheetSizeConstants;
    private readonly BottomSheetService _bottomSheetService;
    
    
    public BottomSheetExamplePage(
        IDeviceDisplay deviceDisplay,
        BottomSheetSizeConstants bottomSheetSizeConstants,
        BottomSheetService bottomSheetService)
    {
        // Builds the XAML tree, which creates the _ShowModalSwitch control that most handlers
        // read.
        InitializeComponent();
        _deviceDisplay = deviceDisplay;
        _bottomSheetSizeConstants = bottomSheetSizeConstants;
        _bottomSheetService = bottomSheetService;
    }

    /// <summary>
    /// Shows the sheet through the extension method rather than the service, and passes the sheet
    /// on so the test modal can wait for its ShowingResult.
    /// </summary>
    private async void HandleToggleSizeBottomSheetButtonClicked(object? sender, EventArgs e)
    {
        var toggleSizeBottomSheet = new MultipleSizesBottomSheet(
            bottomSheetSizeConstants: _bottomSheetSizeConstants,
            deviceDisplay: _deviceDisplay);

        // Waits for the sheet's result and logs it to the console before the optional modal step
        // runs.
        var result = await this.ShowBottomSheetAsync(toggleSizeBottomSheet);
        Console.WriteLine($"BottomSheet result: {result}");
        
        await this.ShowTestModalAsync(toggleSizeBottomSheet);
    }

    private async void HandleOpenBottomSheetWithViewModelClicked(object? sender, EventArgs e)
    {
        var viewModel = new DemoBottomSheetViewModel(
            bottomSheetSizeConstants: _bottomSheetSizeConstants
        );

        var content = new DemoBottomSheetContent(viewModel);

        // The switch value goes in as awaitCloseAnimation, so this argument is set exactly when a
        // test modal will follow.
        await _bottomSheetService.ShowAsync(
            view: content,
            viewModel: viewModel,
            footer: null,
            awaitCloseAnimation: _ShowModalSwitch.IsToggled
            );

        await this.ShowTestModalAsync();
    }

    private async void HandleOpenBottomSheetWithContentLoadingClicked(object? sender, EventArgs e)
    {
        var viewModel = new DemoBottomSheetContentLoadingViewModel(
            bottomSheetSizeConstants: _bottomSheetSizeConstants
            );
        
        var content = new DemoBottomSheetContentLoadingContent(
            viewModel
        );

        await _bottomSheetService.ShowAsync(
            view: content, 
            viewModel: viewModel, 
            footer: null,
            awaitCloseAnimation: _ShowModalSwitch.IsToggled);
        await this.ShowTestModalAsync();
    }

    private async void HandleBottomSheetWithScrollButtonClicked(object? sender, EventArgs e)
    {
        var viewModel = new DemoBottomSheetViewModel(
            bottomSheetSizeConstants: _bottomSheetSizeConstants
            );

        var scrollableContent = CreateScrollViewContent();
        
        await _bottomSheetService.ShowAsync(
            view: scrollableContent,
            viewModel: viewModel,
            footer: null,
            awaitCloseAnimation: _ShowModalSwitch.IsToggled
            );
        
        await this.ShowTestModalAsync();
        
    }
    

    private async void HandleBottomSheetWithCenteredContentButtonClicked(object? sender, EventArgs e)
    {
        var viewModel = new DemoBottomSheetViewModel(
            bottomSheetSizeConstants: _bottomSheetSizeConstants
            );

        // The content is only a close button bound to the view model's CloseCommand, so closing
        // goes through the view model.
        var content = CreateCloseButtonLayout(viewModel.CloseCommand);
        
        await _bottomSheetService.ShowAsync(
            view: content,
            viewModel: viewModel,
            footer: null,
            awaitCloseAnimation: _ShowModalSwitch.IsToggled
        );    
        await this.ShowTestModalAsync();
    }

    private async void HandleBottomSheetWithBottomButtonButtonClicked(object? sender, EventArgs e)
    {
        // The object initializer runs after the constructor, so Large replaces whatever size the
        // constructor set.
        var viewModel = new DemoBottomSheetViewModel(
            bottomSheetSizeConstants: _bottomSheetSizeConstants
        )
        {
            BottomSheetSize = _bottomSheetSizeConstants.Large
        };

        var scrollableContent = CreateScrollViewContent();

        // The close button goes into the footer slot, separate from the scrollable content above
        // it.
        var footer = CreateCloseButtonLayout(viewModel.CloseCommand);
        
        await _bottomSheetService.ShowAsync(
            view: scrollableContent,
            viewModel: viewModel,
            footer: footer,
            awaitCloseAnimation: _ShowModalSwitch.IsToggled
        );    
        await this.ShowTestModalAsync();
    }

    private async void HandleDemoBottomSheetWithStatesClicked(object? sender, EventArgs e)
    {
        var viewModel = new DemoBottomSheetWithStatesViewModel(
            bottomSheetSizeConstants: _bottomSheetSizeConstants)
        {
            BottomSheetSize = _bottomSheetSizeConstants.Large
        };

        var content = new DemoBottomSheetWithStatesContentView(viewModel);
        // The footer receives the same view model as the content, so both views share one state.
        var footer = new DemoEvdevanBottomSheetFooter(viewModel);

        // This handler omits awaitCloseAnimation and never calls ShowTestModalAsync, so the switch
        // has no effect on the sheet with states.
        await _bottomSheetService.ShowAsync(
            view: content,
            viewModel: viewModel,
            footer: footer
            );
    }


    
    
    /// <summary>
    /// Optionally pushes a simple modal page on top of the navigation stack after a sheet demo,
    /// using the switch state read when the call is made.
    /// </summary>
    private async Task ShowTestModalAsync(BottomSheet? bottomSheet = null)
    {
        // With the switch off, the method returns before touching navigation.
        if (!_ShowModalSwitch.IsToggled)
        {
            return;
        }

        if (bottomSheet != null)
        {
            // Only the extension-shown sheet is passed in; service-shown demos pass nothing, so
            // the modal is pushed as soon as ShowAsync returns.
            await bottomSheet.ShowingResult;
        }
        
        var closeButton = new Button() { Text = "Close" };
        // Each Close button pops the modal it sits in, so every push is matched by one pop.
        closeButton.Clicked += async (sender, e) =>
        {
            await this.Navigation.PopModalAsync();
        };
        
        // The ContentPage is wrapped in a NavigationPage before being pushed as a modal.
        await this.Navigation.PushModalAsync(
            new NavigationPage(
                new ContentPage()
                {
                    Content =
                        new StackLayout()
                        {
                            Children =
                            {
                                new Label() { Text = "Modal shown" },
                                closeButton
                            }
                        }
                })
        );
    }
    
    
    
    
    /// <summary>
    /// Static because it reads no page state; it returns twenty labels, with the last one centered
    /// to mark the end of the content.
    /// </summary>
    private static ContentView CreateScrollViewContent()
    {
        return new ContentView
        {
            Padding = 16,
            Content = new VerticalStackLayout
            {
                Spacing = 16,
                Children =
                {
                    new Label() { Text = "This is a text"},
                    new Label() { Text = "And some more text..."},
                    new Label() { Text = "And some more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "And more..."},
                    new Label() { Text = "THE END", HorizontalOptions = LayoutOptions.Center}
                }
            }
        };
    }

    /// <summary>
    /// Used both as the sheet's whole content and as a footer. The wrapper fills the width and has
    /// 32 units of padding at the bottom against 16 on the other sides. The centered button runs
    /// the caller's close command.
    /// </summary>
    private ContentView CreateCloseButtonLayout(IRelayCommand closeCommand)
    {
        return new ContentView
        {
            HorizontalOptions = LayoutOptions.Fill,
            Padding = new Thickness(16, 16, 16, 32),
            Content = new EvdevanButton()
            {
                Text = "Close",
                Type = EvdevanButtonType.Primary,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Command = closeCommand
            }
        };
    }
}
