using System.Windows.Forms;

namespace BaseView
{
    /// <summary>
    /// Screen size the views are made for; 2 is the large screen.
    /// </summary>
    public enum ESizeMode { _1024_600 = 1 };

    /// <summary>
    /// What the whole program shares: the size mode and the main window.
    /// </summary>
    public static class F_Context
    {
        public static ESizeMode SizeMode { get; set; }

        public static Form FormRoot { get; set; }
    }

    /// <summary>
    /// Implemented by a module; the shell that loads it asks it for the view of a column.
    /// </summary>
    public interface IViewFactory
    {
        V_View CreateView(string columnid);
    }
}
