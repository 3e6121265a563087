/*
 * Landing page that swallows back presses and, on a login click, resolves the login view model
 * from the page handler's services and shows the login page modally.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Xaml;
using Prirobex.Presentation.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace Prirobex.Presentation.Pages.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginLandingPage : ContentPageBase
    {
        public LoginLandingPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the page stays on screen.
            return true;
        }

        private async void LoginButton_OnClicked(object sender, EventArgs e)
        {
            // The view model is looked up on each click through the handler, which is set once the
            // page is displayed.
            var viewModel = Handler.MauiContext.Services.GetService<LoginPageViewModel>();
                
            await Navigation.PushModalAsync(new LoginPage(viewModel));
        }
    }
}
