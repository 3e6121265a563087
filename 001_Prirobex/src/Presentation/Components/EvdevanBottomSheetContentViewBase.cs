/*
 * Forwards appear and disappear notifications to every EvdevanContentLoadingIndicator nested
 * anywhere in this view's visual tree.
 */
using System.Linq;
using Microsoft.Maui;

namespace Prirobex.Presentation.Components;

public class EvdevanBottomSheetContentViewBase : ContentView
{
    public virtual void OnAppeared()
    {
        // ToList takes a snapshot first, so the loop walks a fixed list even if a callback changes
        // the tree.
        foreach (var child in this.GetVisualTreeDescendants().OfType<EvdevanContentLoadingIndicator>().ToList())
        {
            child.OnAppeared();
        }
    }

    public virtual void OnDisappearing()
    {
        foreach (var child in this.GetVisualTreeDescendants().OfType<EvdevanContentLoadingIndicator>().ToList())
        {
            child.OnDisappearing();
        }
    }
}
