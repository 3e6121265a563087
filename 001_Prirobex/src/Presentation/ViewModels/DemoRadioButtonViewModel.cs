/*
 * Builds one fixed sample radio-button group for demo screens, with three top-level items, of
 * which the second and third hold three sub-items each. Create relies on collection initializers,
 * which call Add on the get-only Items and SubItems lists instead of assigning new ones. Selected
 * on items and sub-items is an observable property, so a bound view hears changes. The sample
 * starts with Item 2 and its Item B selected.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Prirobex.Commons;
using Prirobex.I18n;

namespace Prirobex.Presentation.ViewModels
{
    /// <summary>
    /// Icon can be reassigned, while Items is fixed at construction and only its contents change.
    /// </summary>
    public class DemoRadioButtonGroupViewModel : IRadioButtonGroupViewModel
    {
        public ICollection<IRadioButtonGroupItemViewModel> Items { get; } = new List<IRadioButtonGroupItemViewModel>();
        public EvdevanIcon Icon { get; set; }
        
        /// <summary>
        /// Returns a new, independent instance on each call, so changing the selection in one
        /// sample never reaches another.
        /// </summary>
        public static DemoRadioButtonGroupViewModel Create()
        {
            return new DemoRadioButtonGroupViewModel
            {
                Icon = EvdevanIcon.Bus,
                Items =
                {
                    new DemoRadioButtonGroupItemViewModel
                    {
                        Title = I18N.FromSingleString("Item 1 - without sub-groups")
                    },
                    new DemoRadioButtonGroupItemViewModel
                    {
                        Title = I18N.FromSingleString("Item 2"),
                        Selected = true,
                        SubItems =
                        {
                            new DemoRadioButtonGroupSubItemViewModel
                            {
                                Title = I18N.FromSingleString("Item A")
                            },
                            new DemoRadioButtonGroupSubItemViewModel
                            {
                                Title = I18N.FromSingleString("Item B"),
                                Selected = true
                            },
                            new DemoRadioButtonGroupSubItemViewModel
                            {
                                Title = I18N.FromSingleString("Item C")
                            },
                        }
                    },
                    new DemoRadioButtonGroupItemViewModel
                    {
                        Title = I18N.FromSingleString("Item 3"),
                        SubItems =
                        {
                            new DemoRadioButtonGroupSubItemViewModel
                            {
                                Title = I18N.FromSingleString("Item 1")
                            },
                            new DemoRadioButtonGroupSubItemViewModel
                            {
                                Title = I18N.FromSingleString("Item 2")
                            },
                            new DemoRadioButtonGroupSubItemViewModel
                            {
                                Title = I18N.FromSingleString("Item 3")
                            },
                        }
                    },
                }
            };
        }
    }

    public partial class DemoRadioButtonGroupItemViewModel : ObservableObject, IRadioButtonGroupItemViewModel
    {
        /// <summary>
        /// The required modifier forces every object initializer, as in Create, to set Title.
        /// </summary>
        public required LocalizedString Title { get; set; }
        /// <summary>
        /// Always null, so the demo items never show a subtitle.
        /// </summary>
        public LocalizedString? Subtitle => null;
        /// <summary>
        /// The toolkit generates a public Selected property from this field that raises
        /// PropertyChanging and PropertyChanged when the value changes.
        /// </summary>
        [ObservableProperty] private bool _selected;
        /// <summary>
        /// An empty list means the item has no sub-group, as with Item 1 in Create.
        /// </summary>
        public ICollection<IRadioButtonGroupSubItemViewModel> SubItems { get; } = new List<IRadioButtonGroupSubItemViewModel>();
    }

    public partial class DemoRadioButtonGroupSubItemViewModel: ObservableObject, IRadioButtonGroupSubItemViewModel
    {
        public required LocalizedString Title { get; set; }
        [ObservableProperty] private bool _selected;
    }
}
