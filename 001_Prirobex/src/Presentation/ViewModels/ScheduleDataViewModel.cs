/*
 * Holds the list of schedule event rows and a flag saying whether any exist. The flag is announced
 * when the collection property is replaced and also, through the CollectionChanged subscription,
 * when items inside it change.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Business.Models;
using Prirobex.Extensions;

namespace Prirobex.Presentation.ViewModels;

public partial class ScheduleDataViewModel : ObservableObject
{
    [ObservableProperty] private NotifyTaskCompletion _myScheduleDataTask = new();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasScheduleEvents))]
    private ObservableCollection<ScheduleEventViewModel> _scheduleEvents = new();

    public bool HasScheduleEvents => ScheduleEvents.Any();

    public ScheduleDataViewModel()
    {
        // The handler is attached to the collection instance created by the field initializer.
        ScheduleEvents.CollectionChanged += OnScheduleEventsCollectionChanged;
    }

    private void OnScheduleEventsCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        OnPropertyChanged(nameof(HasScheduleEvents));
    }

    internal void SetScheduleData(List<ScheduleEventViewModel> scheduleEventViewModels)
    {
        // Replaces the contents in place, so the existing CollectionChanged subscription stays
        // attached.
        ScheduleEvents.ClearAndAddItems(scheduleEventViewModels);
    }
}
