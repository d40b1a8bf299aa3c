using System.ComponentModel;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmKktcarabamComX
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Keyword = new UITextBox();
            this.BtnSetting = new UISymbolButton();
            this.LblCount = new UILabel();
            this.GridResults = new DataGridView();
            this.ListLogs = new ListBox();
            ((ISupportInitialize)(this.GridResults)).BeginInit();
            this.SuspendLayout();
            this.Keyword.Location = new System.Drawing.Point(10, 10);
            this.Keyword.Name = "Keyword";
            this.Keyword.Size = new System.Drawing.Size(250, 23);
            this.BtnSetting.Location = new System.Drawing.Point(270, 8);
            this.BtnSetting.Name = "BtnSetting";
            this.BtnSetting.Size = new System.Drawing.Size(100, 27);
            this.BtnSetting.Text = "Settings";
            this.BtnSetting.Click += new System.EventHandler(this.BtnSetting_Click);
            this.LblCount.AutoSize = true;
            this.LblCount.Location = new System.Drawing.Point(390, 13);
            this.LblCount.Name = "LblCount";
            this.GridResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GridResults.Location = new System.Drawing.Point(10, 45);
            this.GridResults.Name = "GridResults";
            this.GridResults.ReadOnly = true;
            this.GridResults.Size = new System.Drawing.Size(780, 290);
            this.ListLogs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ListLogs.Location = new System.Drawing.Point(10, 345);
            this.ListLogs.Name = "ListLogs";
            this.ListLogs.Size = new System.Drawing.Size(780, 145);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.Keyword);
            this.Controls.Add(this.BtnSetting);
            this.Controls.Add(this.LblCount);
            this.Controls.Add(this.GridResults);
            this.Controls.Add(this.ListLogs);
            this.Name = "FrmKktcarabamComX";
            this.FormClosed += new FormClosedEventHandler(this.FrmKktcarabamComX_FormClosed);
            ((ISupportInitialize)(this.GridResults)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private UITextBox Keyword;
        private UISymbolButton BtnSetting;
        private UILabel LblCount;
        private DataGridView GridResults;
        private ListBox ListLogs;
    }
}
