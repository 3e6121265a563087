/*
 * Drives the exam features on the phone session as a signed-in user: the exams tab and its cache,
 * search with paging, exam details and their read-more modals, registering and unregistering,
 * computer requests and special needs. Most tests act through taps and read the screen text, and
 * the assertions search it for resource keys and course names. Where the phone offers no control
 * for a case, the test builds the sheet or modal view model itself from the phone's services and
 * executes its command. Run executes service calls on the phone's main loop, so their changes
 * reach the same app state the screens show.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Prirobex.Backend;
using Prirobex.Business;
using Prirobex.Business.Models;
using Prirobex.Host;
using Prirobex.Presentation.Mappers;
using Prirobex.Presentation.Services;
using Prirobex.Presentation.ViewModels;

namespace Prirobex.Tests.Jobs;

/// <summary>
/// The exam jobs as a signed-in user does them on the phone, against the backend stand-in's seeded
/// exams (1001/1002 one sitting in Linköping and full Norrköping, 2001 digital with one computer left,
/// 2002 digital with none, 3001 cancelled, 4001 booked and closed, 5001 a course not taken, 6001 a
/// course with prerequisites missing).
/// </summary>
[Collection(PhoneCollection.Name)]
public class ExamJobTests
{
    [Fact]
    public void TheExamsTabShowsMyExamsFromTheCacheAndAPullRereadsThem()
    {
        using var phone = new PhoneSession();
        // Another device registers: the list the home page cached doesn't know it yet.
        Run(phone, s => s.GetRequiredService<ITalExamGateway>().RegisterExamAsync(2001, "DAT1", "TDDD27"));

        // The tab is read as first shown, from the cache. The pull on its RefreshView then fetches
        // the list again.
        var cached = phone.Tab("Navigation_Exam");
        var pulled = phone.Do(() => Finger.Pull(Screen.Visible(phone.Phone.ShownPage!).OfType<RefreshView>()));

        Assert.True(Booked(cached, "TDDC78 Programmering"));
        Assert.Contains("Exams_RegistrationStatus_BookedFormat", cached);
        // The course is not booked in the cached list but is booked after the pull, so the
        // registration made above reached the screen only through the reread.
        Assert.False(Booked(cached, "TDDD27 Avancerad"));
        Assert.True(Booked(pulled, "TDDD27 Avancerad"));
    }

    [Fact]
    public void SearchShowsMatchingExamsPageByPageAndAnEmptyViewWhenNothingMatches()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_Exam");
        phone.Tap("Exams_StartPageRelated_SearchTitle");

        // Each Type returns the screen after the entry's text changes, so these reads follow one
        // another within one search.
        var first = phone.Type("entry", "T");
        // Scrolling the results list loads the next page.
        var more = phone.Do(() => Finger.Scroll(Screen.Visible(phone.Phone.ShownPage!).OfType<ItemsView>()));
        var none = phone.Type("entry", "XYZ999");
        // An emptied entry shows the results heading together with the empty view, not the earlier
        // hits.
        var blank = phone.Type("entry", "");

        Assert.Contains("TATA24 Linjär algebra", first);
        // TSTE24 lies beyond the first page, so it may appear only after the scroll.
        Assert.DoesNotContain("TSTE24", first);
        // The first page held 20 sittings in fewer cards; the next page starts after them.
        Assert.Single(Occurrences(more, "TSRT12 Reglerteknik"));
        // Single also checks that no card was shown twice across the page boundary.
        Assert.Single(Occurrences(more, "TSTE24 Analog"));
        Assert.Contains("Exams_SearchForExams_NoExamsFound", none);
        Assert.Contains("Exams_SearchResults", blank);
        Assert.Contains("Exams_SearchForExams_NoExamsFound", blank);
    }

    [Fact]
    public void TheDetailsOfARegisteredDigitalExamShowItsSectionsAndTheReadMoreModalsOpenAndClose()
    {
        using var phone = new PhoneSession();
        Run(phone, s => s.GetRequiredService<TalExamService>().RegisterExamAsync(2001, "DAT1", "TDDD27", false));
        phone.Tab("Navigation_Exam");

        // Tapping the sitting's card opens its details. The read-more links then open modals named
        // by their page types, and icon_close dismisses one.
        var details = phone.Tap("DAT1 - Digital tentamen");
        var digital = phone.Tap("Exams_Detail_DigitalExamReadMore");
        var closed = phone.Tap("icon_close");
        var maxPlaces = phone.Tap("Exams_Detail_MultipleStartsReadMore");

        Assert.Contains("SU00", details);
        Assert.Contains("Exams_Detail_DigitalExamDisclaimer", details);
        Assert.Contains("Exams_Detail_SpecialNeeds_CardHeading", details);
        Assert.Contains("Exams_Detail_DigitalExamRequestComputerCard_Title", details);
        Assert.Contains("ExaminationsDigitalExamReadMoreModalPage", digital);
        // No page whose name contains ReadMoreModalPage may remain after closing.
        Assert.DoesNotContain("ReadMoreModalPage", closed);
        Assert.Contains("ExaminationsMaxPlaysReadMoreModalPage", maxPlaces);
    }

    [Fact]
    public void RegisteringAtAChosenLocalityBooksItAndAFullLocalityIsPreRegistered()
    {
        using var phone = new PhoneSession();
        phone.Tab("Navigation_Exam");
        phone.Tap("TEN1 - Skriftlig tentamen"); // the first card: TATA24's sitting in Linköping and Norrköping

        // Register opens the sheet, a locality is chosen, the sheet's button submits, and
        // Common_Close returns to the details.
        phone.Tap("Exams_Detail_Register");
        phone.Tap("Linköping");
        var registered = phone.Tap("Exams_RegisterBottomSheet_RegisterButton");
        var details = phone.Tap("Common_Close");

        Assert.Contains("Exams_RegisterBottomSheet_SuccessHeading", registered);
        // A locality with places left books directly, without the pre-registration notice.
        Assert.DoesNotContain("Exams_Detail_MaxPlatsNoMorePlacesBeforePreRegisterTitle", registered);
        Assert.Contains("Exams_Detail_UnRegister", details);
        Assert.Contains("Exams_RegistrationStatus_BookedFormat", details);

        // Unregistered elsewhere; the Norrköping places are all taken: choosing it pre-registers.
        Run(phone, s => s.GetRequiredService<TalExamService>().UnRegisterExamAsync(1001));
        // The pull rereads the details, so the register button returns after the unregistration
        // made outside the page.
        phone.Do(() => Finger.Pull(Screen.Visible(phone.Phone.ShownPage!).OfType<RefreshView>()));
        phone.Tap("Exams_Detail_Register");
        var full = phone.Tap("Norrköping");
        var preRegistered = phone.Tap("Exams_RegisterBottomSheet_RegisterButton");
        var preRegisteredDetails = phone.Tap("Common_Close");
        // Back from the details reaches the exams tab, where the course still counts as booked
        // after the pre-registration.
        var tab = phone.Back();

        Assert.Contains("Exams_Detail_MaxPlatsNoMorePlacesBeforePreRegisterTitle", full);
        Assert.DoesNotContain("Exams_RegisterBottomSheet_SuccessHeading", preRegistered);
        Assert.Contains("K1", preRegistered);
        Assert.Contains("Exams_Detail_MaxPlatsNoMorePlacesAfterPreRegister", preRegisteredDetails);
        Assert.True(Booked(tab, "TATA24 Linjär algebra"));
    }

    [Fact]
    public void EachRegistrationRefusalShowsItsOwnOutcome()
    {
        using var phone = new PhoneSession();

        // Register fails the test unless the sheet ends in its error state, so each line also
        // proves the outcome was not a success.
        Assert.Equal("Exams_Register_ErrorExamIsCancelled", Register(phone, 3001));
        Assert.Equal("Exams_Register_ErrorTooLateForBookingFormat", Register(phone, 4001));
        Assert.Equal("Exams_Register_ErrorStudentNotRegisteredFormat", Register(phone, 5001));
        Assert.Equal("Exams_Register_ErrorStudentMissingPrerequisitesFormat", Register(phone, 6001));
        Assert.Equal("Exams_Register_ErrorExamIsFullButThereAreOtherStartTimes", Register(phone, 1002));
    }

    [Fact]
    public void UnregisteringRemovesTheRegistrationAndTooLateShowsItsOutcome()
    {
        using var phone = new PhoneSession();
        Run(phone, s => s.GetRequiredService<TalExamService>().RegisterExamAsync(2001, "DAT1", "TDDD27", false));
        phone.Tab("Navigation_Exam");
        phone.Tap("DAT1 - Digital tentamen");

        // Unregister opens its sheet and the sheet's button confirms. The two Backs then return to
        // the exams tab.
        phone.Tap("Exams_Detail_UnRegister");
        var done = phone.Tap("Exams_UnRegisterBottomSheet_UnRegisterButton");
        phone.Back();
        var tab = phone.Back();

        Assert.Contains("Exams_UnRegisterBottomSheet_SuccessHeading", done);
        Assert.False(Booked(tab, "TDDD27 Avancerad"));

        // 4001's registration closed: the page offers no unregistering, and a late request is refused.
        var examination = Run(phone, s => s.GetRequiredService<TalExamService>().GetExaminationAsync(4001));
        // Built from the phone's own services with a close callback that returns a completed task,
        // so only the command's outcome is observed.
        var sheet = new ExaminationUnRegisterContentViewModel(phone.Services.GetRequiredService<TalExamService>(),
            phone.Services.GetRequiredService<BottomSheetService>().BottomSheetSizeConstants,
            phone.Services.GetRequiredService<ExaminationViewModelsMapper>(), () => Task.CompletedTask, examination, 4001);
        // The command runs on the main loop inside Do, and its error text is read afterwards.
        phone.Do(() => sheet.UnRegisterCommand.Execute(null));
        Assert.Equal("Exams_UnRegister_ErrorTooLateForUnbooking", sheet.ErrorMessage.Text);
    }

    [Fact]
    public void AComputerIsBookedAndUnbookedAndNoneLeftShowsItsOutcome()
    {
        using var phone = new PhoneSession();
        Run(phone, s => s.GetRequiredService<TalExamService>().RegisterExamAsync(2001, "DAT1", "TDDD27", false));
        Run(phone, s => s.GetRequiredService<TalExamService>().RegisterExamAsync(2002, "DAT2", "TDDD27", false));
        phone.Tab("Navigation_Exam");
        phone.Tap("DAT1 - Digital tentamen");

        // The first tap opens the request sheet from the card. The button " prefix then picks the
        // sheet's own button rather than the card's link with the same key.
        var sheet = phone.Tap("Exams_Detail_DigitalExamRequestComputerCard_RequestComputer");
        var booked = phone.Tap("button \"Exams_Detail_DigitalExamRequestComputerCard_RequestComputer");
        var details = phone.Tap("Common_Close");
        // Unrequesting takes the same two taps. Back then leaves DAT1 for the tab, so that DAT2,
        // which has no computers left, can be opened.
        phone.Tap("Exams_Detail_DigitalExamRequestComputerCard_UnRequestComputer");
        phone.Tap("button \"Exams_Detail_DigitalExamRequestComputerCard_UnRequestComputer");
        var unbooked = phone.Tap("Common_Close");
        phone.Back();
        phone.Tap("DAT2 - Digital kontrollskrivning");
        phone.Tap("Exams_Detail_DigitalExamRequestComputerCard_RequestComputer");
        var none = phone.Tap("button \"Exams_Detail_DigitalExamRequestComputerCard_RequestComputer");

        Assert.Contains("Exams_Detail_RequestComputerCard_BottomSheetText", sheet);
        Assert.Contains("Exams_Detail_RequestComputerCard_SuccessHeading", booked);
        // The footer's request button goes once the request is made.
        Assert.DoesNotContain("Exams_Detail_DigitalExamRequestComputerCard_RequestComputer", booked);
        Assert.Contains("Exams_Detail_DigitalExamRequestComputerCard_ComputerRequested", details);
        // After unbooking, the requested label goes and the request button comes back.
        Assert.DoesNotContain("Exams_Detail_DigitalExamRequestComputerCard_ComputerRequested", unbooked);
        Assert.Contains("Exams_Detail_DigitalExamRequestComputerCard_RequestComputer", unbooked);
        Assert.Contains("Exams_Detail_RequestComputerCard_ErrorNoComputerAvailable", none);
    }

    [Fact]
    public void SavedSpecialNeedsShowOnTheDetailsAndPartlySavedAndRefusedSavesShowTheirOutcomes()
    {
        using var phone = new PhoneSession();
        Run(phone, s => s.GetRequiredService<TalExamService>().RegisterExamAsync(2001, "DAT1", "TDDD27", false));
        phone.Tab("Navigation_Exam");
        phone.Tap("DAT1 - Digital tentamen");

        phone.Tap("Exams_Detail_SpecialNeeds_EditButton");
        phone.Tap("Plats nära utgång");
        // Save must close the modal, and the details then list the needs saved for this sitting.
        var saved = phone.Tap("Common_Save");

        Assert.DoesNotContain("ExaminationsSpecialNeedsModalPage", saved);
        Assert.Contains("Mindre skrivsal", saved);
        Assert.Contains("Plats nära utgång", saved);
        Assert.DoesNotContain("Förlängd skrivtid", saved);

        // A smaller room is had only in Linköping: for the Norrköping sitting the rest is saved.
        Run(phone, s => s.GetRequiredService<TalExamService>().RegisterExamAsync(1002, "TEN1", "TATA24", true));
        // The warning is what comes back because ErrorMessage is null, and saved1002 shows which
        // needs the sitting kept.
        Assert.Equal("Exams_SpecialNeedsEditModal_SaveResultWarnSomeSavedSomeNot", SaveAllNeeds(phone, 1002, out var saved1002));
        Assert.Equal(new[] { "Förlängd skrivtid" }, saved1002);
        // 4001's registration closed: its needs can no longer be changed.
        Assert.Equal("Exams_SpecialNeedsEditModal_SaveResultTooLate", SaveAllNeeds(phone, 4001, out _));
    }

    /// <summary>The message the register sheet shows when the given sitting is asked for.</summary>
    private static string? Register(PhoneSession phone, int eventId)
    {
        // The sheet is given the card item of the requested sitting itself, found by event id
        // among the mapped card's items.
        var examination = Run(phone, s => s.GetRequiredService<TalExamService>().GetExaminationAsync(eventId));
        var mapper = phone.Services.GetRequiredService<ExaminationViewModelsMapper>();
        var start = mapper.MapCard(examination).Items.Single(i => i.EventId == eventId);
        var sheet = new ExaminationRegisterContentViewModel(phone.Services.GetRequiredService<TalExamService>(),
            phone.Services.GetRequiredService<BottomSheetService>().BottomSheetSizeConstants, mapper,
            () => Task.CompletedTask, examination, false, start);
        phone.Do(() => sheet.RegisterCommand.Execute(null));
        // Asserting the Error state first keeps a success, or any other state, from passing as a
        // null message.
        Assert.Equal(ExaminationRegisterContentViewModel.States.Error, sheet.State.CurrentState);
        return sheet.ErrorMessage.Text;
    }

    /// <summary>Saves every need the sitting offers through the edit modal; its message, and the needs then saved.</summary>
    private static string? SaveAllNeeds(PhoneSession phone, int eventId, out string?[] saved)
    {
        // The first item of the mapped card is the start whose needs are edited and then read
        // back.
        var service = phone.Services.GetRequiredService<TalExamService>();
        var mapper = phone.Services.GetRequiredService<ExaminationViewModelsMapper>();
        var start = mapper.MapCard(Run(phone, _ => service.GetExaminationAsync(eventId))).FirstItem;
        var modal = new ExaminationsSpecialNeedsModalPageViewModel(phone.Services.GetRequiredService<TalSpecialNeedService>(), start);
        modal.Items.ForEach(i => i.IsSelected = true);
        phone.Do(() => modal.SaveCommand.Execute(null));
        // The examination is fetched again after saving. Each top-level need is listed before its
        // children, and only those with SavedForMe give their SvText.
        saved = mapper.MapCard(Run(phone, _ => service.GetExaminationAsync(eventId))).FirstItem.SpecialNeeds!.Items
            .SelectMany(n => n.Children.Cast<ExaminationSpecialNeedBase>().Prepend(n)).Where(n => n.SavedForMe).Select(n => n.SvText).ToArray();
        // An error takes precedence over a warning, and the result is null when the save raised
        // neither.
        return (modal.ErrorMessage ?? modal.WarnMessage)?.Text;
    }

    /// <summary>Whether a card of the course stands in the booked section of the exams tab.</summary>
    private static bool Booked(string screen, string course)
    {
        // The index is -1 when the booked heading is missing. The search for the end then starts
        // at 0 through Math.Max, and the final check returns false.
        var start = screen.IndexOf("Exams_StartPage_BookedHeading", StringComparison.Ordinal);
        // The section ends at the first following future or related heading, or at the end of the
        // screen if neither follows. For example, a booked heading at 100 and a future heading at
        // 400 leave the range 100 to 399.
        var end = new[] { "Exams_StartPage_FutureHeading", "Common_Related" }
            .Select(h => screen.IndexOf(h, Math.Max(start, 0), StringComparison.Ordinal)).Where(i => i >= 0).DefaultIfEmpty(screen.Length).Min();
        return start >= 0 && screen.IndexOf(course, start, end - start, StringComparison.Ordinal) >= 0;
    }

    /// <summary>
    /// Yields every start index of the text, stepping one character past each hit, so overlapping
    /// matches count too.
    /// </summary>
    private static IEnumerable<int> Occurrences(string screen, string text)
    {
        for (var i = screen.IndexOf(text, StringComparison.Ordinal); i >= 0; i = screen.IndexOf(text, i + 1, StringComparison.Ordinal))
        {
            yield return i;
        }
    }

    /// <summary>Runs a call of the app's services on the phone's main loop and waits for it.</summary>
    private static T Run<T>(PhoneSession phone, Func<IServiceProvider, Task<T>> call)
    {
        // The call is started inside Do so it begins on the main loop. Its result is then waited
        // for on the test thread after Do returns.
        Task<T>? task = null;
        phone.Do(() => task = call(phone.Services));
        return task!.GetAwaiter().GetResult();
    }
}
