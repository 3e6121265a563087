/*
 * Hosts a main view and a footer view inside a header-bearing content container and ties the sheet
 * to a view model. The constructor builds platform-specific content, routes the header Save and
 * Cancel events to the view model, binds the title, buttons, size and dismiss settings, then sets
 * the view model as binding context. The view model's Closing event closes the sheet either at
 * once or after a configurable delay, and the bindings are removed before the base close runs.
 * Appear and disappear events are forwarded to the main content when it supports them.
 */
using System;
using System.Threading.Tasks;
using Prirobex.Presentation.Models;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using CommunityToolkit.Maui.Views;

namespace Prirobex.Presentation.Components
{
    public class EvdevanBottomSheet : BottomSheet
    {
        /// <summary>
        /// Delay in milliseconds used by CloseWithDelay, as passed to Task.Delay; it defaults to
        /// 3000, which is three seconds.
        /// </summary>
        private readonly int _closeDelayTime;
        private readonly IView _mainContent;
        private readonly IView _footerContent;

        public EvdevanBottomSheet(
            IDeviceDisplay deviceDisplay,
            BottomSheetSizeConstants bottomSheetSizeConstants,
            IView mainContent, IView footerContent,
            BottomSheetViewModelBase viewModel,
            int closeDelayTime = 3000) : base(deviceDisplay)
        {
            _closeDelayTime = closeDelayTime;
            BackgroundColor = Colors.White;
            HandleColor = PrirobexColors.EvdevanGrey10;
            AllowUserInteractionToSwitchBottomSheetSize = false;

            BottomSheetSize = bottomSheetSizeConstants.Medium;
            _mainContent = mainContent;
            _footerContent = footerContent;
            // iOS gets the EvdevanBottomSheetContentIosGridBug variant and every other platform
            // the standard content; both receive the same main and footer views.
            EvdevanBottomSheetContentBase content = DeviceInfo.Platform == DevicePlatform.iOS
                ? new EvdevanBottomSheetContentIosGridBug() { MainContent = mainContent, FooterContent = footerContent }
                : new EvdevanBottomSheetContent() { MainContent = mainContent, FooterContent = footerContent };
            content.Save += viewModel.OnHeaderSave;
            content.Cancel += viewModel.OnHeaderCancel;
            Content = content;
            // Content must already be assigned, because SetBindings uses null-conditional calls on
            // it and would otherwise skip those bindings. The bindings are created before
            // BindingContext is set, so they resolve against the view model once it is assigned.
            SetBindings();
            BindingContext = viewModel;
            viewModel.Closing += async (_, args) =>
            {
                // Only a Delay value equal to true waits; any other value closes immediately with
                // the same result.
                if (args.Delay == true)
                {
                    await CloseWithDelay(args.Result);
                }
                else
                {
                    CloseCore(args.Result);
                }
            };
            (_footerContent as View)?.SetBinding(IsVisibleProperty, nameof(viewModel.ShowFooter));
        }

        public override void OnAppeared()
        {
            base.OnAppeared();
            // Only main content deriving from EvdevanBottomSheetContentViewBase is told of appear
            // and disappear events.
            if (_mainContent is EvdevanBottomSheetContentViewBase bsc)
            {
                bsc.OnAppeared();
            }

        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            if (_mainContent is EvdevanBottomSheetContentViewBase bsc)
            {
                bsc.OnDisappearing();
            }
        }

        public override void OnClosed(object result, bool wasDismissedByTappingOutsideOfBottomSheet, Action onCompletion)
        {
            // Bindings are dropped on every close that reaches OnClosed, including closes that do
            // not pass through CloseCore.
            RemoveBindings();
            base.OnClosed(result, wasDismissedByTappingOutsideOfBottomSheet, onCompletion);
        }

        public async Task CloseWithDelay(object result)
        {
            // With the default of 3000, the sheet stays open for three seconds before closing with
            // the given result.
            await Task.Delay(_closeDelayTime);
            CloseCore(result);
        }

        private void CloseCore(object result)
        {
            // Bindings are detached before Close, so the sheet stops tracking the view model while
            // it closes.
            RemoveBindings();
            Close(result);
        }

        /// <summary>
        /// Mirrors SetBindings one-for-one; any binding added there needs a matching removal here.
        /// </summary>
        private void RemoveBindings()
        {
            Content?.RemoveBinding(EvdevanBottomSheetContentBase.TitleProperty);
            Content?.RemoveBinding(EvdevanBottomSheetContentBase.ShowSaveButtonProperty);
            Content?.RemoveBinding(EvdevanBottomSheetContentBase.ShowCancelButtonProperty);
            Content?.RemoveBinding(EvdevanBottomSheetContentBase.SaveButtonTextProperty);
            Content?.RemoveBinding(EvdevanBottomSheetContentBase.CancelButtonTextProperty);

            RemoveBinding(BottomSheetSizeProperty);
            RemoveBinding(SwipeWillDismissBottomSheetProperty);
            RemoveBinding(CanBeDismissedByTappingOutsideOfBottomSheetProperty);

            (_footerContent as View)?.RemoveBinding(IsVisibleProperty);
        }
        private void SetBindings()
        {
            Content?.SetBinding(EvdevanBottomSheetContentBase.TitleProperty, "Title");
            Content?.SetBinding(EvdevanBottomSheetContentBase.ShowSaveButtonProperty, "ShowSaveButton");
            Content?.SetBinding(EvdevanBottomSheetContentBase.ShowCancelButtonProperty, "ShowCancelButton");
            Content?.SetBinding(EvdevanBottomSheetContentBase.SaveButtonTextProperty, "SaveButtonText");
            Content?.SetBinding(EvdevanBottomSheetContentBase.CancelButtonTextProperty, "CancelButtonText");

            // TwoWay mode sends size changes made on the sheet back to the view model, whose
            // property must also be named BottomSheetSize.
            SetBinding(BottomSheetSizeProperty, new Binding(nameof(BottomSheetSize), BindingMode.TwoWay));
            // Swipe dismissal and tap-outside dismissal both follow the single CanBeDismissed
            // value.
            this.SetBinding(SwipeWillDismissBottomSheetProperty, "CanBeDismissed");
            this.SetBinding(CanBeDismissedByTappingOutsideOfBottomSheetProperty, "CanBeDismissed");
        }
    }
}
