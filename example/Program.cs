/*
 * Stand-in for the host: a main window, handed to the plug-in as frmMenu, that shows the
 * AppPlugin's window and calls its IPlugin2 methods. Usage: mono Example.exe [code] [id]
 */
using System;
using System.Windows.Forms;
using Obsalin;

namespace Example
{
    public class FrmMenu : Form
    {
        public FrmMenu(string[] args)
        {
            var account = new Account { Code = args.Length > 0 ? args[0] : "demo", Id = args.Length > 1 ? int.Parse(args[1]) : 1 };
            IPlugin2 plugin = new AppPlugin(account, this);
            Text = plugin.Name();
            ClientSize = new System.Drawing.Size(330, 40);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            buttons.Controls.Add(Button("Start", () => plugin.Start()));
            buttons.Controls.Add(Button("Stop", plugin.Stop));
            buttons.Controls.Add(Button("Reset count", plugin.ResetCount));
            Controls.Add(buttons);
            Shown += (s, e) => plugin.PluginForm().Show();
        }

        private static Button Button(string text, Action click)
        {
            var button = new Button { Text = text, Width = 100 };
            button.Click += (s, e) => click();
            return button;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(new FrmMenu(args));
        }
    }
}
