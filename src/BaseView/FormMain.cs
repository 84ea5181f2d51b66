using System.Windows.Forms;

namespace BaseView
{
    /// <summary>
    /// The main window: it shows one view at a time.
    /// </summary>
    public class FormMain : Form
    {
        public void ShowView(V_View v)
        {
            Controls.Clear();
            Controls.Add(v);
            ClientSize = v.Size;
        }
    }
}
