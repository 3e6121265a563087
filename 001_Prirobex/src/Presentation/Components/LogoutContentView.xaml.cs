/*
 * Logout bottom sheet that binds to its view model and, once shown, starts the logout command
 * unless the view model's FromBackend flag is set.
 */
using CommunityToolkit.Maui.Layouts;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.Behaviors;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.Presentation.Components;

public partial class LogoutContentView : EvdevanBottomSheetContentViewBase
{
    private readonly LogoutBottomSheetViewModel _viewModel;

    public LogoutContentView(LogoutBottomSheetViewModel viewModel)
    {
        _viewModel = viewModel;
        InitializeComponent();
        
        BindingContext = viewModel;
    }

    public override void OnAppeared()
    {
        base.OnAppeared();
        
        if (!_viewModel.FromBackend)
        {
            // The returned task is not awaited, so OnAppeared returns before logout completes.
            _viewModel.LogoutCommand.ExecuteAsync(null).Forget();
        }
    }
}
