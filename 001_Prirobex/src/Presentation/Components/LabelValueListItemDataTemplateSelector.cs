/*
 * Picks the data template for a list item from the runtime type of its view model, returning one
 * of three configurable templates.
 */
using Prirobex.Commons;
using Prirobex.Presentation.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Prirobex.Presentation.Components
{
    public class LabelValueListItemDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }
        public DataTemplate WithButtonTemplate { get; set; }
        public DataTemplate VideoUrlTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Arms are tried top to bottom, so if one item type derives from another, its arm must
            // stay above the base type's arm. Any other item, including null, gets a null
            // template.
            return item switch
            {
                VideoUrlLabelValueListItemViewModel _ => VideoUrlTemplate,
                LabelValueWithButtonListItemViewModel _ => WithButtonTemplate,
                LabelValueListItemViewModel _ => DefaultTemplate,
                _ => null
            };
        }
    }
}
