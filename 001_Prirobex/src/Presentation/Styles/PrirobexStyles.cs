/*
 * Builds the app's label, layout, border, card, message bar and entry styles in code, resolving
 * keys from this dictionary first, then application resources.
 */
#pragma warning disable
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Prirobex.Presentation.Components;

namespace Prirobex.Presentation.Styles
{
    public partial class PrirobexStyles : Microsoft.Maui.Controls.ResourceDictionary
    {
        public PrirobexStyles()
        {
            // Order matters: a style's BasedOn key must already be added, or the lookup throws
            // KeyNotFoundException.
            InitializeComponent();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
            object StaticResource(string key)
            {
                if (TryGetValue(key, out var value))
                    return value;
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                    return value;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            Setter BackgroundSetter(object value) =>
                new Setter { Property = VisualElement.BackgroundProperty, Value = value };

            VisualStateGroupList CommonStates(object normalBackground, object disabledBackground, object pressedBackground)
            {
                var group = new VisualStateGroup { Name = "CommonStates" };

                var normal = new VisualState { Name = "Normal" };
                normal.Setters.Add(BackgroundSetter(normalBackground));
                group.States.Add(normal);

                var disabled = new VisualState { Name = "Disabled" };
                disabled.Setters.Add(BackgroundSetter(disabledBackground));
                group.States.Add(disabled);

                var pressed = new VisualState { Name = "Pressed" };
                pressed.Setters.Add(BackgroundSetter(pressedBackground));
                group.States.Add(pressed);

                return new VisualStateGroupList { group };
            }

            Style EvdevanLabelStyle(string basedOn, EvdevanFontAttributes fontAttributes, double fontSize, double lineHeight)
            {
                var style = new Style(typeof(EvdevanLabel)) { BasedOn = (Style)StaticResource(basedOn) };
                style.Setters.Add(new Setter { Property = EvdevanLabel.EvdevanFontAttributesProperty, Value = fontAttributes });
                style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = fontSize });
                style.Setters.Add(new Setter { Property = EvdevanLabel.EvdevanLineHeightProperty, Value = lineHeight });
                return style;
            }

            // Labels
            var labelBaseStyle = new Style(typeof(Label));
            labelBaseStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = StaticResource("TextDefault") });
            labelBaseStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start });
            Add("labelBaseStyle", labelBaseStyle);

            var labelHeadingStyle = new Style(typeof(Label)) { BasedOn = (Style)StaticResource("labelBaseStyle") };
            labelHeadingStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            labelHeadingStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            Add("labelHeadingStyle", labelHeadingStyle);

            // Plain Label styles (CampusBusStartPage)
            var subTitle1Style = new Style(typeof(Label)) { BasedOn = (Style)StaticResource("labelBaseStyle") };
            subTitle1Style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            subTitle1Style.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            Add("SubTitle1Style", subTitle1Style);

            var bodyTextStyle = new Style(typeof(Label)) { BasedOn = (Style)StaticResource("labelBaseStyle") };
            bodyTextStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
            Add("BodyTextStyle", bodyTextStyle);

            var labelBodyStyle = new Style(typeof(EvdevanLabel)) { BasedOn = (Style)StaticResource("labelBaseStyle") };
            labelBodyStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
            labelBodyStyle.Setters.Add(new Setter { Property = EvdevanLabel.EvdevanFontAttributesProperty, Value = EvdevanFontAttributes.Light });
            labelBodyStyle.Setters.Add(new Setter { Property = EvdevanLabel.EvdevanLineHeightProperty, Value = 20d });
            Add("labelBodyStyle", labelBodyStyle);

            Add("labelTextStyleHeadline4", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Bold, 24d, 43d));

            var labelTextStyleHeadline4TopBar = new Style(typeof(EvdevanLabel)) { BasedOn = (Style)StaticResource("labelTextStyleHeadline4") };
            labelTextStyleHeadline4TopBar.Setters.Add(new Setter { Property = EvdevanLabel.EvdevanLineHeightProperty, Value = 32d });
            Add("labelTextStyleHeadline4TopBar", labelTextStyleHeadline4TopBar);

            Add("labelTextStyleHeadline5", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Medium, 20d, 28d));
            Add("labelTextStyleHeadline6", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Medium, 18d, 28d));
            Add("labelTextStyleHeadline6Bold", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Bold, 18d, 28d));
            Add("labelTextStyleLabelDefault", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Medium, 14d, 20d));
            Add("labelTextStyleLabelMedium", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Medium, 14d, 20d));
            Add("labelTextStyleLabelLarge", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Medium, 16d, 24d));
            Add("labelTextStyleLabelSmall", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Medium, 12d, 16d));
            Add("labelTextStyleComponentTextDefault", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Light, 14d, 20d));
            Add("labelTextStyleComponentTextLarge", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Light, 16d, 24d));
            Add("labelTextStyleComponentTextSmall", EvdevanLabelStyle("labelBaseStyle", EvdevanFontAttributes.Light, 12d, 16d));

            // Frames and layouts
            var roundedGrayBackgroundStyle = new Style(typeof(Frame));
            roundedGrayBackgroundStyle.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, Value = new Thickness(16d, 12d) });
            roundedGrayBackgroundStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = StaticResource("EvdevanGrey10") });
            roundedGrayBackgroundStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = 4f });
            roundedGrayBackgroundStyle.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = Microsoft.Maui.Graphics.Colors.Transparent });
            Add("roundedGrayBackgroundStyle", roundedGrayBackgroundStyle);

            var pageDefaultLayoutStyle = new Style(typeof(Layout)) { ApplyToDerivedTypes = true };
            pageDefaultLayoutStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(16d) });
            Add("pageDefaultLayoutStyle", pageDefaultLayoutStyle);

            var pageDefaultStackBaseLayoutStyle = new Style(typeof(StackBase)) { BasedOn = (Style)StaticResource("pageDefaultLayoutStyle") };
            pageDefaultStackBaseLayoutStyle.ApplyToDerivedTypes = true;
            pageDefaultStackBaseLayoutStyle.Setters.Add(new Setter { Property = StackBase.SpacingProperty, Value = 24d });
            Add("pageDefaultStackBaseLayoutStyle", pageDefaultStackBaseLayoutStyle);

            var pageDefaultVerticalStackLayoutStyle = new Style(typeof(VerticalStackLayout)) { BasedOn = (Style)StaticResource("pageDefaultStackBaseLayoutStyle") };
            Add("pageDefaultVerticalStackLayoutStyle", pageDefaultVerticalStackLayoutStyle);

            // Icon borders
            var iconCircleBorder = new Style(typeof(Border));
            iconCircleBorder.Setters.Add(new Setter { Property = Border.StrokeThicknessProperty, Value = 0d });
            iconCircleBorder.Setters.Add(new Setter { Property = Border.StrokeShapeProperty, Value = new Microsoft.Maui.Controls.Shapes.Ellipse() });
            iconCircleBorder.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 56d });
            iconCircleBorder.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 56d });
            iconCircleBorder.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = StaticResource("EvdevanBlue20") });
            Add("IconCircleBorder", iconCircleBorder);

            var icon24CircleBorder = new Style(typeof(Border));
            icon24CircleBorder.Setters.Add(new Setter { Property = Border.StrokeThicknessProperty, Value = 0d });
            icon24CircleBorder.Setters.Add(new Setter { Property = Border.StrokeShapeProperty, Value = new Microsoft.Maui.Controls.Shapes.Ellipse() });
            icon24CircleBorder.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 40d });
            icon24CircleBorder.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 40d });
            icon24CircleBorder.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = StaticResource("EvdevanBlue20") });
            Add("Icon24CircleBorder", icon24CircleBorder);

            var mapFloatingButtonBorder = new Style(typeof(Pressable));
            mapFloatingButtonBorder.Setters.Add(new Setter { Property = Border.StrokeThicknessProperty, Value = 0.5 });
            mapFloatingButtonBorder.Setters.Add(new Setter { Property = Border.StrokeProperty, Value = StaticResource("StrokeDividerLight") });
            mapFloatingButtonBorder.Setters.Add(new Setter { Property = Border.StrokeShapeProperty, Value = new Microsoft.Maui.Controls.Shapes.Ellipse() });
            mapFloatingButtonBorder.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 56d });
            mapFloatingButtonBorder.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 56d });
            mapFloatingButtonBorder.Setters.Add(BackgroundSetter(StaticResource("BackgroundGrey")));
            mapFloatingButtonBorder.Setters.Add(new Setter
            {
                Property = VisualStateManager.VisualStateGroupsProperty,
                Value = CommonStates(StaticResource("BackgroundGrey"), StaticResource("CardGrey"), StaticResource("CardGrey"))
            });
            Add("MapFloatingButtonBorder", mapFloatingButtonBorder);

            var iconRoundRectangle = new Style(typeof(Border));
            iconRoundRectangle.Setters.Add(new Setter { Property = Border.StrokeThicknessProperty, Value = 0d });
            iconRoundRectangle.Setters.Add(new Setter { Property = Border.StrokeShapeProperty, Value = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(100d) } });
            iconRoundRectangle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 190d });
            iconRoundRectangle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 128d });
            iconRoundRectangle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = StaticResource("EvdevanOrange20") });
            Add("IconRoundRectangle", iconRoundRectangle);

            // Cards
            var evdevanCardShadow = new Shadow
            {
                Offset = new Microsoft.Maui.Graphics.Point(0d, 2d),
                Radius = 8f,
                Brush = Brush.Black,
                Opacity = 0.05f
            };
            Add("EvdevanCardShadow", evdevanCardShadow);

            var evdevanCard = new Style(typeof(Border));
            evdevanCard.Setters.Add(new Setter { Property = VisualElement.ShadowProperty, Value = StaticResource("EvdevanCardShadow") });
            evdevanCard.Setters.Add(new Setter { Property = Border.StrokeProperty, Value = StaticResource("StrokeDividerUltraLight") });
            evdevanCard.Setters.Add(new Setter { Property = Border.StrokeShapeProperty, Value = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(4d) } });
            evdevanCard.Setters.Add(new Setter { Property = Border.StrokeThicknessProperty, Value = 0.5 });
            evdevanCard.Setters.Add(BackgroundSetter(Brush.White));
            evdevanCard.Setters.Add(new Setter { Property = Border.PaddingProperty, Value = new Thickness(16d) });
            evdevanCard.Setters.Add(new Setter
            {
                Property = VisualStateManager.VisualStateGroupsProperty,
                Value = CommonStates(Brush.White, StaticResource("CardGrey"), StaticResource("CardGrey"))
            });
            Add("EvdevanCard", evdevanCard);

            var evdevanCardGrey = new Style(typeof(Border)) { BasedOn = (Style)StaticResource("EvdevanCard") };
            evdevanCardGrey.Setters.Add(BackgroundSetter(StaticResource("CardGrey")));
            evdevanCardGrey.Setters.Add(new Setter
            {
                Property = VisualStateManager.VisualStateGroupsProperty,
                Value = CommonStates(StaticResource("CardGrey"), StaticResource("CardGrey"), StaticResource("CardGrey"))
            });
            evdevanCardGrey.Setters.Add(new Setter { Property = Border.StrokeProperty, Value = StaticResource("StrokeDividerLight") });
            Add("EvdevanCardGrey", evdevanCardGrey);

            var evdevanCardDarkerStroke = new Style(typeof(Border)) { BasedOn = (Style)StaticResource("EvdevanCard") };
            evdevanCardDarkerStroke.Setters.Add(new Setter { Property = Border.StrokeProperty, Value = StaticResource("StrokeDividerLight") });
            Add("EvdevanCardDarkerStroke", evdevanCardDarkerStroke);

            var evdevanCardFeature = new Style(typeof(Border));
            evdevanCardFeature.Setters.Add(new Setter { Property = Border.StrokeShapeProperty, Value = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(8d) } });
            evdevanCardFeature.Setters.Add(new Setter { Property = Border.StrokeThicknessProperty, Value = 0d });
            evdevanCardFeature.Setters.Add(new Setter { Property = VisualElement.ShadowProperty, Value = StaticResource("EvdevanCardShadow") });
            evdevanCardFeature.Setters.Add(BackgroundSetter(StaticResource("BackgroundContainerTertiaryColorDefault")));
            evdevanCardFeature.Setters.Add(new Setter { Property = Border.PaddingProperty, Value = new Thickness(16d) });
            evdevanCardFeature.Setters.Add(new Setter
            {
                Property = VisualStateManager.VisualStateGroupsProperty,
                Value = CommonStates(
                    StaticResource("BackgroundContainerTertiaryColorDefault"),
                    StaticResource("BackgroundContainerTertiaryColorDefault"),
                    StaticResource("BackgroundContainerTertiaryColorVibrant"))
            });
            Add("EvdevanCardFeature", evdevanCardFeature);

            // Message bars
            var evdevanMessageBar = new Style(typeof(Border));
            evdevanMessageBar.Setters.Add(new Setter { Property = Border.StrokeProperty, Value = StaticResource("StrokeDividerLight") });
            evdevanMessageBar.Setters.Add(new Setter { Property = Border.StrokeShapeProperty, Value = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(2d) } });
            evdevanMessageBar.Setters.Add(new Setter { Property = Border.StrokeThicknessProperty, Value = 0.5 });
            evdevanMessageBar.Setters.Add(new Setter { Property = Border.PaddingProperty, Value = new Thickness(16d) });
            Add("EvdevanMessageBar", evdevanMessageBar);

            var evdevanMessageBarYellow = new Style(typeof(Border)) { BasedOn = (Style)StaticResource("EvdevanMessageBar") };
            evdevanMessageBarYellow.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = StaticResource("EvdevanYellow20") });
            Add("EvdevanMessageBarYellow", evdevanMessageBarYellow);

            var evdevanMessageBarOrange = new Style(typeof(Border)) { BasedOn = (Style)StaticResource("EvdevanMessageBar") };
            evdevanMessageBarOrange.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = StaticResource("EvdevanOrange40") });
            Add("EvdevanMessageBarOrange", evdevanMessageBarOrange);

            var evdevanErrorMessageBar = new Style(typeof(Border)) { BasedOn = (Style)StaticResource("EvdevanMessageBar") };
            evdevanErrorMessageBar.Setters.Add(new Setter { Property = Border.PaddingProperty, Value = new Thickness(16d, 8d) });
            evdevanErrorMessageBar.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = StaticResource("EvdevanOrange40") });
            Add("EvdevanErrorMessageBar", evdevanErrorMessageBar);

            var evdevanMessageBarGrey = new Style(typeof(Border)) { BasedOn = (Style)StaticResource("EvdevanMessageBar") };
            evdevanMessageBarGrey.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = StaticResource("EvdevanGrey10") });
            Add("EvdevanMessageBarGrey", evdevanMessageBarGrey);

            // Entry
            var evdevanEntryStyle = new Style(typeof(Entry));
            evdevanEntryStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Microsoft.Maui.Graphics.Colors.White });
            evdevanEntryStyle.Setters.Add(new Setter { Property = Entry.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            evdevanEntryStyle.Setters.Add(new Setter { Property = Entry.FontFamilyProperty, Value = "KorolevEvdeVanMedium" });
            evdevanEntryStyle.Setters.Add(new Setter { Property = Entry.FontSizeProperty, Value = 16d });
            evdevanEntryStyle.Setters.Add(new Setter { Property = Entry.TextColorProperty, Value = StaticResource("TextDefault") });
            evdevanEntryStyle.Setters.Add(new Setter { Property = Entry.PlaceholderColorProperty, Value = StaticResource("TextDisabled") });
            Add("EvdevanEntryStyle", evdevanEntryStyle);
        }
    }
}
#pragma warning restore
