/*
 * Mutable pair that links a course code to its ScheduleColor.
 */
namespace Prirobex.Presentation.ViewModels;

public class ScheduleCourseColorPair
{
	public ScheduleCourseColorPair(string courseCode, ScheduleColor color)
	{
		CourseCode = courseCode;
		Color = color;
	}

	public string CourseCode { get; set; }
	public ScheduleColor Color { get; set; }
}
