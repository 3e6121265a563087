/*
 * Shows a schedule view model's events as a vertical list of day headers and event cards that are
 * placed on screen a few at a time. When events arrive, each one yields a header (only for the
 * first event of its day) and a card. These are appended to an observable collection and indexed
 * by a day key and by a day-plus-time slot key. The collection's change handler queues the views,
 * and a single async loop drains the queue into the layout, pausing between items once the first
 * few are placed. A Reset cancels that loop and clears the collection, the index, the queue and
 * the layout.
 */
using Prirobex.Extensions;
using Prirobex.Presentation.Components.Schedule;
using Prirobex.Presentation.ViewModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;

namespace Prirobex.Presentation.Components;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ScheduleEventList : ContentView
{
    /// <summary>
    /// Each change of this property runs OnViewModelPropertyChanged, which moves the collection
    /// subscription from the old model to the new one and rebuilds the list.
    /// </summary>
    public static readonly BindableProperty ViewModelProperty =
        BindableProperty.Create("ViewModel", typeof(ScheduleDataViewModel), typeof(ScheduleEventList), defaultValue: null,
            propertyChanged: OnViewModelPropertyChanged);

    /// <summary>
    /// Contains a list of <see cref="View">Views</see> that should be added to the <see cref="_ResultsLayout"/>
    /// in the specified order. First item in the list will be added as the first child of <see cref="_ResultsLayout"/>.
    /// </summary>
    /// <remarks>
    /// Adding queues have been created because of multiple thread accesses on <see cref="_ResultsLayout"/>
    /// and to be able to delay adding the <see cref="View">Views</see> by <example>50 ms</example>,
    /// so the cards wont be added suddenly and messing on app performances.
    /// </remarks>
    private readonly List<View> _addResultsLayoutQueue = [];
    /// <summary>
    /// Holds every view in creation order. Appending to it is what queues a view for display,
    /// through OnResultsLayoutViewsCollectionChanged. It is also the lock object shared by both
    /// change handlers.
    /// </summary>
    private readonly ObservableCollection<View> _resultsLayoutViews = [];
    /// <summary>
    /// Holds two kinds of key. The day key "yyyyMMdd" maps to that day's header. The slot key
    /// "yyyyMMdd HHmm-HHmm" maps to the cards in that slot, so an event from 09:00 to 10:30 is
    /// filed under "&lt;day&gt; 0900-1030".
    /// </summary>
    private readonly Dictionary<string, List<View>> _resultsLayoutViewsByStartEnd = [];

    /// <summary>
    /// The delay between each item added to <see cref="_ResultsLayout"/>
    /// and also the waiting time in between each call to all the queues are made.
    /// </summary>
    private readonly int _addQueueDelay = 50;
    /// <summary>
    /// Counts how many views may still be placed without a pause. Only Reset sets it back to 3, so
    /// after the first three views every later view waits, even in a later burst.
    /// </summary>
    private int _skipDelay = 3;
    /// <summary>
    /// Non-null only while a drain loop runs. It serves as the loop's running flag and lets Reset
    /// cancel the loop.
    /// </summary>
    private CancellationTokenSource? _queuesCancellationTokenSource;

    public ScheduleDataViewModel ViewModel
    {
        get => (ScheduleDataViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public ScheduleEventList()
    {
        // Must run before anything touches _ResultsLayout, which the XAML part supplies.
        InitializeComponent();

        _resultsLayoutViews.CollectionChanged += OnResultsLayoutViewsCollectionChanged;
    }

    private static void OnViewModelPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Detaches the old model's collection so its later changes no longer add views here.
        if (bindable is ScheduleEventList oldControl && oldValue is ScheduleDataViewModel oldViewModel)
        {
            oldViewModel.ScheduleEvents.CollectionChanged -= oldControl.OnScheduleEventsCollectionChanged;
        }

        if (bindable is ScheduleEventList control
            && newValue is ScheduleDataViewModel scheduleDataViewModel)
        {
            control.OnViewModelPropertyChanged(scheduleDataViewModel);
            control.BindingContext = scheduleDataViewModel;
        }
    }

    private void OnViewModelPropertyChanged(ScheduleDataViewModel viewModel)
    {
        // Waits 20 ms and then rebuilds on the dispatcher. The returned task is not awaited, so
        // the setter returns before the list is rebuilt.
        Task.Delay(20)
            .ContinueWith(task => Dispatcher.Dispatch(() =>
            {
                BindingContext = viewModel;

                // The synthetic Reset clears all state and cancels any running loop. The events
                // already present are then replayed as one Add that carries the whole collection.
                OnScheduleEventsCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                if (viewModel.ScheduleEvents.Any())
                {
                    OnScheduleEventsCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, viewModel.ScheduleEvents));
                }

                viewModel.ScheduleEvents.CollectionChanged += OnScheduleEventsCollectionChanged;
            }))
            .Forget();
    }

    /// <summary>
    /// Handles only Add and Reset. Remove, Replace and Move leave the displayed views unchanged.
    /// </summary>
    private void OnScheduleEventsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs eventArgs)
    {
        lock (_resultsLayoutViews)
        {
            if (eventArgs.Action is NotifyCollectionChangedAction.Add && eventArgs.NewItems is not null)
            {
                foreach (var newItem in eventArgs.NewItems.OfType<ScheduleEventViewModel>())
                {
                    // Events without a DateOnly produce neither a header nor a card.
                    if (newItem.DateOnly is { } dateOnly)
                    {
                        var dayKey = $"{newItem.DateOnly:yyyyMMdd}";
                        var views = _resultsLayoutViewsByStartEnd.GetValueOrDefault(dayKey);
                        // A header is created only when the day key has no entry yet, so each day
                        // gets exactly one header, placed before that day's first card.
                        if (views is null || !views.Any())
                        {
                            var scheduleEventDayView = new ScheduleEventDayHeader(dateOnly);
                            _resultsLayoutViews.Add(scheduleEventDayView);
                            _resultsLayoutViewsByStartEnd[dayKey] = [scheduleEventDayView];
                        }

                        // Each card is added to the list for its slot. A list with more than one
                        // card marks a shared slot, which AddToResultLayout shows as a horizontal
                        // row.
                        var dayTimes = $"{newItem.DateOnly:yyyyMMdd} {newItem.Start:HHmm}-{newItem.End:HHmm}";
                        var scheduleEventCompactCard = new ScheduleEventCompactCard { BindingContext = newItem };
                        _resultsLayoutViews.Add(scheduleEventCompactCard);
                        var dayTimesList = _resultsLayoutViewsByStartEnd.GetValueOrDefault(dayTimes);
                        if (dayTimesList is null)
                        {
                            dayTimesList = [];
                            _resultsLayoutViewsByStartEnd[dayTimes] = dayTimesList;
                        }
                        dayTimesList.Add(scheduleEventCompactCard);
                    }
                }
            }
            else if (eventArgs.Action is NotifyCollectionChangedAction.Reset)
            {
                // Cancelling makes the running loop stop at its next check or delay. Nulling the
                // field lets a later Add start a fresh loop.
                _queuesCancellationTokenSource?.Cancel();
                _queuesCancellationTokenSource?.Dispose();
                _queuesCancellationTokenSource = null;
                _resultsLayoutViews.Clear();
                _resultsLayoutViewsByStartEnd.Clear();
                _addResultsLayoutQueue.Clear();
                // Lets the next fill show its first three views without pauses.
                _skipDelay = 3;
                // Removes everything on screen, including the slot scrollers.
                _ResultsLayout.Children.Clear();
            }
        }
    }

    /// <summary>
    /// Adding to _resultsLayoutViews raises this handler on the same thread while the lock taken in
    /// OnScheduleEventsCollectionChanged is still held. The lock is re-entrant, so that nested
    /// entry does not block.
    /// </summary>
    private void OnResultsLayoutViewsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs eventArgs)
    {
        lock (_resultsLayoutViews)
        {
            if (eventArgs.Action is NotifyCollectionChangedAction.Add && eventArgs.NewItems is not null)
            {
                var addQueueTriggered = false;
                foreach (var newItem in eventArgs.NewItems.OfType<View>())
                {
                    _addResultsLayoutQueue.Add(newItem);
                    addQueueTriggered = true;
                }

                if (addQueueTriggered)
                {
                    // Returns at once if a loop is already draining the queue.
                    StartAddQueueAsync().Forget();
                }
            }
        }
    }

    /// <summary>
    /// Waits 50 ms, then takes views from the front of the queue one at a time. It stops when the
    /// queue is empty or the token is cancelled. When cancelled, it starts itself again.
    /// </summary>
    private async Task StartAddQueueAsync()
    {
        // a queue loop is already running elswhere so we dont' need to trigger ours.
        if (_queuesCancellationTokenSource is not null)
        {
            return;
        }

        // we ensure a proper exclusive access to _queuesCancellationTokenSource
        // so only one call to StartQueueAsync() at the same time
        _queuesCancellationTokenSource = new CancellationTokenSource();

        // except in case of cancellation
        var cancelledByCancellationToken = false;

        try
        {
            var cancellationToken = _queuesCancellationTokenSource.Token;
            // This first wait lets a burst of Adds collect in the queue before draining starts.
            await Task.Delay(_addQueueDelay, cancellationToken);
            while (_addResultsLayoutQueue.Count > 0)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    cancelledByCancellationToken = true;

                    return;
                }

                var viewToAdd = _addResultsLayoutQueue[0];
                _addResultsLayoutQueue.RemoveAt(0);
                AddToResultLayout(viewToAdd);

                // The test reads the count before decrementing it. From 3, the values 3, 2 and 1
                // pass without a pause, and the fourth view waits when the count reaches 0.
                if (_skipDelay-- <= 0)
                {
                    await Task.Delay(_addQueueDelay, cancellationToken);
                }
            }
        }
        catch (OperationCanceledException)
        {
            // cancelled by a Cancel() call from another task synchronously
            cancelledByCancellationToken = true;
        }
        finally
        {
            // The field may already be null here, because Reset disposes the source and clears the
            // field itself.
            _queuesCancellationTokenSource?.Dispose();
            _queuesCancellationTokenSource = null;

            // IMPORTANT only if the loop has quit because of a Cancel() call and not because the queue is empty
            // AND only once the queues are re-aligned, those will be restarted
            if (cancelledByCancellationToken)
            {
                // Restarts draining for views queued after the cancel. If the queue is empty, the
                // new loop waits once and ends.
                StartAddQueueAsync().Forget();
            }
        }
    }

    /// <summary>
    /// Slot cards go into a horizontal scroller when their slot list holds more than one card. The
    /// list is read as it stands when the card is drained. Other cards get 16 horizontal padding
    /// and go straight into the layout.
    /// </summary>
    private void AddToResultLayout(View view)
    {
        if (view is ScheduleEventCompactCard card
            && card.BindingContext is ScheduleEventViewModel scheduleEventViewModel)
        {
            var dateTimeKey = $"{scheduleEventViewModel.DateOnly:yyyyMMdd} {scheduleEventViewModel.Start:HHmm}-{scheduleEventViewModel.End:HHmm}";
            var slotViews = _resultsLayoutViewsByStartEnd.GetValueOrDefault(dateTimeKey);
            if (slotViews is not null && slotViews.Count > 1)
            {
                StackLayout? horizontalCards = null;
                // Finds the slot's scroller by its BindingContext, which is the slot key string.
                if (_ResultsLayout.Children.FirstOrDefault(c => c is ScrollView scroll && scroll.BindingContext is string slotKey && slotKey == dateTimeKey) is not ScrollView scrollView)
                {
                    horizontalCards = new StackLayout
                    {
                        IsClippedToBounds = false,
                        BindingContext = dateTimeKey,
                        Orientation = StackOrientation.Horizontal,
                        Spacing = 8,
                    };

                    scrollView = new ScrollView
                    {
                        Padding = new Thickness(16, 0, 16, 8),
                        IsClippedToBounds = false,
                        BindingContext = dateTimeKey,
                        Orientation = ScrollOrientation.Horizontal,
                        Content = horizontalCards,
                    };
                    // Remeasures the scroller whenever the row changes size, for example when a
                    // card is added.
                    horizontalCards.SizeChanged += (_, _) => scrollView.InvalidateMeasure();
                    _ResultsLayout.Children.Add(scrollView);
                }

                // When the scroller already exists, its content is the row to extend.
                horizontalCards ??= scrollView.Content as StackLayout;

                var screenWidthInDips = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
                // A display 1080 px wide at density 2.625 is about 411 dips wide, so each card
                // gets 0.8 × 411 − 32 ≈ 297 dips. This width keeps part of the next card visible.
                var newCardWidth = (screenWidthInDips * 0.8) - 32; // CardWidth = 80% of screen width in dips - 32 (horizontal margin of 16 on each side)
                view.WidthRequest = newCardWidth;

                horizontalCards?.Children.Add(view);
            }
            else
            {
                card.Padding = new Thickness(16, 0);
                _ResultsLayout.Children.Add(view);
            }
        }
        else
        {
            // Applies horizontal padding to headers and other views that are compatibility
            // layouts.
            if (view is Microsoft.Maui.Controls.Compatibility.Layout layout)
            {
                layout.Padding = new Thickness(16, 0);
            }
            // Adds the 8 top margin to every view except the first one in the layout.
            if (_ResultsLayout.Any())
            {
                view.Margin = new Thickness(0, 8, 0, 0);
            }
            _ResultsLayout.Children.Add(view);
        }
    }
}
