using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace Prirobex.Presentation.Components;

public partial class EvdevanContentLoadingIndicator
{
	public double AnimationBaseSpeed
	{
		get => (double)GetValue(AnimationBaseSpeedProperty);
		set => SetValue(AnimationBaseSpeedProperty, value);
	}

	public Color Color
	{
		get => (Color)GetValue(ColorProperty);
		set => SetValue(ColorProperty, value);
	}

	public double CornerRadius
	{
		get => (double)GetValue(CornerRadiusProperty);
		set => SetValue(CornerRadiusProperty, value);
	}

	public Color InheritedBackgroundColor
	{
		get => (Color)GetValue(InheritedBackgroundColorProperty);
		set => SetValue(InheritedBackgroundColorProperty, value);
	}

	public bool IsRunning
	{
		get => (bool)GetValue(IsRunningProperty);
		set => SetValue(IsRunningProperty, value);
	}

	public bool IsRunningOrCompleting
	{
		get => (bool)GetValue(IsRunningOrCompletingProperty);
		set => SetValue(IsRunningOrCompletingProperty, value);
	}

	public new bool IsVisible
	{
		get => (bool)GetValue(IsVisibleProperty);
		set => SetValue(IsVisibleProperty, value);
	}

	public Task? RunningAndCompletingTask
	{
		get => (Task?)GetValue(RunningAndCompletingTaskProperty);
		set => SetValue(RunningAndCompletingTaskProperty, value);
	}

	private readonly List<EvdevanContentLoadingIndicatorBoxView> _allQuadrants = new();
	private readonly SemaphoreSlim _animateLock = new(1);
	private bool _backgroundColorInitialized;
	private CancellationTokenSource? _animationCts;
	/// <summary>
	/// Completed only when a cycle ends with IsRunning false; a restart while completing keeps the
	/// same instance, so awaiters see one completion for the whole run.
	/// </summary>
	private TaskCompletionSource? _animationTaskCompletionSource;
	/// <summary>
	/// Working speed for the loop; it differs from AnimationBaseSpeed only while completing, where
	/// it is three times the base.
	/// </summary>
	private double _animationSpeed;
	private bool _reverseAnimation;
	private bool _completeAfterCurrentCycle;
	/// <summary>
	/// Set by AnimateAsync as it advances the loop and cleared when the loop ends.
	/// </summary>
	private AnimationStep? _currentStep;

	public static readonly BindableProperty AnimationBaseSpeedProperty = BindableProperty.Create(
	    nameof(AnimationBaseSpeed),
	    typeof(double),
	    typeof(EvdevanContentLoadingIndicator),
	    1.0,
	    BindingMode.OneWay,
	    propertyChanged: AnimationBaseSpeedPropertyChanged);

	public static readonly BindableProperty ColorProperty = BindableProperty.Create(
	    nameof(Color),
	    typeof(Color),
	    typeof(EvdevanContentLoadingIndicator),
	    PrirobexColors.EvdevanBlue100,
	    BindingMode.OneWay);

	public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
	    nameof(CornerRadius),
	    typeof(double),
	    typeof(EvdevanContentLoadingIndicator),
	    4.0,
	    BindingMode.OneWay);

	public static readonly BindableProperty InheritedBackgroundColorProperty = BindableProperty.Create(
	    nameof(InheritedBackgroundColor),
	    typeof(Color),
	    typeof(EvdevanContentLoadingIndicator),
	    PrirobexColors.BackgroundGrey,
	    BindingMode.OneWay);

	public static readonly BindableProperty IsRunningProperty = BindableProperty.Create(
	    nameof(IsRunning),
	    typeof(bool),
	    typeof(EvdevanContentLoadingIndicator),
	    false,
	    BindingMode.OneWay,
	    propertyChanged: OnIsRunningPropertyChanged);

	public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(
	    nameof(IsVisible),
	    typeof(bool),
	    typeof(EvdevanContentLoadingIndicator),
	    true,
	    BindingMode.OneWay,
	    propertyChanged: OnIsVisiblePropertyChanged);

	public static readonly BindableProperty IsRunningOrCompletingProperty = BindableProperty.Create(
	    nameof(IsRunningOrCompleting),
	    typeof(bool),
	    typeof(EvdevanContentLoadingIndicator),
	    false,
	    BindingMode.OneWay);

	public static readonly BindableProperty RunningAndCompletingTaskProperty = BindableProperty.Create(
	    nameof(RunningAndCompletingTask),
	    typeof(Task),
	    typeof(EvdevanContentLoadingIndicator),
	    null,
	    BindingMode.OneWayToSource);

	public event EventHandler<EventArgs>? Completed;

	public EvdevanContentLoadingIndicator()
	{
		InitializeComponent();

		_animationSpeed = AnimationBaseSpeed;
		_allQuadrants.Add(this._Q1);
		_allQuadrants.Add(this._Q2);
		_allQuadrants.Add(this._Q3);
		_allQuadrants.Add(this._Q4);
		_allQuadrants.Add(this._Q5);
		_allQuadrants.Add(this._Q6);
		_allQuadrants.Add(this._Q7);
		_allQuadrants.Add(this._Q8);
		_allQuadrants.Add(this._Q9);

		// Der Handler ist fehlertolerant und kann mehrfach aufgerufen werden,
		// d.h. auch nach einer vorherigen Ausführung.
		this.Loaded += this.OnLoaded;

		// Auf manchen Platform werden Animationen nicht sofort negestoppt.
		// Deshalb sollen diese spätestens beim Unload hart gestoppt werden.
		this.Unloaded += this.OnUnloaded;
	}

	private void OnLoaded(object? sender, EventArgs e)
	{
		// Im Konstruktor steht der ContentView noch nicht im XAML-Visual-Tree.
		// Deshalb muss InitBackgroundColor hier nochmal aufgerufen werden.
		this.InitBackgroundColor();

		// Der ContentView wird beim Anzeigen der Seite (durch OnAppeared) nur korrekt gerendert, wenn der Indicator auch schon gerendert wird.
		// Wenn der Indicator erst durch IsRunning=true zum Rendern angestoßen wird, wird OnAppeared nicht nochmal aufgerufen und der Indicator
		// wird als "leerer" gelber ContentView gerendert.
		this.RestartAnimationsIfNeeded();
	}

	private void OnUnloaded(object? sender, EventArgs e)
	{
		_backgroundColorInitialized = false;
		this.ResetAndCancelAnimations(animated: false);
	}

	/// <summary>
	/// Sollte vom Parent aus aufgerufen werden, da es keinen von außenstehenden Elementen aufrufbaren Life Cycle(?) gibt.
	/// </summary>
	public virtual void OnAppeared()
	{
		// Im Konstruktor steht der ContentView noch nicht im XAML-Visual-Tree.
		// Deshalb muss InitBackgroundColor hier nochmal aufgerufen werden.
		this.InitBackgroundColor();

		// Der ContentView wird beim Anzeigen der Seite (durch OnAppeared) nur korrekt gerendert, wenn der Indicator auch schon gerendert wird.
		// Wenn der Indicator erst durch IsRunning=true zum Rendern angestoßen wird, wird OnAppeared nicht nochmal aufgerufen und der Indicator
		// wird als "leerer" gelber ContentView gerendert.
		this.RestartAnimationsIfNeeded();
	}

	/// <summary>
	/// Sollte vom Parent aus aufgerufen werden, da es keinen von außenstehenden Elementen aufrufbaren Life Cycle(?) gibt.
	/// </summary>
	public virtual void OnDisappearing()
	{
		// Der InheritedBackgroundColor muss bei jedem erneuten OnAppeared neu ermittelt werden, da in Android
		// in DetailsView beim ersten OnAppeared (noch) kein BackgroundColor vorhanden ist.
		_backgroundColorInitialized = false;
		this.ResetAndCancelAnimations(animated: false);
	}

	private static void OnIsRunningPropertyChanged(BindableObject bindable, object? oldValue, object? newValue)
	{
		if (bindable is EvdevanContentLoadingIndicator indicator && newValue is bool isRunning)
		{
			indicator.OnIsRunningPropertyChanged(isRunning);
		}
	}

	/// <summary>
	/// Each true value creates a new token source, and a new task only when none is pending; the
	/// new AnimateAsync waits on _animateLock until a completing loop releases it. The previous
	/// token source is not cancelled here.
	/// </summary>
	private void OnIsRunningPropertyChanged(bool isRunning)
	{
		if (isRunning)
		{
			// Animation starten
			this.IsRunningOrCompleting = true;
			_animationCts = new CancellationTokenSource();
			_animationTaskCompletionSource ??= new TaskCompletionSource();
			this.RunningAndCompletingTask = _animationTaskCompletionSource.Task;
			Prirobex.Extensions.TaskExtensions.Forget(this.AnimateAsync(_animationCts.Token));
		}
		else
		{
			// Animation sauber beenden (und hart, falls der Indicator gerade nicht am Bildschirm angezeigt wird
			// oder gerade nicht neu gerendert wird).
			this.ResetAndCancelAnimations(animated: true);
			// A cancelled loop does not reach its completion code, so the run is completed here.
			if (_animationCts?.IsCancellationRequested == true && _animationTaskCompletionSource != null)
			{
				this.IsRunningOrCompleting = false;
				this.Completed?.Invoke(this, EventArgs.Empty);
				_animationCts = null;
				_animationTaskCompletionSource.TrySetResult();
				_animationTaskCompletionSource = null;
			}
		}
	}

	private static void AnimationBaseSpeedPropertyChanged(BindableObject bindable, object? oldValue, object? newValue)
	{
		if (bindable is EvdevanContentLoadingIndicator indicator
		    && oldValue is double oldBaseSpeed
		    && newValue is double newBaseSpeed)
		{
			indicator.AnimationBaseSpeedPropertyChanged(oldBaseSpeed, newBaseSpeed);
		}
	}

	/// <summary>
	/// Rescales rather than overwrites so the triple speed used while completing survives a base
	/// change, e.g. 3.0 at base 1.0 becomes 6.0 when the base is set to 2.0. An old base of 0
	/// divides by zero and yields infinity or NaN.
	/// </summary>
	private void AnimationBaseSpeedPropertyChanged(double oldBaseSpeed, double newBaseSpeed)
	{
		// passt die momentane Geschwindigekit an, wenn die Anzeige gerade kraftvoll hoch/runter herunterfährt,
		// was von IsRunning=false verursacht wird.
		_animationSpeed = (_animationSpeed * newBaseSpeed) / oldBaseSpeed;
	}

	private static void OnIsVisiblePropertyChanged(BindableObject bindable, object? oldValue, object? newValue)
	{
		if (bindable is EvdevanContentLoadingIndicator indicator && newValue is bool isVisible)
		{
			indicator.OnIsVisiblePropertyChanged(isVisible);
		}
	}

	[SuppressMessage("Usage", "MA0038:Make method static", Justification = "<Ausstehend>")]
	private void OnIsVisiblePropertyChanged(bool isVisible)
	{
		// On Android only the inner grid is hidden, so the ContentView itself stays in the layout
		// and keeps being rendered.
		if (DeviceInfo.Platform == DevicePlatform.Android)
		{
			this._Grid.IsVisible = isVisible;
		}
		else
		{
			base.IsVisible = isVisible;
		}
	}

	/// <summary>
	/// Walks up the parents to the first one with a non-null, non-transparent background, used as
	/// the logo color. If none is found the flag stays false and the next OnLoaded or OnAppeared
	/// tries again.
	/// </summary>
	private void InitBackgroundColor()
	{
		if (this.Parent is VisualElement parent && !_backgroundColorInitialized)
		{
			VisualElement? currentParent = parent;
			while (currentParent != null
			       && (currentParent.BackgroundColor == null || Equals(currentParent.BackgroundColor, Colors.Transparent)))
			{
				currentParent = currentParent.Parent as VisualElement;
			}

			if (currentParent?.BackgroundColor != null
			    && !Equals(currentParent.BackgroundColor, Colors.Transparent))
			{
				this.InheritedBackgroundColor = currentParent.BackgroundColor;
				_backgroundColorInitialized = true;
			}
		}
	}

	/// <summary>
	/// Animated keeps the loop running at triple speed until it wraps to step 0; non-animated
	/// cancels the token and hides all views at once.
	/// </summary>
	private void ResetAndCancelAnimations(bool animated)
	{
		if (animated)
		{
			// Indicator herunter fahren (in der aktuellen ScheibenBewegung) - Animation und Task werden später aber gestoppt
			_completeAfterCurrentCycle = true;
			// Cleared so the loop walks forward through the fade-out steps to step 0 instead of
			// back.
			_reverseAnimation = false;
			_animationSpeed = this.AnimationBaseSpeed * 3;
		}
		else
		{
			// Indicator schnell runter fahren - Animation und Task sofort stoppen
			_animationCts?.Cancel();
			this._Icon.CancelAnimations();
			this._Icon.Opacity = 0; // Wieder unsichten
			foreach (EvdevanContentLoadingIndicatorBoxView quadrant in _allQuadrants)
			{
				quadrant.CancelAnimations();
				quadrant.Opacity = 0;
			}
		}
	}

	private void RestartAnimationsIfNeeded()
	{
		// Only starts when no live loop owns a token source; a cancelled source counts as none, and
		// _animationCts is reset to null when a run completes, so this does not start a second loop
		// beside a live one.
		if (this.IsRunning && (_animationCts == null || _animationCts.IsCancellationRequested))
		{
			// Animation starten
			_animationCts = new CancellationTokenSource();
			_animationTaskCompletionSource ??= new TaskCompletionSource();
			this.RunningAndCompletingTask = _animationTaskCompletionSource.Task;
			Prirobex.Extensions.TaskExtensions.Forget(this.AnimateAsync(_animationCts.Token));
		}
	}

	private async Task AnimateAsync(CancellationToken cancellationToken)
	{
		// Serializes loops: a loop started while another is completing waits here. If the
		// token is cancelled during the wait, the OperationCanceledException leaves before the
		// try, so Release is only called after the lock was taken.
		await _animateLock.WaitAsync(cancellationToken);
		try
		{
			// First Loop: defaultAnimationSpeed
			_animationSpeed = this.AnimationBaseSpeed;
			_reverseAnimation = false;
			_completeAfterCurrentCycle = false;

			// Den Indicator verstecken, der momentan angezeigt wird
			this._Icon.Opacity = 0;
			foreach (EvdevanContentLoadingIndicatorBoxView quadrant in _allQuadrants)
			{
				quadrant.Opacity = 0;
			}

			var nextStep = AnimationStep.Start(this, cancellationToken);
			_currentStep = nextStep;
			// Cancellation is also seen as OperationCanceledException from Task.Delay in steps 0
			// and 10 and the final delay, in which case the reset and completion code below is
			// skipped.
			while (!cancellationToken.IsCancellationRequested)
			{
				// Animation für einen Animationsschritt
				await nextStep.RunAsync(_animationSpeed);

				// Nächster Animationsschritt
				nextStep = _reverseAnimation ? nextStep.Previous : nextStep.Next;

				// Indicator herunterfahren - die Animation ist hier abgeschlossen
				if (_completeAfterCurrentCycle && nextStep.Nr == 0)
				{
					// A reversed walk reaches step 0 with fades still undone, so step 0 is run
					// once more before stopping.
					if (_reverseAnimation)
					{
						await nextStep.RunAsync(_animationSpeed);
					}

					// Kurz warten, bevor die restliche Flächen bzw. Das Icon versteckt werden
					await Task.Delay(200, cancellationToken);
					break;
				}

				_currentStep = nextStep;
			}

			_currentStep = null;

			// Für die nächste Animationsschleife müssen die Vorgaben gemäß den Initialisierungen wiederhergestellt werden!
			_animationSpeed = this.AnimationBaseSpeed;
			_reverseAnimation = false;
			_completeAfterCurrentCycle = false;

			this._Icon.Opacity = 0;
			foreach (EvdevanContentLoadingIndicatorBoxView quadrant in _allQuadrants)
			{
				quadrant.Opacity = 0;
			}

			// If IsRunning was set true again during completion, the task and flags stay open for
			// the loop waiting on the lock.
			if (!this.IsRunning && _animationTaskCompletionSource != null)
			{
				// Animation und Task nur herunterfahren, wenn sie im Moment nicht neu gestartet werden soll,
				// während der Indikator herunter fahren.
				this.IsRunningOrCompleting = false;
				this.Completed?.Invoke(this, EventArgs.Empty);
				// Cleared so RestartAnimationsIfNeeded can start a new loop after a later
				// IsRunning true.
				_animationCts = null;
				_animationTaskCompletionSource?.TrySetResult();
				_animationTaskCompletionSource = null;
			}
		}
		finally
		{
			_animateLock.Release();
		}
	}

	/// <summary>
	/// One of 20 fixed steps: 0 is a pause, 1 to 9 fade in the icon and tiles, 10 is a pause, 11 to
	/// 19 fade them out. Steps are immutable and Next and Previous build new instances.
	/// </summary>
	private class AnimationStep
	{
		private readonly bool _reversed;
		private readonly EvdevanContentLoadingIndicator _indicator;
		private readonly CancellationToken _cancellationToken;

		private AnimationStep(
			int nr,
			EvdevanContentLoadingIndicator indicator,
			CancellationToken cancellationToken,
			bool reversed)
		{
			_reversed = reversed;
			_indicator = indicator;
			Nr = nr;
			_cancellationToken = cancellationToken;
		}

		internal int Nr { get; }

		internal AnimationStep Next => new AnimationStep((this.Nr + 1) % 20, _indicator, _cancellationToken, reversed: false);

		/// <summary>
		/// Adding 20 before subtracting keeps the result non-negative, e.g. step 0 gives (0 + 19) %
		/// 20 = 19.
		/// </summary>
		internal AnimationStep Previous => new AnimationStep((this.Nr + 20 - 1) % 20, _indicator, _cancellationToken, reversed: true);

		internal static AnimationStep Start(EvdevanContentLoadingIndicator indicator, CancellationToken cancellationToken)
		{
			return new AnimationStep(0, indicator, cancellationToken, reversed: false);
		}

		internal async Task RunAsync(double speed)
		{
			if (speed <= 0)
			{
				throw new ArgumentException("speed should be greater than 0");
			}

			// Awaiting a completed task returns immediately and does not end the method, so the
			// step still runs after cancellation.
			if (_cancellationToken.IsCancellationRequested)
			{
				await Task.CompletedTask;
			}

			switch (this.Nr)
			{
				case 0:
					await Task.Delay((int)ApplySpeed(500, speed), _cancellationToken);
					break;
				case 1:
					// left haken
					Task<bool> icon1 = _indicator._Icon.FadeTo(ApplyOpacity(1, _reversed), ApplySpeed(200, speed), Microsoft.Maui.Easing.Linear);
					Task<bool> quadrant5 = _indicator._Q5.FadeTo(ApplyOpacity(1, _reversed), ApplySpeed(200, speed), Microsoft.Maui.Easing.Linear);
					await Task.WhenAll(icon1, quadrant5);
					break;
				case 2:
					// right haken
					await _indicator._Q9.FadeTo(ApplyOpacity(1, _reversed), ApplySpeed(200, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 3:
					await _indicator._Q3.FadeTo(ApplyOpacity(1, _reversed), ApplySpeed(150, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 4:
					await _indicator._Q7.FadeTo(ApplyOpacity(1, _reversed), ApplySpeed(100, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 5:
					await _indicator._Q4.FadeTo(ApplyOpacity(1, _reversed), ApplySpeed(100, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 6:
					await _indicator._Q1.FadeTo(ApplyOpacity(1, _reversed), ApplySpeed(100, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 7:
					await _indicator._Q2.FadeTo(ApplyOpacity(1, _reversed), ApplySpeed(100, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 8:
					await _indicator._Q6.FadeTo(ApplyOpacity(1, _reversed), ApplySpeed(100, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 9:
					// Der letzte sichtbare Quadrant
					await _indicator._Q8.FadeTo(ApplyOpacity(1, _reversed), ApplySpeed(100, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 10:
					// Etwas warten bevor alle Quadranten und dann das Icon verschwinden.
					await Task.Delay((int)ApplySpeed(400, speed), _cancellationToken);
					break;
				case 11:
					await _indicator._Q8.FadeTo(ApplyOpacity(0, _reversed), ApplySpeed(75, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 12:
					await _indicator._Q3.FadeTo(ApplyOpacity(0, _reversed), ApplySpeed(75, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 13:
					await _indicator._Q6.FadeTo(ApplyOpacity(0, _reversed), ApplySpeed(75, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 14:
					await _indicator._Q5.FadeTo(ApplyOpacity(0, _reversed), ApplySpeed(50, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 15:
					await _indicator._Q7.FadeTo(ApplyOpacity(0, _reversed), ApplySpeed(50, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 16:
					await _indicator._Q4.FadeTo(ApplyOpacity(0, _reversed), ApplySpeed(50, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 17:
					await _indicator._Q9.FadeTo(ApplyOpacity(0, _reversed), ApplySpeed(50, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 18:
					await _indicator._Q2.FadeTo(ApplyOpacity(0, _reversed), ApplySpeed(50, speed), Microsoft.Maui.Easing.Linear);
					break;
				case 19:
					Task<bool> quadrant1 = _indicator._Q1.FadeTo(ApplyOpacity(0, _reversed), ApplySpeed(50, speed), Microsoft.Maui.Easing.Linear);
					Task<bool> icon2 = _indicator._Icon.FadeTo(ApplyOpacity(0, _reversed), ApplySpeed(50, speed), Microsoft.Maui.Easing.Linear);
					await Task.WhenAll(icon2, quadrant1);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(Nr), $"Unexpected step number {this.Nr}");
			}
		}

		/// <summary>
		/// Example: 200 ms at speed 3 gives (uint)66.67 = 66 ms; the fraction is truncated.
		/// </summary>
		private static uint ApplySpeed(uint millis, double speed) => (uint)(millis / speed);

		/// <summary>
		/// A reversed step runs the opposite fade, so opacity 1 becomes 0 and 0 becomes 1.
		/// </summary>
		private static double ApplyOpacity(double opacity, bool reversed) => reversed ? 1 - opacity : opacity;
	}
}
