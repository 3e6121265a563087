/*
 * Lifecycle contract for view models: initialization state and time, an awaitable init task,
 * expiry check and appearance callbacks.
 */
namespace Prirobex.Presentation.ViewModels.Base;

public interface IViewModel
{
    bool IsInitialized { get; set; }
    DateTime InitializedWhen { get; set; }
    bool HasNeverBeenInitialized { get; set; }
    NotifyTaskCompletion InitTask { get; }
    Task InitializeAsync();
    bool IsExpired();
    void OnAppearing();
    void OnAppeared();
}
