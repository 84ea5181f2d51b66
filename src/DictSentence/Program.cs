/*
 * Starts the dictation module on its own. Main fixes the size mode, shows a FormDictation with no
 * column in FormMain, records that form as F_Context.FormRoot and runs the message loop until the
 * form closes. Form1 is a small designer-built window whose button opens the same view in a modal
 * FormMain instead.
 */
using System;
using System.Windows.Forms;
using DictSentence.dictation;
namespace DictSentence
{
    public class Form1 : Form
    {
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // button1
            this.button1.Location = new System.Drawing.Point(67, 114);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // Form1
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

       

   

        /// <summary>
        /// Shows the view in a modal FormMain owned by this form; the using block disposes it once
        /// the dialog closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FormDictation _v = new FormDictation();
            using (BaseView.FormMain f = new BaseView.FormMain())
            {
                f.ShowView(_v);
                f.ShowDialog(this);
            }
        }

        private System.Windows.Forms.Button button1;
    }


    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Main shows FormDictation directly inside FormMain, without going through
            // DictSentenceFactory, and fixes the size mode to _1024_600 before any view is created.
            BaseView.F_Context.SizeMode = BaseView.ESizeMode._1024_600;
            BaseView.FormMain f = new BaseView.FormMain();
            // With ColumnID left null, "Sentence" + null + ".xml" makes the data file
            // Data/Sentence.xml.
            FormDictation _v = new FormDictation();
            f.ShowView(_v);
            // FormRoot is assigned after the view is shown and before the message loop starts.
            BaseView.F_Context.FormRoot = f;
            Application.Run(f);
        
            
        }
    }
}
