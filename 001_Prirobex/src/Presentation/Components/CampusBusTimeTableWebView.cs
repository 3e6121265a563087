/*
 * Shows a campus bus timetable as HTML, starting from an embedded empty page and swapping in the
 * HTML the timetable view model generates. When the binding context becomes the modal page view
 * model, the view subscribes to its property changes and renders at once if data is already
 * loaded; any other context unsubscribes and drops the reference.
 */
using Prirobex.Commons;
using Prirobex.Presentation.ViewModels;
using System.ComponentModel;

namespace Prirobex.Presentation.Components;

public class CampusBusTimeTableWebView: WebView
{
    /// <summary>
    /// Held only so the handler can be detached when the binding context changes to something else.
    /// </summary>
    private CampusBusTimeTableModalPageViewModel? _viewModel;
    
    public CampusBusTimeTableWebView()
    {
        string emptyTimetable = EmbeddedResourceProvider.GetEmbeddedResource("campusbus_timetable_empty.html");
        Source = new HtmlWebViewSource { Html = emptyTimetable };
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (BindingContext is CampusBusTimeTableModalPageViewModel viewModel)
        {
            _viewModel = viewModel;
            viewModel.PropertyChanged += OnViewModelPropertyChanged;

            // In case the view model doesn't update after binding to here
            if (viewModel.IsInitialized && viewModel.TimetableViewModel != null)
            {
                GenerateTable(viewModel.TimetableViewModel);
            }
        }
        else
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            }
            _viewModel = null;
        }
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Re-renders only when TimetableViewModel changes to a non-null value, so a cleared
        // timetable leaves the last page showing.
        if (sender is CampusBusTimeTableModalPageViewModel viewModel && 
            e.PropertyName == nameof(CampusBusTimeTableModalPageViewModel.TimetableViewModel) && 
            viewModel.TimetableViewModel != null)
        {
            GenerateTable(viewModel.TimetableViewModel);
        }
    }

    private void GenerateTable(CampusBusTimetableViewModel viewModel)
    {
        Source = new HtmlWebViewSource { Html = viewModel.ToHtml() };
    }
}
