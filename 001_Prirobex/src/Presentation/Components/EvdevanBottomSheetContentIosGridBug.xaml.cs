/*
 * Lays out a bottom sheet whose scrollable main area sits between a header and a footer, by
 * padding the scroll wrapper with their heights. Size changes of the header and the footer wrapper
 * both recompute that padding. The footer content is watched so that its parent ContentView's
 * AbsoluteLayout height follows the content's height, and the wrapper's visibility copies the
 * content's. Reassigning FooterContent through its setter moves these handlers from the old
 * content to the new.
 */
using System;
using System.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Prirobex.Presentation.Components
{
    public partial class EvdevanBottomSheetContentIosGridBug : EvdevanBottomSheetContentBase
    {
        public static readonly BindableProperty MainContentProperty
            = BindableProperty.Create(
                nameof(MainContent),
                typeof(IView),
                typeof(EvdevanBottomSheetContent),
                null,
                BindingMode.OneWay);

        public static readonly BindableProperty FooterContentProperty
            = BindableProperty.Create(
                nameof(FooterContent),
                typeof(IView),
                typeof(EvdevanBottomSheetContent),
                null,
                BindingMode.OneWay);

        public IView MainContent
        {
            get => (IView) GetValue(MainContentProperty);
            set => SetValue(MainContentProperty, value);
        }
        
        public IView FooterContent
        {
            get => (IView) GetValue(FooterContentProperty);
            // The handlers are swapped only when assignment goes through this setter, because a
            // binding or a direct SetValue call skips it. The swap runs before the new value is
            // stored.
            set
            {
                var oldValue = (IView) GetValue(FooterContentProperty);

                if (value != oldValue)
                {
                    OnFooterContentChanged(oldValue, value);
                }
                
                SetValue(FooterContentProperty, value);
            }
        }
  
        public EvdevanBottomSheetContentIosGridBug()
        {
            InitializeComponent();

            // Both handlers share one callback, because either height changes the padding.
            _HeaderView.SizeChanged += OnHeaderFooterViewSizeChanged;
            _FooterViewWrapper.SizeChanged += OnHeaderFooterViewSizeChanged;
        }

        private void OnHeaderFooterViewSizeChanged(object sender, EventArgs e)
        {
            ComputeScrollViewPadding();
        }

        private void ComputeScrollViewPadding()
        {
            // For example, a 56-high header and a visible 80-high footer wrapper give a padding of
            // (0, 56, 0, 80). With the wrapper hidden, the bottom padding is 0.
            _ScrollViewWrapper.Padding = new Thickness(0, _HeaderView.Height, 0,_FooterViewWrapper.IsVisible ? _FooterViewWrapper.Height : 0);
        }
        
        private void OnFooterContentChanged(IView oldValue, IView newValue)
        {
            // Detaching from the old content keeps a replaced footer from still resizing its
            // parent or toggling the wrapper.
            if (oldValue is View oldContent)
            {
                oldContent.SizeChanged -= OnFooterContentSizeChanged;
                oldContent.PropertyChanged -= OnFooterContentPropertyChanged;
            }

            if (newValue is View newContent)
            {
                newContent.SizeChanged += OnFooterContentSizeChanged;
                newContent.PropertyChanged += OnFooterContentPropertyChanged;
            }
        }
        
        private void OnFooterContentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(View.IsVisible))
            {
                if (sender is View content)
                {
                    // The padding is recomputed here because the bottom inset depends on IsVisible
                    // and not just on size.
                    _FooterViewWrapper.IsVisible = content.IsVisible;
                    ComputeScrollViewPadding();
                    
                }
            }
        }

        private static void OnFooterContentSizeChanged(object sender, EventArgs e)
        {
            if (sender is View content)
            {
                if (content.Parent is ContentView parent)
                {
                    var layout = AbsoluteLayout.GetLayoutBounds(parent);
                    // The height comes from the first positive value among the actual height, the
                    // height request and the desired height, plus the parent's vertical padding.
                    // For example, Height 0, HeightRequest 60 and a padding of 8 top and 8 bottom
                    // give 76.
                    var height = (content.Height > 0
                        ? content.Height
                        : content.HeightRequest > 0
                            ? content.HeightRequest
                            : content.DesiredSize.Height) + parent.Padding.VerticalThickness;
                    
                    // Only the height changes; X, Y and Width keep their current layout bounds.
                    AbsoluteLayout.SetLayoutBounds(parent, new Rect(layout.X, layout.Y, layout.Width, height));
                }
            }
        }
    }
}
