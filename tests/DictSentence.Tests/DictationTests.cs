/*
 * Drives FormDictation end to end on real controls and the sample data beside the tests: the
 * program's Main, the countdown with audio and flashing words, the judging of an answer, moving
 * between sentences, and a column with no sentences. Each test shows a view in the main window
 * through ViewTest. Tests with a modal window start a WinForms timer first, because the call that
 * opens the window blocks until a tick closes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using BaseView;
using DictSentence.dictation;
using MultiPlayer;
using RemClause;
using Xunit;

namespace DictSentence.Tests
{
    public class DictationTests : ViewTest
    {
        /// <summary>
        /// Joins the parts as Main does, for a view of the given column.
        /// </summary>
        FormDictation Show(string strColumnID)
        {
            F_Context.SizeMode = ESizeMode._1024_600;
            FormDictation v = new FormDictation();
            // ColumnID must be set before Show, because the view reads its sentences on Load,
            // which showing it raises.
            v.ColumnID = strColumnID;
            Show(v);
            return v;
        }

        [Fact]
        public void Main_ShowsTheDictationOfTheDefaultColumn()
        {
            Control view = null;
            Control ctrl = null;
            string strCounter = null;
            string strFirstWord = null;
            // The deadline makes sure a view that never shows the first word still closes, so the
            // asserts can report it.
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            Timer tm = new Timer();
            tm.Interval = 20;
            tm.Tick += delegate
            {
                // Main creates its own FormMain, so the timer looks it up among the open forms
                // instead of holding a reference.
                FormMain f = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
                if (f != null)
                {
                    view = f.Controls[0];
                    ctrl = view.Controls[0];
                    strCounter = Ui.Find<Label>(view, "lb_Again").Text;
                    strFirstWord = Ui.Texts(Ui.Find<Control>(view, "panel1")).FirstOrDefault();
                    // Closed at every tick until it is gone, in case a close comes too early to count.
                    if (strFirstWord == "Hello," || DateTime.Now > dtEnd)
                    {
                        f.Close();
                    }
                }
            };
            tm.Start();
            // Runs the program's Main on this thread; it returns only when Application.Run ends
            // after the timer closes the form, and the values caught by the last tick are then
            // checked.
            typeof(FormDictation).Assembly.EntryPoint.Invoke(null, null);
            tm.Stop();

            Assert.Equal(ESizeMode._1024_600, F_Context.SizeMode);
            Assert.IsType<FormDictation>(view);
            Assert.IsType<CtrlRemClause>(ctrl);
            Assert.Equal("(1/3)再来一次", strCounter);
            Assert.Equal("Hello,", strFirstWord);
        }

        [Fact]
        public void Dictate_CountsDownPlaysTheSegmentFlashesTheWordsAndPrompts()
        {
            FormDictation v = Show(null);
            Control panel = Ui.Find<Control>(v, "panel1");
            List<string> lstSeen = new List<string>();
            bool bFading = false;
            // Polls the panel between message pumps, recording each distinct text in order, until
            // the prompt appears or 10 seconds pass.
            Assert.True(Ui.Pump(delegate
            {
                string strNow = string.Join(" ", Ui.Texts(panel));
                if (lstSeen.LastOrDefault() != strNow)
                {
                    lstSeen.Add(strNow);
                }
                // A word control with partial alpha, above 50 and below 255, shows it was caught
                // mid-fade.
                bFading |= panel.Controls.Cast<Control>().Any(c => c.BackColor.A > 50 && c.BackColor.A < 255);
                return strNow == "请拼写句子吧...";
            }, 10000));

            Assert.Equal(new[] { "3", "2", "1", "Hello,", "Hello, how", "Hello, how are", "Hello, how are you",
                "Hello, how are you today?", "请拼写句子吧..." }, lstSeen);
            Assert.True(bFading);
            SimpleAudioPlayer player = Ui.Find<SimpleAudioPlayer>(v, "simpleAudioPlayer1");
            Assert.True(File.Exists(player.MediaFile));
            Assert.Equal(1716, player.PlayLenth);
            // 1716 ms of 22050 Hz 16-bit mono, whole samples: the played stream holds that segment.
            SoundPlayer sp = (SoundPlayer)typeof(SimpleAudioPlayer).GetField("_player", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(player);
            // At 22050 Hz, 16-bit mono the byte rate is 44100, so 1716 ms gives 75675 bytes,
            // rounded down to 75674 by the 2-byte alignment; the 44 covers RIFF, WAVE, a 16-byte
            // fmt chunk and the data header.
            Assert.Equal(44 + 75674, sp.Stream.Length);
        }

        [Fact]
        public void Enter_ColoursEachWordAndShowsTheRate_ASecondEnterStartsAgain()
        {
            FormDictation v = Show(null);
            Control panel = Ui.Find<Control>(v, "panel1");
            RichTextBox rtb = Ui.Find<RichTextBox>(v, "richTextBox1");

            Ui.Enter(v, "Hello, who are you today?");

            // One of five words is wrong, so 4/5 gives 80%; the box shows the missed "how" before
            // the struck-out "who".
            Assert.Equal(new[] { "正确率:80%" }, Ui.Texts(panel));
            Assert.Equal(" Hello, how who are you today?", rtb.Text);
            // Offsets count the leading space: 1 to 5 is Hello, 8 to 10 is how, 12 to 14 is who.
            rtb.Select(1, 5);
            Assert.Equal(Color.Green.ToArgb(), rtb.SelectionColor.ToArgb());
            rtb.Select(8, 3);
            Assert.Equal(Color.Black.ToArgb(), rtb.SelectionColor.ToArgb());
            rtb.Select(12, 3);
            Assert.Equal(Color.Red.ToArgb(), rtb.SelectionColor.ToArgb());
            Assert.True(rtb.SelectionFont.Strikeout);

            // A second Enter clears the box and restarts the same sentence at its countdown.
            Ui.Raise(rtb, "KeyUp", new KeyEventArgs(Keys.Return));

            Assert.Equal("", rtb.Text);
            Assert.Equal(new[] { "3" }, Ui.Texts(panel));
            Assert.Equal("(1/3)再来一次", Ui.Find<Label>(v, "lb_Again").Text);
        }

        [Fact]
        public void PreAndNext_MoveBetweenSentences_AreDisabledAtTheEnds_AndChangeTheirImages()
        {
            FormDictation v = Show(null);
            Label pre = Ui.Find<Label>(v, "lb_Pre");
            Label next = Ui.Find<Label>(v, "lb_Next");
            Label again = Ui.Find<Label>(v, "lb_Again");
            // On the first of three sentences only Next is enabled.
            Assert.False(pre.Enabled);
            Assert.True(next.Enabled);

            Ui.Raise(next, "Click", EventArgs.Empty);
            Assert.Equal("(2/3)再来一次", again.Text);
            Assert.True(pre.Enabled && next.Enabled);
            Ui.Raise(next, "Click", EventArgs.Empty);
            Assert.Equal("(3/3)再来一次", again.Text);
            Assert.False(next.Enabled);
            Ui.Raise(pre, "Click", EventArgs.Empty);
            Assert.Equal("(2/3)再来一次", again.Text);
            // Again keeps the sentence and restarts its countdown.
            Ui.Raise(again, "Click", EventArgs.Empty);
            Assert.Equal("(2/3)再来一次", again.Text);
            Assert.Equal(new[] { "3" }, Ui.Texts(Ui.Find<Control>(v, "panel1")));

            // The placeholders are alike, so each event is seen to put a new image in place.
            foreach (Label lbl in new[] { pre, next, again })
            {
                Image img = lbl.Image;
                Ui.Raise(lbl, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.NotSame(img, img = lbl.Image);
                Ui.Raise(lbl, "MouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
                Assert.NotSame(img, img = lbl.Image);
                Ui.Raise(lbl, "MouseLeave", EventArgs.Empty);
                Assert.NotSame(img, lbl.Image);
                Assert.NotNull(lbl.Image);
            }
        }

        [Theory]
        [InlineData("none", null)]
        [InlineData("Empty", "<ArrayOfClauseModel />")]
        public void NoSentences_ShowsTheMessageAndLeavesTheControlBlank(string strColumnID, string strData)
        {
            // The none column has no data file, while Empty has a file holding an empty list; both
            // yield no sentences.
            if (strData != null)
            {
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Sentence" + strColumnID + ".xml"), strData);
            }
            string[] aryMessage = null;
            // Start shows its message modally while the view loads, so this timer must run before
            // Show to read the texts and close it.
            Timer tm = new Timer();
            tm.Interval = 20;
            tm.Tick += delegate
            {
                MessageBoxForm m = Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault();
                if (m != null)
                {
                    aryMessage = Ui.Texts(m);
                    m.Close();
                }
            };
            tm.Start();

            FormDictation v = Show(strColumnID);
            tm.Stop();

            Assert.Contains("亲：没有可听写的句子啊！", aryMessage);
            // With no sentences, Next must change nothing and leave the panel and the box empty.
            Ui.Raise(Ui.Find<Label>(v, "lb_Next"), "Click", EventArgs.Empty);
            Assert.Empty(Ui.Find<Control>(v, "panel1").Controls);
            Assert.Equal("", Ui.Find<RichTextBox>(v, "richTextBox1").Text);
        }
    }
}
