/*
 * Static flags that select mock data paths; all three are set to false.
 */
namespace Prirobex.Backend.Mock
{
  public class MockCommons
  {
    public static readonly bool IsScreenshotsData = false;
    public static readonly bool ShouldMockScheduleRegisteredCourses = false;
    public static readonly bool ShouldMockExamSuggestions = false;
  }
}
