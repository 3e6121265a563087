/*
 * Card item for a course in schedule lists. Its command navigates to the course's details page. It
 * also carries the codes of the user's saved groups and subgroups for that course.
 */
using CommunityToolkit.Mvvm.Input;
using Prirobex.Business.Models;
using Prirobex.Presentation.Tools;
using System.Windows.Input;

namespace Prirobex.Presentation.ViewModels;

public class ScheduleCourseCardViewModel : ScheduleCourseViewModelBase
{
	public ICommand Command { get; }

	public IEnumerable<string> MyGroupCodes { get; }
	/// <summary>
	/// False whenever the course is not saved, because the code list is then empty.
	/// </summary>
	public bool ShowMyGroupCodeList => MyGroupCodes.Any();

	public ScheduleCourseCardViewModel(ScheduleCourse course, ScheduleColor color) : this(course)
	{
		Color = color;
	}

	public ScheduleCourseCardViewModel(ScheduleCourse course) : base(course)
	{
		Command = new AsyncRelayCommand(() => Shell.Current.GoToScheduleCourseDetailsPageAsync(Course));
		MyGroupCodes = GetMyGroupCodes(course);
	}

	/// <summary>
	/// Each saved group adds its own code, followed by its saved subgroups' codes, and a missing
	/// code becomes an empty string. For example, group A saved with saved subgroup A1 gives [A,
	/// A1].
	/// </summary>
	private static IEnumerable<string> GetMyGroupCodes(ScheduleCourse course)
	{
		if (course.SavedInUserCriteria == false)
		{
			return Array.Empty<string>();
		}

		var list = new List<string>();

		foreach (var group in course.StudentGroups)
		{
			if (group.SavedForUser == true)
			{
				list.Add(group.GroupCode ?? "");
			}

			var subGroupCodes = from x in @group.SubGroups
								where x.SavedForUser == true
								select x.GroupCode ?? "";

			list.AddRange(subGroupCodes);
		}

		return list;
	}
}
