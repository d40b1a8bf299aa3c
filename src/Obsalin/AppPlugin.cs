/*
 * Presents one account to the host as an IPlugin2; the host's start, stop and reset calls all go
 * to one working form.
 */
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmKktcarabamComX FrmPlugin;
        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmKktcarabamComX(account, frmMenu);

            // The template panel receives this same form instance, so the panel and these methods
            // act on one window.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // The separator between Code and Id is produced at run time by Module1.SERT.
            return Account.Code + Module1.SERT("쐸", 961463313) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }

        public async Task Start()
        {
            // Nothing is awaited, so Start runs synchronously and returns a completed task.
            FrmPlugin.Start();
        }
    }
}
