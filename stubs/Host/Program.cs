// Stand-in for the Android phone the app runs on: the device (MAUI Essentials), the MAUI runtime
// that starts the app and drives its lifecycle, the screen (printed as text after each command)
// and the finger (commands read from standard input, typed or piped from a file). The app is
// reached only through MauiProgram.CreateMauiApp().
//
//   dotnet run --project stubs/Host [-- --reset]
//
// --reset (or PRIROBEX_HOST_RESET=1) starts as a fresh install: the data folder
// (preferences, secure storage, files; ~/.config/prirobex-host, or PRIROBEX_HOST_DATA) is emptied.
// After each command the host lets the app's async work settle (PRIROBEX_HOST_QUIET_MS of quiet,
// at most PRIROBEX_HOST_SETTLE_MS), then prints the screen.

using Prirobex.Host;

const string Help = """
    commands: show | tabs | tab NAME | tap N | type N TEXT | pick N VALUE | scroll | pull | back | sleep | resume | quit
    """;

var dataFolder = Environment.GetEnvironmentVariable("PRIROBEX_HOST_DATA")
                 ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "prirobex-host");
if (args.Contains("--reset") || Environment.GetEnvironmentVariable("PRIROBEX_HOST_RESET") is "1" or "true")
{
    if (Directory.Exists(dataFolder)) Directory.Delete(dataFolder, recursive: true);
}

var quietMs = int.TryParse(Environment.GetEnvironmentVariable("PRIROBEX_HOST_QUIET_MS"), out var q) ? q : 300;
var settleMs = int.TryParse(Environment.GetEnvironmentVariable("PRIROBEX_HOST_SETTLE_MS"), out var s) ? s : 20000;
var echo = Console.IsInputRedirected;

// The screen goes to standard output; what the app itself writes to the console (its logs) goes
// to standard error, so `2>app.log` keeps the screen readable.
var screenOut = Console.Out;
Console.SetOut(Console.Error);

var loop = new MainLoop();
loop.Install();
var phone = new Phone();
var screen = new Screen(phone);
loop.Crashed = e => phone.Notice($"[host] unhandled exception (the phone would close the app): {e}");
loop.Idle = phone.Sync;

HostDevice.Install(dataFolder, typeof(Prirobex.MauiProgram).Assembly, phone.Notice);
Toasts.Install(phone.Notice);
screenOut.WriteLine($"[host] data folder {dataFolder}");

loop.Enqueue(() => phone.Start(Prirobex.MauiProgram.CreateMauiApp));
loop.Settle(quietMs, settleMs);
screenOut.WriteLine(screen.Draw());

// Standard input is read on its own thread so the main loop keeps running between commands.
var commands = new System.Collections.Concurrent.ConcurrentQueue<string?>();
new Thread(() =>
{
    string? line;
    do
    {
        line = Console.ReadLine();
        commands.Enqueue(line);
        loop.Wake();
    } while (line != null);
}) { IsBackground = true, Name = "stdin" }.Start();

while (true)
{
    string? command = null;
    loop.Pump(() => commands.TryDequeue(out command));
    if (command == null) break;
    command = command.Trim();
    if (command.Length == 0 || command.StartsWith('#')) continue;
    if (echo) screenOut.WriteLine("> " + command);

    var parts = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    var verb = parts[0].ToLowerInvariant();
    if (verb is "quit" or "exit") break;
    try
    {
        Run(verb, parts);
    }
    catch (Exception e)
    {
        phone.Notice($"[host] {verb}: {(e is System.Reflection.TargetInvocationException { InnerException: { } inner } ? inner : e).Message}");
    }

    loop.MarkChanged();
    loop.Settle(quietMs, settleMs);
    screenOut.WriteLine(screen.Draw());
}

phone.Sleep();
loop.Settle(quietMs, 2000);
screenOut.WriteLine("[host] quit");
return 0;

void Run(string verb, string[] parts)
{
    switch (verb)
    {
        case "show":
            break;
        case "help":
            phone.Notice(Help);
            break;
        case "tabs":
            if (phone.Shell == null) throw new InvalidOperationException("the app shows no shell");
            var n = 0;
            foreach (var tab in Screen.Tabs(phone.Shell))
            {
                n++;
                phone.Notice($"{(tab.Current ? "*" : " ")} {n}. {tab.Title}" + (tab.Section.Items.Count > 1 ? "  (" + string.Join(" | ", tab.Section.Items.Select(c => c.Title)) + ")" : ""));
            }

            break;
        case "tab":
            phone.ShowTab(string.Join(" ", parts.Skip(1)) is { Length: > 0 } name ? name : throw new ArgumentException("usage: tab NAME"));
            break;
        case "tap":
            var tap = Target(parts);
            if (tap.Element is VisualElement { IsEnabled: false }) throw new InvalidOperationException($"{tap.What} is disabled");
            (tap.Tap ?? throw new InvalidOperationException($"{tap.What} cannot be tapped")).Invoke();
            break;
        case "type":
            var input = Target(parts);
            (input.Type ?? throw new InvalidOperationException($"{input.What} takes no typing")).Invoke(parts.Length > 2 ? parts[2] : "");
            break;
        case "pick":
            var picker = Target(parts);
            (picker.Pick ?? throw new InvalidOperationException($"{picker.What} is no picker")).Invoke(Arg(parts, 2, "pick N VALUE"));
            break;
        case "scroll":
            Finger.Scroll(phone.ShownPage is { } shownPage ? Screen.Visible(shownPage).OfType<ItemsView>() : []);
            break;
        case "pull":
            Finger.Pull(phone.ShownPage is { } pulledPage ? Screen.Visible(pulledPage).OfType<RefreshView>() : []);
            break;
        case "back":
            phone.Back();
            break;
        case "sleep":
            phone.Sleep();
            phone.Notice("[host] the app is in the background (type resume)");
            break;
        case "resume":
            phone.Resume();
            break;
        default:
            phone.Notice($"[host] unknown command \"{verb}\". {Help}");
            break;
    }
}

Target Target(string[] parts)
{
    var text = Arg(parts, 1, parts[0] + " N");
    if (!int.TryParse(text, out var number) || number < 1 || number > screen.Targets.Count)
    {
        throw new ArgumentException($"no element [{text}] on the screen");
    }

    return screen.Targets[number - 1];
}

static string Arg(string[] parts, int index, string usage) =>
    parts.Length > index ? parts[index] : throw new ArgumentException("usage: " + usage);
