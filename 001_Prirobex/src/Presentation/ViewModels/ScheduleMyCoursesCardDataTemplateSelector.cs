/*
 * Picks the card template for course items: SelectedCourseTemplate if the course's ExtId is in the
 * page criteria, otherwise CourseTemplate.
 */
using Prirobex.Business.Models;

namespace Prirobex.Presentation.ViewModels;

public class ScheduleMyCoursesCardDataTemplateSelector : DataTemplateSelector
{
	public DataTemplate CourseTemplate { get; set; }
	public DataTemplate SelectedCourseTemplate { get; set; }

	protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
	{
		// If the binding context is not this page's view model, the criteria is null and every
		// course gets CourseTemplate. Non-course items get null.
		MyScheduleCriteria? criteriaDto = (container.BindingContext as ScheduleAddMyCoursesPageViewModel)?.Criteria;
		return item is ScheduleCourseCardViewModel course
			? criteriaDto?.Courses.Any(c => c.ExtId == course.ExtId) == true
				? SelectedCourseTemplate
				: CourseTemplate
			: null!;
	}
}
