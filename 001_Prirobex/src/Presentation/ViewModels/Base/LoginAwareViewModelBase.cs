/*
 * Base view model that sets IsInitialized back to false whenever a login or logout message arrives
 * on the default weak-reference messenger. The constructor registers both handlers, and disposing
 * unregisters them. Derived classes extend the parameterless hooks or, for login only, the message
 * handler.
 */
using Prirobex.Presentation.Models;
using CommunityToolkit.Mvvm.Messaging;

namespace Prirobex.Presentation.ViewModels.Base
{
    public class LoginAwareViewModelBase : ViewModelBase
    {
        protected LoginAwareViewModelBase()
        {
            WeakReferenceMessenger.Default.Register<UserDidLoginMessage>(this, OnUserDidLogin);
            WeakReferenceMessenger.Default.Register<UserDidLogoutMessage>(this, OnUserDidLogout);
        }

        protected virtual void OnUserDidLogin()
        {
            IsInitialized = false;
        }

        protected virtual void OnUserDidLogout()
        {
            IsInitialized = false;
        }

        /// <summary>
        /// An override of this handler skips the flag reset unless it calls a base hook itself.
        /// </summary>
        protected virtual void OnUserDidLogin(object recipient, UserDidLoginMessage message)
        {
            OnUserDidLogin();
        }

        private void OnUserDidLogout(object recipient, UserDidLogoutMessage message)
        {
            OnUserDidLogout();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Unregistration happens only on explicit disposal. Without it, the weak registration
            // lets the messenger drop the recipient once it is collected.
            if (disposing)
            {
                WeakReferenceMessenger.Default.Unregister<UserDidLoginMessage>(this);
                WeakReferenceMessenger.Default.Unregister<UserDidLogoutMessage>(this);
            }
        }
    }
}
