/*
 * Lays out booking-day items in a grid with one equal-width column per child, redoing the layout
 * whenever the bound view model's day collection changes. The collection subscription moves with
 * the binding context from the old view model to the new one. Tapping an enabled day makes it the
 * view model's selected day.
 */
using System;
using System.Collections.Specialized;
using System.Linq;

namespace Prirobex.Presentation.Components;

public partial class RoomBookingDayPicker : ContentView
{
    private ViewModels.RoomBookingAvailableRoomsTimeFilterViewModel? _viewModel;
    
    public RoomBookingDayPicker()
    {
        InitializeComponent();
    }
    
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        
        // Unsubscribing from the previous view model stops its collection from still re-laying
        // this grid.
        if (_viewModel is not null)
        {
            _viewModel.BookingDayItems.CollectionChanged -= BookingDayItemsOnCollectionChanged;
        }

        var viewModel = BindingContext as ViewModels.RoomBookingAvailableRoomsTimeFilterViewModel;
        if (viewModel is not null)
        {
            viewModel.BookingDayItems.CollectionChanged += BookingDayItemsOnCollectionChanged;
            FixColumns();
        }

        _viewModel = viewModel;
    }

    private void BookingDayItemsOnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        FixColumns();
    }

    private void FixColumns()
    {
        // Child i goes to column i, adding a star column when too few exist, so 3 children and 1
        // column end with 3 columns.
        for (var i = 0; i < _Grid.Children.Count; i++)
        {
            var child = _Grid.Children.ElementAt(i);

            if (_Grid.ColumnDefinitions.Count <= i)
            {
                _Grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            }
            
            _Grid.SetColumn(child, i);
        }

        // Extra trailing columns are dropped, so 2 children with 4 columns leave 2.
        while (_Grid.Children.Count < _Grid.ColumnDefinitions.Count)
        {
            _Grid.ColumnDefinitions.RemoveAt(_Grid.ColumnDefinitions.Count - 1);
        }
    }
    
    private void OnDayItemClicked(object? sender, EventArgs e)
    {
        if ((sender as Pressable)?.BindingContext is RoomBookingDayItemWrapper wrapper)
        {
            var item = wrapper.Item;
            // Null or disabled items are ignored.
            if (item?.IsEnabled == true)
            {
                if (_viewModel is not null)
                {
                    _viewModel.BookingDaySelectedItem = wrapper;
                }
            }
        }
    }
}
