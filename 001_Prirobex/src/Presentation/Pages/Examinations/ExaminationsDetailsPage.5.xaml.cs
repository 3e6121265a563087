using Prirobex.Presentation.Components;
using Prirobex.Presentation.ViewModels;
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Extensions;
using Prirobex.I18n;

namespace Prirobex.Presentation.Pages.Examinations;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExaminationsDetailsPage : ContentPageBase
{
    public ExaminationsDetailsPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Builds one exam card for a data template; every plain-path binding resolves against the exam
    /// item set as the card's binding context, not against the page view model.
    /// </summary>
    private object LoadDataTemplate()
    {
        // Row 0 is a fixed 32 units high for the badge; row 1 takes the remaining height.
        var cardLayout = new Grid
        {
            RowDefinitions =
                     {
                       new RowDefinition {Height=32},
                       new RowDefinition {Height= new GridLength(1, GridUnitType.Star)},
                     }
        };

        var examStartedLabel = new EvdevanLabel
        {
            BackgroundColor = (Color)Application.Current.Resources["EvdevanGrey20"],
            Style = (Style)Application.Current.Resources["labelTextStyleComponentTextLarge"],
            Padding = new Thickness(8, 4),
            HorizontalOptions = LayoutOptions.End
        };
        Grid.SetRow(examStartedLabel, 0);
        // Visibility comes from the item while the text comes from I18nSource.Current, so the
        // badge text follows the current language without changing the item.
        examStartedLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowFullyBookedLabel"));
        examStartedLabel.SetBinding(Label.TextProperty, new Binding() { Source = I18nSource.Current, Path = "[Exams_Detail_MaxPlatsNoMorePlaces]" });
        cardLayout.Children.Add(examStartedLabel);

        var bookingStackLayout = new Microsoft.Maui.Controls.StackLayout
        {
            Padding = new Thickness(16),
            Spacing = 4,
        };
        // Spans both rows, so the content starts under the fully-booked badge in row 0 and the
        // badge overlays the top of the card instead of pushing the content down.
        Grid.SetRow(bookingStackLayout, 0);
        Grid.SetRowSpan(bookingStackLayout, 2);

        var examTitle = new EvdevanLabel
        {
            Style = (Style)Application.Current.Resources["labelTextStyleLabelLarge"],
        };
        examTitle.SetBinding(Label.TextProperty, new Binding("Title.Text"));
        bookingStackLayout.Children.Add(examTitle);

        var utilityLayout = new Microsoft.Maui.Controls.StackLayout
        {
            Spacing = 16,
            Orientation = StackOrientation.Horizontal
        };

        var examDayLabel = new IconLabel
        {
            LabelLineBreakMode = Microsoft.Maui.LineBreakMode.NoWrap
        };
        examDayLabel.SetBinding(IconLabel.LabelProperty, new Binding("DateLabel"));
        examDayLabel.SetBinding(IconLabel.IconProperty, new Binding("DateIcon"));
        utilityLayout.Children.Add(examDayLabel);

        var examTimeLabel = new IconLabel
        {
            LabelLineBreakMode = Microsoft.Maui.LineBreakMode.NoWrap
        };
        examTimeLabel.SetBinding(IconLabel.LabelProperty, new Binding("TimeLabel"));
        examTimeLabel.SetBinding(IconLabel.IconProperty, new Binding("TimeIcon"));
        utilityLayout.Children.Add(examTimeLabel);

        bookingStackLayout.Children.Add(utilityLayout);

        // The map-marker icon is fixed, unlike the date and time icons, which are bound per item.
        var examLocationLabel = new IconLabel
        {
            LabelLineBreakMode = Microsoft.Maui.LineBreakMode.NoWrap,
            Icon = EvdevanIcon.MapMarker
        };
        examLocationLabel.SetBinding(IconLabel.LabelProperty, new Binding("LocationCityLabel"));

        bookingStackLayout.Children.Add(examLocationLabel);

        var preRegisterMessageAfterPreRegisterLayout = new Border
        {
            Style = (Style)Application.Current.Resources["EvdevanMessageBarYellow"],
        };
        preRegisterMessageAfterPreRegisterLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowPreBookedByMeMessage"));
        var examPreRegisterMessageAfterPreRegister = new EvdevanBodyLabel();
        // Bound to FormattedText rather than Text, so the localized entry is rendered as formatted
        // text.
        examPreRegisterMessageAfterPreRegister.SetBinding(Label.FormattedTextProperty, new Binding { Source = I18nSource.Current, Path = "[Exams_Detail_MaxPlatsNoMorePlacesAfterPreRegister]" });

        preRegisterMessageAfterPreRegisterLayout.Content = examPreRegisterMessageAfterPreRegister;

        bookingStackLayout.Children.Add(preRegisterMessageAfterPreRegisterLayout);

        var actionRegisterButton = new EvdevanButton
        {
            HorizontalOptions = LayoutOptions.End,

            Icon = EvdevanIcon.Apply20,
            Type = EvdevanButtonType.AssistChip
        };
        actionRegisterButton.SetBinding(Button.TextProperty, new Binding { Source = I18nSource.Current, Path = "[Exams_Detail_Register]" });
        actionRegisterButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowRegisterButton"));
        // The command lives on the page view model, so the binding searches ancestors for a
        // binding context of type ExaminationsDetailsPageViewModel; the item itself has no such
        // command.
        actionRegisterButton.SetBinding(Button.CommandProperty, new Binding() { Source = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ExaminationsDetailsPageViewModel)), Path = "StartRegisterFlowFromStartItemCardCommand" });
        // An empty binding passes the whole exam item as the command parameter, so the command
        // knows which card was tapped.
        actionRegisterButton.SetBinding(Button.CommandParameterProperty, new Binding());
        bookingStackLayout.Children.Add(actionRegisterButton);

        var actionUnregisterButton = new EvdevanButton
        {
            HorizontalOptions = LayoutOptions.End,

            Icon = EvdevanIcon.Apply20,
            Type = EvdevanButtonType.AssistChip
        };
        actionUnregisterButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowUnregisterButton"));
        actionUnregisterButton.SetBinding(Button.TextProperty, new Binding { Source = I18nSource.Current, Path = "[Exams_Detail_UnRegister]" });
        // Same ancestor lookup as the register button; the two buttons differ only in the command,
        // the text and the visibility flag.
        actionUnregisterButton.SetBinding(Button.CommandProperty, new Binding() { Source = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ExaminationsDetailsPageViewModel)), Path = "StartUnRegisterFlowFromStartItemCardCommand" });
        actionUnregisterButton.SetBinding(Button.CommandParameterProperty, new Binding());

        bookingStackLayout.Children.Add(actionUnregisterButton);

        var registrationStatus = new ExaminationRegistrationStatus();
        // Path "." hands the whole exam item to the status view as its binding context.
        registrationStatus.SetBinding(ExaminationRegistrationStatus.BindingContextProperty, new Binding() { Path = "." });
        bookingStackLayout.Children.Add(registrationStatus);

        cardLayout.Children.Add(bookingStackLayout);

        // Zero padding lets the badge sit flush with the card edge; the inner layout supplies its
        // own 16 of padding.
        var bookingCardLayout = new EvdevanCard
        {
            Padding = new Thickness(0),
            Content = cardLayout
        };
        return bookingCardLayout;
    }
}
