using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Xunit;
using static Tests.SettingsDialogTests;

namespace Tests
{
    public class PluginTests
    {
        internal static AppPlugin NewPlugin()
        {
            var plugin = new AppPlugin(new Account { Code = "acc7", Id = 42 }, null);
            plugin.PluginForm().Show();
            return plugin;
        }

        internal static void Run(AppPlugin plugin)
        {
            AppSession session = plugin.FrmPlugin.Session;
            plugin.Start();
            for (int i = 0; i < 1000 && session.IsProcessing; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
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
            session.JmlInsert = session.JmlUpdate = session.JmlIgnored = 3;
            plugin.ResetCount();
            Assert.Equal(0, session.JmlInsert + session.JmlUpdate + session.JmlIgnored);
            Assert.Equal("Inserted: 0  Updated: 0  Ignored: 0", Find<Label>(plugin.PluginForm(), "LblCount").Text);
        }

        [Fact]
        public void StopClosesTheFormAndEndsProcessing()
        {
            AppPlugin plugin = NewPlugin();
            plugin.FrmPlugin.Session.IsProcessing = true;
            plugin.Stop();
            Assert.True(plugin.FrmPlugin.IsDisposed);
            Assert.False(plugin.FrmPlugin.Session.IsProcessing);
        }
    }
}
