/*
 * A MAUI content view whose visual tree comes from markup and is built when the card is
 * constructed.
 */
#pragma warning disable

namespace Prirobex.Presentation.Components;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Prirobex.Presentation.ViewModels;
public partial class ScheduleSearchGroupCard : ContentView
{
    public ScheduleSearchGroupCard()
    {
        // Named elements declared in markup stay null until this call creates them.
        InitializeComponent();
    }
}
