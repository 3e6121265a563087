/*
 * Builds the group picker for a course, with one item per student group and a sub-item per
 * subgroup, and records the selection present at construction. It subscribes to PropertyChanged on
 * every item and sub-item and re-raises Selected changes as SelectionChanged. That event goes
 * through a weak event manager, so subscribers are held weakly. GetSelectedGroupExtIds turns the
 * current selection into the ExtId list sent on save, and HasChanges compares that list with the
 * initial one.
 */
using System.ComponentModel;
using Prirobex.Business.Models;
using Prirobex.I18n;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui;

namespace Prirobex.Presentation.ViewModels;

public class ScheduleCourseRadioButtonGroupViewModel : IRadioButtonGroupViewModel
{
    private readonly WeakEventManager _selectionEventManager = new();
    private readonly List<string> _initialSelectedGroupExtIds;
    public EvdevanIcon Icon { get; }

    public ICollection<IRadioButtonGroupItemViewModel> Items { get; }
    public event EventHandler SelectionChanged
    {
        add => _selectionEventManager.AddEventHandler(value);
        remove => _selectionEventManager.RemoveEventHandler(value);
    }

    public ScheduleCourseRadioButtonGroupViewModel(ScheduleCourse course)
    {
        Icon = EvdevanIcon.Group;
        var itemViewModels = course.StudentGroups.Select(x =>
        {
            return new ScheduleCourseRadioButtonGroupItemViewModel(x);
        });
        Items = new List<IRadioButtonGroupItemViewModel>(itemViewModels);
        // Captured after the items exist, because their constructors set the initial Selected
        // values.
        _initialSelectedGroupExtIds = GetSelectedGroupExtIds();

        foreach (var item in Items)
        {
            item.PropertyChanged += ItemOrSubItemOnPropertyChanged;

            foreach (var subItem in item.SubItems)
            {
                subItem.PropertyChanged += ItemOrSubItemOnPropertyChanged;
            }
        }
    }

    /// <summary>
    /// Only the first selected group counts. A group G with subgroups "b" and "a" both selected
    /// gives ["a","b"], with none selected gives ["G"], and with no group selected gives an empty
    /// list.
    /// </summary>
    public List<string> GetSelectedGroupExtIds()
    {
        var selectedGroup = Items.OfType<ScheduleCourseRadioButtonGroupItemViewModel>()
            .FirstOrDefault(x => x.Selected);

        if (selectedGroup != null)
        {
            var result = selectedGroup.SubItems.Where(x => x.Selected)
                .OfType<ScheduleCourseRadioButtonGroupSubItemViewModel>()
                .Select(x => x.GroupExtId)
                .OrderBy(x => x)
                .Select(x => x)
                .ToList();
            if (!result.Any())  
            {
                return new List<string>{selectedGroup.GroupExtId};
            }
            return result;
        }

        return new List<string>();
    }

    public bool HasChanges()
    {
        var current = GetSelectedGroupExtIds();
        // The comparison is order-sensitive, and sorting the subgroup IDs keeps equal selections
        // in the same order.
        return !_initialSelectedGroupExtIds.SequenceEqual(current);
    }

    private void ItemOrSubItemOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Both interfaces' Selected properties yield the same name, so either check matches item
        // and sub-item changes alike.
        if (e.PropertyName == nameof(IRadioButtonGroupItemViewModel.Selected) || e.PropertyName == nameof(IRadioButtonGroupSubItemViewModel.Selected))
        {
            _selectionEventManager.HandleEvent(this, EventArgs.Empty, nameof(SelectionChanged));
        }
    }
}
