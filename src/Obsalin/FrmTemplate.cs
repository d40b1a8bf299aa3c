/*
 * Shows the plug-in form as a borderless child that fills an 800 by 500 window titled with the
 * account code.
 */
using System.Windows.Forms;

namespace Obsalin
{
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, FrmKktcarabamComX frmPlugin)
        {
            Text = account.Code;
            ClientSize = new System.Drawing.Size(800, 500);
            // A form must stop being top-level before it can be added to another control's
            // Controls.
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            frmPlugin.Show();
        }
    }
}
