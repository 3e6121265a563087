/*
 * Bottom sheet content that exposes a main view and a footer view as bindable properties, with the
 * layout set up by its XAML part. Assigning a footer through its property moves a PropertyChanged
 * subscription from the old footer to the new one. When the footer's IsVisible changes, the value
 * is copied to its parent ContentView, so the wrapper shows or hides along with the footer.
 */
using System.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.Components
{
    public partial class EvdevanBottomSheetContent : EvdevanBottomSheetContentBase
    {
        public static readonly BindableProperty MainContentProperty =
            BindableProperty.Create("MainContent", typeof(IView), typeof(EvdevanBottomSheetContent));

        public static readonly BindableProperty FooterContentProperty =
            BindableProperty.Create("FooterContent", typeof(IView), typeof(EvdevanBottomSheetContent));

        public IView MainContent
        {
            get => (IView)GetValue(MainContentProperty);
            set => SetValue(MainContentProperty, value);
        }

        public IView FooterContent
        {
            get => (IView)GetValue(FooterContentProperty);
            set
            {
                // The handler swap runs only on assignment through this setter and only when the
                // reference changes; a direct SetValue on FooterContentProperty skips it.
                var oldValue = (IView)GetValue(FooterContentProperty);
                if (value != oldValue)
                {
                    OnFooterContentChanged(oldValue, value);
                }

                SetValue(FooterContentProperty, value);
            }
        }

        private void OnFooterContentChanged(IView oldValue, IView newValue)
        {
            // Footers that implement IView but are not a View get no subscription.
            if (oldValue is View oldElement)
            {
                oldElement.PropertyChanged -= OnFooterContentPropertyChanged;
            }

            if (newValue is View newElement)
            {
                newElement.PropertyChanged += OnFooterContentPropertyChanged;
            }
        }

        private void OnFooterContentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(VisualElement.IsVisible))
            {
                if (sender is View element)
                {
                    // Only a ContentView parent is updated; any other parent is left unchanged.
                    if (element.Parent is ContentView contentView)
                    {
                        contentView.IsVisible = element.IsVisible;
                    }
                }
            }
        }

        public EvdevanBottomSheetContent()
        {
            InitializeComponent();
        }
    }
}
