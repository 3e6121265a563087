using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Prirobex.Commons;
using Prirobex.Host;
using Prirobex.Presentation.Shells;

namespace Prirobex.Tests.Jobs;

/// <summary>
/// The app's component gallery, TestShell's Demo tab. Nothing in the app starts TestShell: the test
/// puts it in the phone's window, as a developer would, and opens each page as its templates and DI
/// create it.
/// </summary>
[Collection(PhoneCollection.Name)]
public class DemoGalleryJobTests
{
    [Fact]
    public void EveryGalleryPageOpensAndWorks()
    {
        using var phone = new PhoneSession();
        phone.Do(() => phone.Phone.Window.Page = new TestShell(phone.Services.GetRequiredService<IReportUtil>()));
        phone.Tab("Demo");

        Assert.Contains("EvdevanBlue100", phone.Tab("Färg"));
        Assert.Contains("Headline 5 - The quick brown fox", phone.Tab("Textstil"));
        Assert.Contains("Card title", phone.Tab("EvdeVan-Komponenter"));
        Assert.Contains("picker \"Select a room\"", phone.Tab("Komponenter"));
        Assert.Contains("LocationArrowSolid", phone.Tab("Ikoner"));
        Assert.Contains("Jag skulle kunna vara en text från backend", phone.Tab("Language"));
        Assert.Contains("button \"Count: 1\"", phone.Tap("Count: 0"));
        Assert.Contains("- Item 10", phone.Tab("CollectionView"));
        // The demo's next page takes five seconds to come.
        phone.Do(() => Finger.Scroll(Screen.Visible(phone.Phone.ShownPage!).OfType<ItemsView>()));
        for (var wait = 0; !phone.Show().Contains("- Item 20"); wait++)
        {
            Assert.True(wait < 40, phone.Show());
            phone.Settle();
        }


        Assert.Contains("Count: 0", phone.Tab("Pressable"));
        Assert.Contains("Count: 1", phone.Tap("button \"Command\""));
        Assert.Contains("button \"Crash\"", phone.Tab("Debug"));
    }

    [Fact]
    public void BottomSheetExamplesOpenReportTheirResultAndClose()
    {
        using var phone = new PhoneSession();
        phone.Do(() => phone.Phone.Window.Page = new TestShell(phone.Services.GetRequiredService<IReportUtil>()));
        phone.Tab("Demo");
        phone.Tab("BottomSheet");
        // With "Show Modal on close" on, each example shows a page once its sheet has closed.
        phone.Tap("switch [off]");

        Assert.Contains("Demo title", phone.Tap("BottomSheet with View Model"));
        Closes(phone, "button \"Spara\"");
        Assert.Contains("Demo content loading", phone.Tap("BottomSheet with ContentLoading"));
        Closes(phone, "Common_BottomSheet_Cancel");
        Assert.Contains("THE END", phone.Tap("BottomSheet with scroll"));
        Closes(phone, "Common_BottomSheet_Save");
        phone.Tap("BottomSheet centered content");
        Closes(phone, "button \"Close\"");
        Assert.Contains("THE END", phone.Tap("BottomSheet bottom button"));
        Closes(phone, "button \"Close\"");

        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            Assert.Contains("Size: Small", phone.Tap("Toggle Size BottomSheet"));
            Assert.Contains("Size: Large", phone.Tap("button \"Large\""));
            Closes(phone, "button \"Close\"");
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.Contains("BottomSheet result: Large", output.ToString());

        Assert.Contains("Initial", phone.Tap("BottomSheet with states"));
        Assert.Contains("Success", phone.Tap("To success"));
        Assert.Contains("## BottomSheet", phone.Back());
    }

    /// <summary>Closes the open sheet with one of its controls; the example then reports by its modal page.</summary>
    private static void Closes(PhoneSession phone, string control)
    {
        Assert.Contains("## bottom sheet", phone.Show());
        Assert.Contains("Modal shown", phone.Tap(control));
        Assert.Contains("## BottomSheet", phone.Tap("button \"Close\""));
    }
}
