/*
 * Defines a closed set of named schedule colors. Each one pairs a line color with an icon
 * background color from PrirobexColors and carries a sort order. Grey is kept apart from the six
 * assignable colors and serves as the course fallback and the group color.
 */
using Prirobex.Presentation.Models;
using Prirobex.Util;

namespace Prirobex.Presentation.ViewModels;

public class ScheduleColor
{
	public int Order { get; }
	public string Name { get; }
	public Color IconBackgroundColor { get; }
	public Color LineColor { get; }

	/// <summary>
	/// Private, so the static fields below are the only instances. The arguments take line color
	/// before icon background, the reverse of the property order.
	/// </summary>
	private ScheduleColor(int order, string name, Color lineColor, Color iconBackgroundColor)
	{
		Order = order;
		Name = name;
		IconBackgroundColor = iconBackgroundColor;
		LineColor = lineColor;
	}

	public static readonly ScheduleColor Turquoise = new(1, nameof(Turquoise), PrirobexColors.EvdevanTurquoise60, PrirobexColors.EvdevanTurquoise40);
	public static readonly ScheduleColor Orange = new(2, nameof(Orange), PrirobexColors.EvdevanOrange60, PrirobexColors.EvdevanOrange40);
	public static readonly ScheduleColor Green = new(3, nameof(Green), PrirobexColors.EvdevanGreen60, PrirobexColors.EvdevanGreen40);
	public static readonly ScheduleColor Purple = new(4, nameof(Purple), PrirobexColors.EvdevanPurple60, PrirobexColors.EvdevanPurple40);
	public static readonly ScheduleColor Blue = new(5, nameof(Blue), PrirobexColors.EvdevanBlue60, PrirobexColors.EvdevanBlue40);
	public static readonly ScheduleColor Yellow = new(6, nameof(Yellow), PrirobexColors.EvdevanYellow100, PrirobexColors.EvdevanYellow40);
	/// <summary>
	/// Order 999 sorts Grey after the six numbered colors.
	/// </summary>
	public static readonly ScheduleColor Grey = new(999, nameof(Grey), PrirobexColors.EvdevanGrey60, PrirobexColors.EvdevanGrey40);

	/// <summary>
	/// Static initializers run in textual order, so because these come after Grey they receive the
	/// Grey instance rather than null.
	/// </summary>
	public static readonly ScheduleColor CourseFallbackColor = Grey;
	public static readonly ScheduleColor GroupColor = Grey;

	/// <summary>
	/// Lists the six colors in Order 1 to 6 and leaves Grey out.
	/// </summary>
	public static readonly ScheduleColor[] AllColors = new ScheduleColor[]
	{
		Turquoise,
		Orange,
		Green,
		Purple,
		Blue,
		Yellow,
	};
}
