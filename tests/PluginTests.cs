/*
 * Tests the plug-in through its IPlugin2 calls, and runs whole collections against the local
 * SiteServer on a free loopback port. Run starts a collection and pumps the WinForms message loop
 * until the session stops processing, so queued display refreshes land before the asserts.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using IndonetworkSite;
using Obsalin;
using Xunit;
using static Tests.PluginTests;
using static Tests.SettingsDialogTests;

namespace Tests
{
    public class PluginTests
    {
        internal static AppPlugin NewPlugin()
        {
            // No host window is needed for these tests, so frmMenu is null.
            var plugin = new AppPlugin(new Account { Code = "acc7", Id = 42 }, null);
            // Shown so the form gets a handle; without one, ShowDataLater skips every refresh.
            plugin.PluginForm().Show();
            return plugin;
        }

        internal static void Run(AppPlugin plugin)
        {
            AppSession session = plugin.FrmPlugin.Session;
            plugin.Start();
            // Waits up to 1000 times 20 ms, about 20 seconds; DoEvents runs the queued BeginInvoke
            // calls.
            for (int i = 0; i < 1000 && session.IsProcessing; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // One more pump for the refresh queued in Collect's finally after IsProcessing was
            // already cleared.
            Application.DoEvents();
        }

        [Fact]
        public void NameBeginsWithCodeAndEndsWithId()
        {
            AppPlugin plugin = NewPlugin();
            Assert.StartsWith("acc7", plugin.Name());
            Assert.EndsWith("42", plugin.Name());
            Assert.Equal("acc7", plugin.PluginForm().Text);
        }

        [Fact]
        public void ResetCountZeroesTheCounts()
        {
            AppPlugin plugin = NewPlugin();
            AppSession session = plugin.FrmPlugin.Session;
            // The chained assignment sets all three counts to 3.
            session.JmlInsert = session.JmlUpdate = session.JmlIgnored = 3;
            plugin.ResetCount();
            Assert.Equal(0, session.JmlInsert + session.JmlUpdate + session.JmlIgnored);
            Assert.Equal("Inserted: 0  Updated: 0  Ignored: 0", Find<Label>(plugin.PluginForm(), "LblCount").Text);
        }

        [Fact]
        public void StopClosesTheFormAndEndsProcessing()
        {
            AppPlugin plugin = NewPlugin();
            // Simulates a running collection.
            plugin.FrmPlugin.Session.IsProcessing = true;
            plugin.Stop();
            Assert.True(plugin.FrmPlugin.IsDisposed);
            Assert.False(plugin.FrmPlugin.Session.IsProcessing);
        }
    }

    public class StartTests : IDisposable
    {
        private readonly SiteServer Site;

        public StartTests()
        {
            // Port 0 lets the system pick a free port; the port is released again so SiteServer
            // can listen on it.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string address = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port;
            port.Stop();
            Site = new SiteServer(address, "sari", "rahasia");
            Site.Start();
            // Start reads this variable, so Collect talks to the local server.
            Environment.SetEnvironmentVariable("INDONETWORK_URL", address);
        }

        public void Dispose() => Site.Stop();

        private static AppPlugin StartAgainstSite(string password, Action<AppSettings> settings)
        {
            AppPlugin plugin = NewPlugin();
            // Zero intervals make every Wait draw 0 seconds; the password is stored encrypted, as
            // Collect expects.
            var cfg = new AppSettings { Username = "sari", Password = password.EncryptRSA(""), IntervalListMin = 0, IntervalListMax = 0, IntervalNextPageMin = 0, IntervalNextPageMax = 0, IntervalDetailMin = 0, IntervalDetailMax = 0 };
            settings(cfg);
            plugin.FrmPlugin.Session.Cfg = cfg;
            // Start reads the keyword from this box.
            Find<TextBox>(plugin.PluginForm(), "Keyword").Text = "batik";
            Run(plugin);
            return plugin;
        }

        [Fact]
        public void StartCollectsTheLeadsThatPassTheFiltersThenUpdatesThem()
        {
            AppPlugin plugin = StartAgainstSite("rahasia", cfg =>
            {
                cfg.FilterUrls = "/user/105\n";
                cfg.IsSaveOnlyHasPhone = true;
                cfg.PhoneFormat = "+628xx";
                cfg.FilterPhoneInitial = "+62812, +62813";
            });
            AppSession session = plugin.FrmPlugin.Session;
            Assert.Equal(new[] { "101|Batik Sari|+6281211112222|Jl. Slamet Riyadi 10|Surakarta", "102|CV Batik Indah|+6281333334444|Jl. Malioboro 5|Yogyakarta" },
                session.Results.Select(l => string.Join("|", l.Id, l.Name, l.Phone, l.Address, l.City)));
            Assert.EndsWith("/user/101", session.Results[0].Url);
            // Five targets were found, two inserted and three ignored: the blocked url plus the
            // leads failing the phone rules.
            Assert.Equal(5, session.Targets.Count);
            Assert.Equal(new[] { 2, 0, 3 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
            Assert.Equal(2, Find<DataGridView>(plugin.PluginForm(), "GridResults").Rows.Count);
            Assert.Contains("Inserted: 2", Find<Label>(plugin.PluginForm(), "LblCount").Text);

            // A second run on the same session: the known ids turn both leads into updates, and
            // the ignored count grows from 3 to 6 because nothing reset it.
            Run(plugin);
            Assert.Equal(2, session.Results.Count);
            Assert.Equal(new[] { 2, 2, 6 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        }

        [Fact]
        public void WrongPasswordIsRefusedAndAddsNoLead()
        {
            // The server answers 401, so Collect stops right after logging the refusal.
            AppPlugin plugin = StartAgainstSite("salah", cfg => { });
            AppSession session = plugin.FrmPlugin.Session;
            Assert.Contains("Login refused", session.Logs.Last().Message);
            Assert.Empty(session.Results);
            Assert.False(session.IsProcessing);
        }
    }
}
