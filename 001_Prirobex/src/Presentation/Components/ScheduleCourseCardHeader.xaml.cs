/*
 * Mirrors XAML content into the header's stack layout: children written inside the control land in
 * AdditionalChildren through the ContentProperty attribute, and each add or removal there is
 * repeated on _StackLayout.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.Presentation.Components;

[ContentProperty(nameof(AdditionalChildren))]
public partial class ScheduleCourseCardHeader : ContentView
{
    /// <summary>
    /// Gets the list of additional custom children.
    /// </summary>
    public IList<IView> AdditionalChildren => this._children;

    /// <summary>
    /// Backing store exposed as AdditionalChildren; being observable is what lets its changes reach
    /// the layout.
    /// </summary>
    private readonly ObservableCollection<IView> _children = new ObservableCollection<IView>();

    /// <summary>
    /// Initializes a new instance of the <see cref="ScheduleCourseCardHeader"/> class.
    /// </summary>
    public ScheduleCourseCardHeader()
    {
        this.InitializeComponent();
        // Subscribed after InitializeComponent, which creates the _StackLayout that the handler
        // writes to.
        this._children.CollectionChanged += OnChildrenCollectionChanged;
    }

    private void OnChildrenCollectionChanged(object? sender, NotifyCollectionChangedEventArgs eventArgs)
    {
        if (eventArgs.Action is NotifyCollectionChangedAction.Add)
        {
            // A null NewItems list falls back to an empty array, so nothing is added.
            foreach (var child in eventArgs.NewItems?.OfType<IView>() ?? Array.Empty<IView>())
            {
                this._StackLayout.Children.Add(child);
            }

            return;
        }

        if (eventArgs.Action is NotifyCollectionChangedAction.Remove)
        {
            foreach (var child in eventArgs.OldItems?.OfType<IView>() ?? Array.Empty<IView>())
            {
                this._StackLayout.Children.Remove(child);
            }

            return;
        }

        if (eventArgs.Action is NotifyCollectionChangedAction.Reset)
        {
            // Reset events carry no old items, so the layout is cleared outright.
            this._StackLayout.Children.Clear();
        }
    }
}
