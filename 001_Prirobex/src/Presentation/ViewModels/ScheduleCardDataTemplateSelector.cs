/*
 * Picks a card template by the item's runtime type, letting one list mix course and group cards.
 */
namespace Prirobex.Presentation.ViewModels
{
	public class ScheduleCardDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate CourseTemplate { get; set; }

		public DataTemplate GroupTemplate { get; set; }

		/// <summary>
		/// Any other item type gets a null template.
		/// </summary>
		protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item switch
		{
			ScheduleCourseCardViewModel => CourseTemplate,
			ScheduleGroupCardViewModel => GroupTemplate,
			_ => null
		};
	}
}
