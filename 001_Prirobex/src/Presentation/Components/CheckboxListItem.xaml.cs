/*
 * Keeps a list item's visual state in step with its checkbox view model. When the binding context
 * changes, it moves its PropertyChanged subscription to the new model, and each IsSelected change
 * or model swap picks Disabled, Selected or Normal.
 */
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Presentation.Components;

public partial class CheckboxListItem : StackLayout
{
    ICheckboxListItemViewModel _viewModel;

	public CheckboxListItem()
	{
		InitializeComponent();
	}

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is ICheckboxListItemViewModel newViewModel)
        {
            // Unsubscribe from the previous model first, so a replaced model no longer drives this
            // view.
            if (_viewModel is not null)
            {
                _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            }

            _viewModel = newViewModel;
            _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            SetVisualState();
        }
        else if (_viewModel is not null)
        {
            _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            // Clearing the field makes SetVisualState fall into Disabled.
            _viewModel = null;
            SetVisualState();
        }
    }

    void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only update the state when this property changes
        if (e.PropertyName == nameof(ICheckboxListItemViewModel.IsSelected))
        {
            SetVisualState();
        }
    }

    void SetVisualState()
    {
        // A null model also counts as non-interactive, so Disabled wins over any selection.
        if (_viewModel?.ToggleCommand is null)
        {
            // If the item is not interactive, it has no selection state
            VisualStateManager.GoToState(this, "Disabled");
            return;
        }

        if (_viewModel?.IsSelected ?? false)
        {
            VisualStateManager.GoToState(this, "Selected");
            return;
        }

        VisualStateManager.GoToState(this, "Normal");
    }
}
