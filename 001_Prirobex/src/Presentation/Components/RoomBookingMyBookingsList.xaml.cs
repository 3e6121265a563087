/*
 * A MAUI view that lists a student's room bookings, taking the list, the empty-view flag and the
 * unbook command from its parent through bindable properties. It builds its own commands for
 * opening a booking's map link through the launcher, with diagnostic properties attached, and for
 * moving the shell to the room details page.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.Tools;
using Prirobex.Presentation.ViewModels;
using Prirobex.Util;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.Components;

public partial class RoomBookingMyBookingsList : ContentView {
    /// <summary>
    /// The default collection is created once in this static field, so every instance whose Items
    /// is never set reads the same collection object.
    /// </summary>
    public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
        nameof(Items), typeof(System.Collections.ObjectModel.ObservableCollection<StudentRoomBookingViewModel>), typeof(RoomBookingMyBookingsList), new System.Collections.ObjectModel.ObservableCollection<StudentRoomBookingViewModel>(), BindingMode.OneWay);

    public ObservableCollection<StudentRoomBookingViewModel> Items {
        get => (ObservableCollection<StudentRoomBookingViewModel>)this.GetValue(ItemsProperty);
        set => this.SetValue(ItemsProperty, value);
    }

    public static readonly BindableProperty ShowEmptyViewProperty = BindableProperty.Create(
        nameof(ShowEmptyView), typeof(bool), typeof(RoomBookingMyBookingsList), null, BindingMode.OneWay);

    public bool ShowEmptyView {
        get => (bool)this.GetValue(ShowEmptyViewProperty);
        set => this.SetValue(ShowEmptyViewProperty, value);
    }

    public static readonly BindableProperty UnBookCommandProperty = BindableProperty.Create(
        nameof(UnBookCommand), typeof(ICommand), typeof(RoomBookingMyBookingsList), default(ICommand), BindingMode.OneWay);

    public ICommand UnBookCommand {
        get => (ICommand)this.GetValue(UnBookCommandProperty);
        set => this.SetValue(UnBookCommandProperty, value);
    }

    /// <summary>
    /// The getter builds a new AsyncRelayCommand on each read rather than holding one.
    /// </summary>
    public ICommand OpenMapCommand => new AsyncRelayCommand<string>(OpenMapAsync);

    public ICommand GoToRoomCommand => new AsyncRelayCommand<StudentRoomBookingViewModel>(GoToRoomAsync);

    public RoomBookingMyBookingsList() {
        InitializeComponent();
    }

    /// <summary>
    /// A null link is ignored and nothing is opened.
    /// </summary>
    private static async Task OpenMapAsync(string? mapUrl) {
        if (mapUrl == null)
            return;

        await LauncherService.OpenUrlAsync(mapUrl, GetDiagnosticsProperties(mapUrl));
    }

    /// <summary>
    /// A null booking is ignored, so no navigation happens.
    /// </summary>
    private static async Task GoToRoomAsync(StudentRoomBookingViewModel? room) {
        if (room == null)
            return;

        await Shell.Current.GoToRoomDetailsPageAsync(room.RoomExtId, room.RoomName);
    }

    /// <summary>
    /// The event name joins the class and method names, giving
    /// "RoomBookingMyBookingsList-OpenMapAsync", and the URL is stored under the key "mapUrl".
    /// </summary>
    private static Dictionary<string, string> GetDiagnosticsProperties(string mapUrl) {
        return ReportUtil.CreateProperties(nameof(RoomBookingMyBookingsList) + "-" + nameof(OpenMapAsync),
            (nameof(mapUrl), mapUrl ?? ""));
    }
}
