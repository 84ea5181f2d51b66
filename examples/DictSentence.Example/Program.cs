using System;
using System.Windows.Forms;
using BaseView;

namespace DictSentence.Example
{
    /// <summary>
    /// Does the part of the shell that loads this module: DictSentence.Example sizemode [columnid].
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            F_Context.SizeMode = (ESizeMode)int.Parse(args[0]);
            FormMain f = new FormMain();
            V_View v = new DictSentenceFactory().CreateView(args.Length > 1 ? args[1] : null);
            if (v == null)
            {
                Console.WriteLine("No view for size mode " + args[0] + ".");
                return;
            }
            f.ShowView(v);
            F_Context.FormRoot = f;
            Application.Run(f);
        }
    }
}
