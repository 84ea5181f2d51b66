/*
 * Shows a message in a modal dialog owned by F_Context.FormRoot; Show blocks until the button or
 * Enter closes it, and the form is then disposed.
 */
using System.Windows.Forms;

namespace BaseView
{
    /// <summary>
    /// A modal message over the main window.
    /// </summary>
    public class MessageBoxForm : Form
    {
        public static void Show(string strMsg)
        {
            using (MessageBoxForm f = new MessageBoxForm())
            {
                Label lbl = new Label();
                lbl.Text = strMsg;
                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                Button btn = new Button();
                btn.Text = "确定";
                btn.Dock = DockStyle.Bottom;
                btn.DialogResult = DialogResult.OK;
                // The Fill label is added before the Bottom button, so docking gives the button
                // its strip first and the label takes the rest.
                f.Controls.Add(lbl);
                f.Controls.Add(btn);
                f.AcceptButton = btn;
                f.ClientSize = new System.Drawing.Size(300, 120);
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(F_Context.FormRoot);
            }
        }
    }
}
