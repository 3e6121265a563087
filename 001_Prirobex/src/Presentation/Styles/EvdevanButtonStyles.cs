/*
 * Fills this dictionary with keyed EvdevanButton styles that build on each other through BasedOn,
 * plus two Pressable styles. Each base style must be added before a later style looks up its key.
 */
namespace Prirobex.Presentation.Styles {
    public partial class EvdevanButtonStyles : global::Microsoft.Maui.Controls.ResourceDictionary {
        public EvdevanButtonStyles() {
            InitializeComponent();
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent() {
            global::Microsoft.Maui.Controls.Setter @__S0 = new global::Microsoft.Maui.Controls.Setter() {
                Property = global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty,
                Value = "Start",
            };
            @__S0.Value = global::Microsoft.Maui.Controls.LayoutOptions.Start;
            global::Microsoft.Maui.Controls.Setter @__S1 = new global::Microsoft.Maui.Controls.Setter() {
                Property = global::Microsoft.Maui.Controls.View.VerticalOptionsProperty,
                Value = "Center",
            };
            @__S1.Value = global::Microsoft.Maui.Controls.LayoutOptions.Center;
            global::Microsoft.Maui.Controls.Setter @__S2 = new global::Microsoft.Maui.Controls.Setter() {
                Property = global::Microsoft.Maui.Controls.Button.FontSizeProperty,
                Value = "16",
            };
            @__S2.Value = 16d;
            global::Microsoft.Maui.Controls.Setter @__S3 = new global::Microsoft.Maui.Controls.Setter() {
                Property = global::Microsoft.Maui.Controls.Button.FontFamilyProperty,
                Value = "KorolevEvdeVanMedium",
            };
            @__S3.Value = "KorolevEvdeVanMedium";
            global::Microsoft.Maui.Controls.Style @__Style0 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                Setters = {
                    @__S0,
                    @__S1,
                    @__S2,
                    @__S3,
                },
            };
            this.Add("EvdevanButtonOrChip", @__Style0);

            global::Microsoft.Maui.Controls.Style @__Style1 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("EvdevanButtonOrChip"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Prirobex.Presentation.Behaviors.FullCornerRadiusBehavior.AttachBehaviorProperty,
                        Value = true,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.PaddingProperty,
                        Value = new global::Microsoft.Maui.Thickness(24d, 0d),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty,
                        Value = 48d,
                    },
                },
            };
            this.Add("EvdevanButton", @__Style1);

            global::Microsoft.Maui.Controls.Style @__Style2 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("EvdevanButton"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                        Value = StaticResource("ButtonBlack"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                        Value = StaticResource("White"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty,
                        Value = new global::Microsoft.Maui.Controls.VisualStateGroupList() {
                            new global::Microsoft.Maui.Controls.VisualStateGroup() {
                                Name = "CommonStates",
                                States = {
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Normal",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonBlack"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("White"),
                                            },
                                        },
                                    },
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Disabled",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonDisabled"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("TextDisabled"),
                                            },
                                        },
                                    },
                                },
                            },
                        },
                    },
                },
            };
            this.Add("ButtonPrimary", @__Style2);

            global::Microsoft.Maui.Controls.Style @__Style3 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("EvdevanButton"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                        Value = global::Microsoft.Maui.Controls.Brush.Transparent,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                        Value = StaticResource("TextDefault"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.BorderColorProperty,
                        Value = StaticResource("StrokeDividerDark"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.BorderWidthProperty,
                        Value = 1d,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty,
                        Value = new global::Microsoft.Maui.Controls.VisualStateGroupList() {
                            new global::Microsoft.Maui.Controls.VisualStateGroup() {
                                Name = "CommonStates",
                                States = {
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Normal",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = global::Microsoft.Maui.Controls.Brush.Transparent,
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("TextDefault"),
                                            },
                                        },
                                    },
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Disabled",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonDisabled"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("TextDisabled"),
                                            },
                                        },
                                    },
                                },
                            },
                        },
                    },
                },
            };
            this.Add("ButtonOutline", @__Style3);

            global::Microsoft.Maui.Controls.Style @__Style4 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("EvdevanButton"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                        Value = global::Microsoft.Maui.Controls.Brush.Transparent,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                        Value = StaticResource("TextDefault"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty,
                        Value = new global::Microsoft.Maui.Controls.VisualStateGroupList() {
                            new global::Microsoft.Maui.Controls.VisualStateGroup() {
                                Name = "CommonStates",
                                States = {
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Normal",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = global::Microsoft.Maui.Controls.Brush.Transparent,
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("TextDefault"),
                                            },
                                        },
                                    },
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Disabled",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonDisabled"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("TextDisabled"),
                                            },
                                        },
                                    },
                                },
                            },
                        },
                    },
                },
            };
            this.Add("ButtonText", @__Style4);

            global::Microsoft.Maui.Controls.Style @__Style5 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonText"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.FontFamilyProperty,
                        Value = "KorolevEvdeVanLight",
                    },
                },
            };
            this.Add("ButtonTextLight", @__Style5);

            global::Microsoft.Maui.Controls.Style @__Style6 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonText"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.PaddingProperty,
                        Value = new global::Microsoft.Maui.Thickness(16d, 0d),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty,
                        Value = 32d,
                    },
                },
            };
            this.Add("ButtonTextSmall", @__Style6);

            global::Microsoft.Maui.Controls.Style @__Style7 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("EvdevanButtonOrChip"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.PaddingProperty,
                        Value = new global::Microsoft.Maui.Thickness(16d, 0d),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty,
                        Value = 36d,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.CornerRadiusProperty,
                        Value = 8,
                    },
                },
            };
            this.Add("ButtonChip", @__Style7);

            global::Microsoft.Maui.Controls.Style @__Style8 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonChip"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                        Value = StaticResource("ButtonBlack"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                        Value = StaticResource("White"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty,
                        Value = new global::Microsoft.Maui.Controls.VisualStateGroupList() {
                            new global::Microsoft.Maui.Controls.VisualStateGroup() {
                                Name = "CommonStates",
                                States = {
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Normal",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonBlack"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("White"),
                                            },
                                        },
                                    },
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Disabled",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonDisabled"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("TextDisabled"),
                                            },
                                        },
                                    },
                                },
                            },
                        },
                    },
                },
            };
            this.Add("ButtonAssistChip", @__Style8);

            global::Microsoft.Maui.Controls.Style @__Style9 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonChip"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                        Value = global::Microsoft.Maui.Controls.Brush.White,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                        Value = StaticResource("TextDefault"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.BorderColorProperty,
                        Value = StaticResource("StrokeDividerMedium"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.BorderWidthProperty,
                        Value = 0.5,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty,
                        Value = new global::Microsoft.Maui.Controls.VisualStateGroupList() {
                            new global::Microsoft.Maui.Controls.VisualStateGroup() {
                                Name = "CommonStates",
                                States = {
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Normal",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = global::Microsoft.Maui.Controls.Brush.White,
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("TextDefault"),
                                            },
                                        },
                                    },
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Disabled",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonDisabled"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("TextDisabled"),
                                            },
                                        },
                                    },
                                },
                            },
                        },
                    },
                },
            };
            this.Add("ButtonSuggestionChip", @__Style9);

            global::Microsoft.Maui.Controls.Style @__Style10 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonChip"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Prirobex.Presentation.Behaviors.FullCornerRadiusBehavior.AttachBehaviorProperty,
                        Value = true,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                        Value = StaticResource("EvdevanGrey20"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                        Value = StaticResource("Black"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty,
                        Value = 36d,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty,
                        Value = new global::Microsoft.Maui.Controls.VisualStateGroupList() {
                            new global::Microsoft.Maui.Controls.VisualStateGroup() {
                                Name = "CommonStates",
                                States = {
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Normal",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("EvdevanGrey20"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("Black"),
                                            },
                                        },
                                    },
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Disabled",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonDisabled"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("TextDisabled"),
                                            },
                                        },
                                    },
                                },
                            },
                        },
                    },
                },
            };
            this.Add("ButtonEditFilterChip", @__Style10);

            global::Microsoft.Maui.Controls.Style @__Style11 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonChip"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Prirobex.Presentation.Behaviors.FullCornerRadiusBehavior.AttachBehaviorProperty,
                        Value = true,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.PaddingProperty,
                        Value = new global::Microsoft.Maui.Thickness(12d, 0d),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                        Value = StaticResource("White"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.BorderColorProperty,
                        Value = StaticResource("StrokeDividerMedium"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.BorderWidthProperty,
                        Value = 0.5,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                        Value = StaticResource("TextDefault"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty,
                        Value = 36d,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty,
                        Value = new global::Microsoft.Maui.Controls.VisualStateGroupList() {
                            new global::Microsoft.Maui.Controls.VisualStateGroup() {
                                Name = "CommonStates",
                                States = {
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Normal",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("White"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.BorderColorProperty,
                                                Value = StaticResource("StrokeDividerMedium"),
                                            },
                                        },
                                    },
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Disabled",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonDisabled"),
                                            },
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.Button.TextColorProperty,
                                                Value = StaticResource("TextDisabled"),
                                            },
                                        },
                                    },
                                },
                            },
                        },
                    },
                },
            };
            this.Add("ButtonInputChip", @__Style11);

            global::Microsoft.Maui.Controls.Style @__Style12 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonPrimary"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.ContentLayoutProperty,
                        Value = new global::Microsoft.Maui.Controls.Button.ButtonContentLayout(global::Microsoft.Maui.Controls.Button.ButtonContentLayout.ImagePosition.Left, 8d),
                    },
                },
            };
            this.Add("ButtonPrimaryIcon", @__Style12);

            global::Microsoft.Maui.Controls.Style @__Style13 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonOutline"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.ContentLayoutProperty,
                        Value = new global::Microsoft.Maui.Controls.Button.ButtonContentLayout(global::Microsoft.Maui.Controls.Button.ButtonContentLayout.ImagePosition.Left, 8d),
                    },
                },
            };
            this.Add("ButtonOutlineIcon", @__Style13);

            global::Microsoft.Maui.Controls.Style @__Style14 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonText"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.ContentLayoutProperty,
                        Value = new global::Microsoft.Maui.Controls.Button.ButtonContentLayout(global::Microsoft.Maui.Controls.Button.ButtonContentLayout.ImagePosition.Left, 8d),
                    },
                },
            };
            this.Add("ButtonTextIcon", @__Style14);

            global::Microsoft.Maui.Controls.Style @__Style15 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonTextLight"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.ContentLayoutProperty,
                        Value = new global::Microsoft.Maui.Controls.Button.ButtonContentLayout(global::Microsoft.Maui.Controls.Button.ButtonContentLayout.ImagePosition.Left, 8d),
                    },
                },
            };
            this.Add("ButtonTextLightIcon", @__Style15);

            global::Microsoft.Maui.Controls.Style @__Style16 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonTextSmall"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.ContentLayoutProperty,
                        Value = new global::Microsoft.Maui.Controls.Button.ButtonContentLayout(global::Microsoft.Maui.Controls.Button.ButtonContentLayout.ImagePosition.Left, 8d),
                    },
                },
            };
            this.Add("ButtonTextSmallIcon", @__Style16);

            global::Microsoft.Maui.Controls.Style @__Style17 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonAssistChip"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.ContentLayoutProperty,
                        Value = new global::Microsoft.Maui.Controls.Button.ButtonContentLayout(global::Microsoft.Maui.Controls.Button.ButtonContentLayout.ImagePosition.Left, 8d),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.PaddingProperty,
                        Value = new global::Microsoft.Maui.Thickness(8d, 0d, 16d, 0d),
                    },
                },
            };
            this.Add("ButtonAssistChipIcon", @__Style17);

            global::Microsoft.Maui.Controls.Style @__Style18 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonEditFilterChip"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.ContentLayoutProperty,
                        Value = new global::Microsoft.Maui.Controls.Button.ButtonContentLayout(global::Microsoft.Maui.Controls.Button.ButtonContentLayout.ImagePosition.Left, 8d),
                    },
                },
            };
            this.Add("ButtonEditFilterChipIcon", @__Style18);

            global::Microsoft.Maui.Controls.Style @__Style19 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.EvdevanButton)) {
                BasedOn = (global::Microsoft.Maui.Controls.Style)StaticResource("ButtonInputChip"),
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Button.ContentLayoutProperty,
                        Value = new global::Microsoft.Maui.Controls.Button.ButtonContentLayout(global::Microsoft.Maui.Controls.Button.ButtonContentLayout.ImagePosition.Right, 8d),
                    },
                },
            };
            this.Add("ButtonInputChipIcon", @__Style19);

            global::Microsoft.Maui.Controls.Style @__PressableStyle = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.Pressable)) {
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                        Value = global::Microsoft.Maui.Controls.Brush.Transparent,
                    },
                },
            };
            this.Add(@__PressableStyle);

            global::Microsoft.Maui.Controls.Style @__Style20 = new global::Microsoft.Maui.Controls.Style(typeof(global::Prirobex.Presentation.Components.Pressable)) {
                Setters = {
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.ShadowProperty,
                        Value = StaticResource("EvdevanCardShadow"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                        Value = StaticResource("EvdevanYellow40"),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Border.PaddingProperty,
                        Value = new global::Microsoft.Maui.Thickness(16d, 0d),
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty,
                        Value = 36d,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Border.StrokeThicknessProperty,
                        Value = 0d,
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.Border.StrokeShapeProperty,
                        Value = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle() {
                            CornerRadius = new global::Microsoft.Maui.CornerRadius(8d, 8d, 8d, 8d),
                        },
                    },
                    new global::Microsoft.Maui.Controls.Setter() {
                        Property = global::Microsoft.Maui.Controls.VisualStateManager.VisualStateGroupsProperty,
                        Value = new global::Microsoft.Maui.Controls.VisualStateGroupList() {
                            new global::Microsoft.Maui.Controls.VisualStateGroup() {
                                Name = "CommonStates",
                                States = {
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Normal",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("EvdevanYellow40"),
                                            },
                                        },
                                    },
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Disabled",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonYellowPressed"),
                                            },
                                        },
                                    },
                                    new global::Microsoft.Maui.Controls.VisualState() {
                                        Name = "Pressed",
                                        Setters = {
                                            new global::Microsoft.Maui.Controls.Setter() {
                                                Property = global::Microsoft.Maui.Controls.VisualElement.BackgroundProperty,
                                                Value = StaticResource("ButtonYellowPressed"),
                                            },
                                        },
                                    },
                                },
                            },
                        },
                    },
                },
            };
            this.Add("ButtonAssistChipYellow", @__Style20);
        }

        /// <summary>
        /// Checks this dictionary first, then the application's resources, and throws
        /// KeyNotFoundException if neither has the key.
        /// </summary>
        private object StaticResource(string key) {
            if (this.TryGetValue(key, out var value))
                return value;
            var application = global::Microsoft.Maui.Controls.Application.Current;
            if (application != null && application.Resources.TryGetValue(key, out value))
                return value;
            throw new global::System.Collections.Generic.KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
