/*
 * Runs AppPlugin end to end against the site stub, which the static initializer starts once on a
 * free local port. NewPlugin points the form at a site through STARPROPERTY_URL, zeroes every
 * pause and searches for "condo". Run starts a run, optionally stops it, then polls IsProcessing
 * for about ten seconds at most. The tests cover paging, a second run, resetting counts, the
 * target limit, the phone filter, stopping and an unreachable site.
 */
using Obsalin;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

public class AppPluginTests
{
    private static readonly string SiteUrl = StartSite();

    private static string FreeUrl()
    {
        // Port 0 lets the system pick a free port; it is released at once, so the URL reaches
        // nothing unless a server claims it, which the dead-site test relies on.
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        int port = ((IPEndPoint)socket.LocalEndpoint).Port;
        socket.Stop();
        return "http://localhost:" + port + "/";
    }

    private static string StartSite()
    {
        // Keeps the forms made on a test's thread from taking over its awaits, which no message loop runs here.
        System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
        string url = FreeUrl();
        Program.Serve(url);
        return url;
    }

    private static AppPlugin NewPlugin(string siteUrl = null)
    {
        // This must be set before the plugin is built, since the form reads it in its field
        // initializer.
        Environment.SetEnvironmentVariable("STARPROPERTY_URL", siteUrl ?? SiteUrl);
        var plugin = new AppPlugin(new Account { Code = "agent", Id = 7 }, null);
        AppSettings cfg = plugin.FrmPlugin.Session.Cfg;
        // With every bound at zero, Pause asks for a zero-second delay, so no run waits between
        // requests.
        cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
        plugin.FrmPlugin.TxtKeyword.Text = "condo";
        return plugin;
    }

    private static async Task<AppSession> Run(AppPlugin plugin, bool stop = false)
    {
        await plugin.Start();
        if (stop) plugin.Stop();
        AppSession session = plugin.FrmPlugin.Session;
        for (int i = 0; session.IsProcessing && i < 500; i++) await Task.Delay(20);
        Assert.False(session.IsProcessing);
        return session;
    }

    private static (int, int, int) Counts(AppSession s) => (s.JmlInsert, s.JmlUpdate, s.JmlIgnored);

    [Fact]
    public void NameHoldsAccountCodeAndId()
    {
        string name = NewPlugin().Name();
        Assert.StartsWith("agent", name);
        Assert.EndsWith("7", name);
    }

    [Fact]
    public async Task RunCollectsLeadsOverPagesSkipsUnknownUserThenUpdatesAndResets()
    {
        AppPlugin plugin = NewPlugin();
        AppSession s = await Run(plugin);
        Assert.Equal(4, s.Page);
        Assert.Equal(new[] { 1, 2, 3, 4 }, s.Results.Select(l => l.Id));
        Assert.Equal("+60123456704", s.Results[3].Phone);
        Assert.Contains(s.Logs, l => l.Message.Contains("99"));
        Assert.Equal((4, 0, 0), Counts(s));

        // A second run over the same ads finds every id stored, so inserts stay at 4 and updates
        // reach 4.
        s = await Run(plugin);
        Assert.Equal(4, s.Results.Count);
        Assert.Equal((4, 4, 0), Counts(s));

        plugin.ResetCount();
        Assert.Equal((0, 0, 0), Counts(s));
    }

    [Fact]
    public async Task TargetLimitAndPhoneFilterNarrowTheRun()
    {
        AppPlugin limited = NewPlugin();
        limited.FrmPlugin.Session.TargetLimit = 2;
        AppSession s = await Run(limited);
        Assert.Equal(2, s.Targets.Count);
        Assert.Equal(new[] { 1, 2 }, s.Results.Select(l => l.Id));

        AppPlugin phoneOnly = NewPlugin();
        phoneOnly.FrmPlugin.Session.Cfg.IsSaveOnlyHasPhone = true;
        s = await Run(phoneOnly);
        Assert.Equal(new[] { 1, 2, 4 }, s.Results.Select(l => l.Id));
        Assert.Equal((3, 0, 1), Counts(s));
    }

    [Fact]
    public async Task StopAndDeadSiteEndTheRunCleanly()
    {
        AppSession s = await Run(NewPlugin(), stop: true);
        Assert.Empty(s.Results);

        // A freshly freed port with no server makes the first list request fail, so the run ends
        // with the site-failed log.
        s = await Run(NewPlugin(FreeUrl()));
        Assert.Empty(s.Results);
        Assert.Contains(s.Logs, l => l.Message.StartsWith("Site failed"));
    }
}
