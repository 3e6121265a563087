/*
 * Extends MAUI map pins with bindable properties for an identifier and an anchor, and adds an
 * image for image pins. The two bus pins set their image file and anchor in their constructors.
 * Values sit in the bindable property store, so they can be data-bound.
 */
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Maps;

namespace Prirobex.Presentation.Components.Maps
{
    public class EvdevanMapPinBase : Pin
    {
        /// <summary>
        /// Reads and writes go through CustomIdProperty; the value stays null until set.
        /// </summary>
        public string? CustomId { get => (string?)GetValue(CustomIdProperty); set => SetValue(CustomIdProperty, value); }
        public static readonly BindableProperty CustomIdProperty =
           BindableProperty.Create(
              nameof(CustomId),
              typeof(string),
              typeof(EvdevanMapPinBase),
              defaultValue: default(string));

        /// <summary>
        /// An unset pin reports Bottom, the registered default.
        /// </summary>
        public EvdevanMapPinBaseAnchor Anchor { get => (EvdevanMapPinBaseAnchor)GetValue(AnchorProperty); set => SetValue(AnchorProperty, value); }
        public static readonly BindableProperty AnchorProperty =
           BindableProperty.Create(
              nameof(Anchor),
              typeof(EvdevanMapPinBaseAnchor),
              typeof(EvdevanMapPinBase),
              defaultValue: EvdevanMapPinBaseAnchor.Bottom);
    }

    public class EvdevanMapImagePin : EvdevanMapPinBase
    {
        /// <summary>
        /// The default is null, so a plain image pin has no image until one is assigned.
        /// </summary>
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(
                nameof(ImageSource),
                typeof(ImageSource),
                typeof(EvdevanMapImagePin),
                defaultValue: default(ImageSource)
            );
    }

    public class CampusBusLiveBusPin : EvdevanMapImagePin
    {
        public CampusBusLiveBusPin()
        {
            // The string converts implicitly to a file-based ImageSource.
            ImageSource = "campus_bus_live_bus.png";
            Anchor = EvdevanMapPinBaseAnchor.Bottom;
        }
    }

    public class CampusBusBusStopPin : EvdevanMapImagePin
    {
        public CampusBusBusStopPin()
        {
            ImageSource = "campus_bus_bus_stop.png";
            // Stops use Center, while live buses keep Bottom.
            Anchor = EvdevanMapPinBaseAnchor.Center;
        }
    }
}
