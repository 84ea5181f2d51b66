using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BaseView;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DictSentence.Tests
{
    /// <summary>
    /// Drives the real controls: finds them by name, raises their events and runs the message
    /// loop so that the WinForms timers tick.
    /// </summary>
    static class Ui
    {
        public static bool Pump(Func<bool> until, int iMSec = 8000)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(iMSec);
            while (!until() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return until();
        }

        public static T Find<T>(Control parent, string strName) where T : Control
        {
            return (T)parent.Controls.Find(strName, true).Single();
        }

        public static string[] Texts(Control parent)
        {
            return parent.Controls.Cast<Control>().Select(c => c.Text).ToArray();
        }

        public static void Raise(Control c, string strEvent, EventArgs e)
        {
            c.GetType().GetMethod("On" + strEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// Types the text into the input box and presses Enter.
        /// </summary>
        public static void Enter(Control view, string strInput)
        {
            RichTextBox rtb = Find<RichTextBox>(view, "richTextBox1");
            rtb.Text = strInput;
            Raise(rtb, "KeyUp", new KeyEventArgs(Keys.Return));
        }
    }

    /// <summary>
    /// A test of the program's windows: it shows a view in the main window as the program does,
    /// and closes it after the test. An exception in the message loop fails the test rather than
    /// opening an error dialog that nobody closes.
    /// </summary>
    public class ViewTest : IDisposable
    {
        protected FormMain _form = new FormMain();

        static ViewTest()
        {
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
            {
                throw new InvalidOperationException("in the message loop", e.Exception);
            };
        }

        protected V_View Show(V_View v)
        {
            _form.ShowView(v);
            F_Context.FormRoot = _form;
            _form.Show();
            return v;
        }

        public void Dispose()
        {
            _form.Dispose();
        }
    }
}
