/*
 * Holds a named current state, reports each state to a callback, and runs a loading indicator flag
 * around one designated loading state. The constructor reports the initial state at once.
 * ChangeAsync sets the flag when entering the loading state. When leaving it, ChangeAsync clears
 * the flag and awaits any LoadingIndicatorTask before the new state is assigned.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Prirobex.Presentation.ViewModels
{
    public partial class StateContainerViewModel : ObservableObject
    {
        [ObservableProperty]
        private bool _loadingIndicatorIsRunning;

        [ObservableProperty]
        private string _currentState;

        private readonly Action<string> _onCurrentStateChanged;

        [ObservableProperty]
        private Task? _loadingIndicatorTask;

        private readonly string _loadingState;

        public StateContainerViewModel(string initialState, string loadingState, Action<string> onCurrentStateChanged)
        {
            _currentState = initialState;
            _loadingState = loadingState;
            _onCurrentStateChanged = onCurrentStateChanged;

            _onCurrentStateChanged.Invoke(initialState);
        }

        public async Task ChangeAsync(string newState)
        {
            if (_loadingState == newState)
            {
                StartLoadingIndicator();
            }

            // CurrentState still holds the old state here. Changing from loading to loading
            // therefore starts and then stops the indicator, leaving the flag false.
            if (_loadingState == CurrentState)
            {
                await StopLoadingIndicatorAsync();
            }

            CurrentState = newState;
        }

        private void StartLoadingIndicator()
        {
            LoadingIndicatorIsRunning = true;
        }

        private async Task StopLoadingIndicatorAsync()
        {
            LoadingIndicatorIsRunning = false;
            if (LoadingIndicatorTask is not null)
            {
                await LoadingIndicatorTask;
            }
        }

        partial void OnCurrentStateChanged(string value)
        {
            _onCurrentStateChanged?.Invoke(value);
        }
    }
}
