using System.Collections.Immutable;
using System.ComponentModel;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;

namespace Prirobex.Presentation.Components;

public class BottomSheetContentViewBase: ContentView
{
    /// <summary>
    /// The view model is held by the event subscription only, and the handler is never removed
    /// here, so the view model keeps this view alive as long as it lives.
    /// </summary>
    public BottomSheetContentViewBase(BottomSheetViewModelBase viewModel)
    {
        viewModel.PropertyChanged += OnViewModelPropertyChanged;
    }
    
    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change of ShowFooter triggers a re-measure; other property changes leave the size
        // as is.
        if (e.PropertyName == nameof(BottomSheetViewModelBase.ShowFooter))
        {
            // Maui doesn't update the size of the bottom sheets when the content changes.
            // Calling InvalidateMeasure causes the size to update, but breaks backdrop closing,
            // thus we only call it when the footer changes, as this doesn't break anything
            InvalidateMeasure();
        }
    }
}
