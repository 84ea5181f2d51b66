using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseView;
using RemClause;
using Xunit;

namespace DictSentence.Tests
{
    public class JudgeTests : ViewTest
    {
        /// <summary>
        /// Each rule of the judging, on both controls, which judge with code of their own.
        /// Sentence, input, the rate shown, the box's text and where the struck-out word stands.
        /// </summary>
        public static IEnumerable<object[]> Cases()
        {
            object[][] aryCase =
            {
                // Punctuation is neither counted nor needed.
                new object[] { "Hi, Tom.", "Hi Tom", "正确率:100%", " Hi, Tom.", -1 },
                // An extra word is struck out and costs nothing.
                new object[] { "Hi, Tom.", "Hi, big Tom.", "正确率:100%", " Hi, big Tom.", 5 },
                // A missed word is shown as the answer.
                new object[] { "Hi, Tom.", "Hi,", "正确率:50%", " Hi, Tom.", -1 },
                // Words after the last match are struck out; punctuation is not.
                new object[] { "Hi", "Hi! you", "正确率:100%", " Hi! you", 5 },
                // A sentence of punctuation alone has no word to count.
                new object[] { "?!", "?!", "正确率:0%", "?!", -1 },
            };
            foreach (object[] c in aryCase)
            {
                yield return new object[] { typeof(CtrlRemClause) }.Concat(c).ToArray();
            }
            foreach (object[] c in aryCase)
            {
                yield return new object[] { typeof(BigCtrlRemClause) }.Concat(c).ToArray();
            }
        }

        [Theory]
        [MemberData(nameof(Cases))]
        public void Enter_JudgesByTheRules(Type tCtrl, string strSentence, string strInput, string strRate, string strBox, int iStruck)
        {
            Control ctrl = (Control)Activator.CreateInstance(tCtrl);
            V_View v = new V_View();
            v.Controls.Add(ctrl);
            Show(v);
            ClauseModel cm = new ClauseModel();
            cm.Content = strSentence;
            cm.Voice = "Data/Sentence.wav";
            tCtrl.GetMethod("Start").Invoke(ctrl, new object[] { "", "", new List<ClauseModel> { cm } });

            Ui.Enter(ctrl, strInput);

            Assert.Equal(new[] { strRate }, Ui.Texts(Ui.Find<Control>(ctrl, "panel1")));
            RichTextBox rtb = Ui.Find<RichTextBox>(ctrl, "richTextBox1");
            Assert.Equal(strBox, rtb.Text);
            for (int i = 0; i < rtb.TextLength; i++)
            {
                rtb.Select(i, 1);
                Assert.True((i >= iStruck && iStruck > -1 && i < iStruck + 3) == rtb.SelectionFont.Strikeout, "at " + i);
            }
        }
    }
}
