// Stand-in for the Sunny.UI control library (not served for net48): thin subclasses of the
// Windows Forms controls the designers use, UIForm's success and error dialogs and UIEditForm's OK/Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        /// <summary>A modal box with the message and an OK button; showMask is not drawn here.</summary>
        public void ShowSuccessDialog(string message, bool showMask = false)
        {
            ShowMessageDialog("Success", message);
        }

        public void ShowErrorDialog(string message, bool showMask = false)
        {
            ShowMessageDialog("Error", message);
        }

        void ShowMessageDialog(string title, string message)
        {
            using (var dialog = new Form { Text = title, StartPosition = FormStartPosition.CenterParent, Size = new Size(360, 160) })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                dialog.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                dialog.ShowDialog(this);
            }
        }
    }

    /// <summary>A dialog with OK and Cancel at its foot; the buttons close it with their result.</summary>
    public class UIEditForm : UIForm
    {
        protected Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        protected Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        public UIEditForm()
        {
            var foot = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            foot.Controls.Add(btnOK);
            foot.Controls.Add(btnCancel);
            Controls.Add(foot);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }
}
