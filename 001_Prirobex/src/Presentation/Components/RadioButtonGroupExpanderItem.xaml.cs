/*
 * Adds a synthetic "select all" row in front of the bound group's real sub-items and keeps the two
 * sides consistent. The row counts as selected exactly when no real sub-item is selected, and
 * selecting it clears every real sub-item. Tapping the header can expand the item but not collapse
 * it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Prirobex.Extensions;
using Prirobex.I18n;
using Prirobex.Presentation.ViewModels;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Prirobex.Presentation.Components;

public partial class RadioButtonGroupExpanderItem : Expander
{
    public LocalizedString SelectAllLabel
    {
        // Reads and writes the title of the synthetic first row.
        get => _selectAllSubItem.Title;
        set => _selectAllSubItem.Title = value;
    }

    public ObservableCollection<IRadioButtonGroupSubItemViewModel> InternalSubItems { get; } = new();
    // The title comes from SelectAllLabel once it is set.
    private readonly DemoRadioButtonGroupSubItemViewModel _selectAllSubItem = new() { Title = null! };

    public RadioButtonGroupExpanderItem()
    {
        // Hooked up so that selecting the synthetic row clears the real sub-items.
        _selectAllSubItem.PropertyChanged += SelectAllSubItemOnPropertyChanged;

        InitializeComponent();
    }

    protected override void OnHeaderTapGestureRecognizerTapped(object sender, TappedEventArgs tappedEventArgs)
    {
        // A tap on a collapsed header opens it; a tap on an open header is ignored.
        if (!IsExpanded)
        {
            base.OnHeaderTapGestureRecognizerTapped(sender, tappedEventArgs);
        }
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is IRadioButtonGroupItemViewModel groupItemViewModel)
        {
            // The synthetic row goes first, so three real sub-items give four rows.
            var newCollection = new List<IRadioButtonGroupSubItemViewModel>()
            {
                _selectAllSubItem
            };
            newCollection.AddRange(groupItemViewModel.SubItems);
            InternalSubItems.ClearAndAddItems(newCollection);

            // Recomputed after the rebuild so the synthetic row matches the new group.
            UpdateSelectAllSelectedValue();
        }
    }

    private void OnItemSelectedChanged(object sender, IsSelectedChangedEventArgs e)
    {
        UpdateSelectAllSelectedValue();
    }

    private void UpdateSelectAllSelectedValue()
    {
        if (BindingContext is not IRadioButtonGroupItemViewModel groupItemViewModel)
        {
            return;
        }

        // All returns true on an empty list, so a group with no sub-items shows "select all" as
        // selected.
        var areAllNotSelected = groupItemViewModel.SubItems.All(x => !x.Selected);
        _selectAllSubItem.Selected = areAllNotSelected;
    }

    private void SelectAllSubItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Acts only when Selected turns true; deselecting the synthetic row changes no sub-item.
        if (BindingContext is IRadioButtonGroupItemViewModel groupItemViewModel
            && e.PropertyName == nameof(_selectAllSubItem.Selected)
            && _selectAllSubItem.Selected)
        {
            // If SelectAll is selected, we want to make sure that no value is selected.
            foreach (var item in groupItemViewModel.SubItems)
            {
                item.Selected = false;
            }
        }
    }
}
