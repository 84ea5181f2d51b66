using System.Windows.Forms;

namespace BaseView
{
    /// <summary>
    /// A view that FormMain shows as its content.
    /// </summary>
    public class V_View : UserControl
    {
    }

    /// <summary>
    /// A part placed on a view, which can take itself off again.
    /// </summary>
    public class V_Dialog : UserControl
    {
        public void CloseMe()
        {
            if (Parent != null)
            {
                Parent.Controls.Remove(this);
            }
        }
    }
}
