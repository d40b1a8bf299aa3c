/*
 * Stand-in for the Sunny.UI control library, which the package registry here does not serve:
 * plain Windows Forms controls, only what the project calls.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UILabel : Label { }
    public class UITextBox : TextBox { }
    public class UISymbolButton : Button { }
    public class UITabControl : TabControl { }
    public class UIComboBox : ComboBox { }
    public class UICheckBox : CheckBox { }

    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }
}
