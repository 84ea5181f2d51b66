/*
 * Runs a sentence-dictation dialog. For each clause it counts down, plays the clause's audio
 * segment while showing its words one by one, fades them, and then grades the typed sentence word
 * by word. One timer field is reused for the countdown, word-reveal and fade phases: each phase
 * stops the previous timer before replacing it, and Clear and Cmt stop it so no pending phase runs
 * after a restart or commit. Enter grades the input the first time and replays the clause the
 * second time. LabelExtend supplies the shrink and fade animations used by the countdown and word
 * labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BaseView;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using System.Linq;
using LogLib;
using MultiPlayer;
namespace RemClause
{
    /// <summary>
    /// Start must be called before the navigation buttons or Enter are used, because ShowClause
    /// reads _lstClause, which stays null until then.
    /// </summary>
    public class CtrlRemClause : V_Dialog
    {
        List<ClauseModel> _lstClause;
        /// <summary>
        /// Index of the clause on screen, -1 before the first is shown; Cmt grades only while it
        /// lies within the list.
        /// </summary>
        int _iIdx = -1;
        /// <summary>
        /// Timer of whichever phase is running (countdown, word reveal or fade); each phase
        /// replaces it, and Dispose disposes the last one.
        /// </summary>
        Timer _tm;
        /// <summary>
        /// Countdown value: it starts at 3 and drops by one per tick.
        /// </summary>
        int _iSec;
        LabelExtend _lbl;
        /// <summary>
        /// Index of the next word in _aryWord to reveal.
        /// </summary>
        int _iWordIdx;
        string[] _aryWord = null;
        /// <summary>
        /// Word labels of the current reveal, kept so that FadeOut can animate them all.
        /// </summary>
        List<LabelExtend> _lstLbl = null;
        /// <summary>
        /// Set once Enter has graded the input, so the next Enter replays the clause instead; Clear
        /// resets it.
        /// </summary>
        bool _bCommited = false;

        string _strResID = "";
        string _strCataID = "";
        SimpleAudioPlayer audio = new SimpleAudioPlayer();
        /// <summary>
        /// Regex matching one punctuation character or a double quote; IsPunctuation also searches
        /// this text literally.
        /// </summary>
        string Pattern = "[.\\?!,:;\\-\\(\\)\\[\\]']|\"";


        public CtrlRemClause()
        {
            InitializeComponent();
        }

        private void CtrlRemClause_Load(object sender, EventArgs e)
        {
            richTextBox1.Focus();
        }

        /// <summary>
        /// Stores the list and ids, then shows the first clause. A null or empty list only shows a
        /// message and leaves the index unchanged.
        /// </summary>
        public void Start(string strResID,string strCataID,List<ClauseModel> lstClause)
        {
            _lstClause = lstClause ?? new List<ClauseModel>();
            _strCataID = strCataID;
            _strResID = strResID;
            if (_lstClause == null || _lstClause.Count == 0)
            {
                MessageBoxForm.Show("亲：没有可听写的句子啊！");
                return;
            }
            ShowClause(0);
        }


        private void lb_Again_Click(object sender, EventArgs e)
        {
            ShowClause(_iIdx);
        }

        /// <summary>
        /// Sets the Previous/Next buttons from the index before range-checking it, so an
        /// out-of-range index still updates the buttons but shows nothing. For index 1 of 6 clauses
        /// the replay label starts with "(2/6)".
        /// </summary>
        void ShowClause(int iIdx)
        {
            _iIdx = iIdx;
            if (iIdx <= 0)
            {
                lb_Pre.Enabled = false;
            }
            else
            {
                lb_Pre.Enabled = true;
            }
            if (iIdx >= (_lstClause.Count - 1))
            {
                lb_Next.Enabled = false;
            }
            else
            {
                lb_Next.Enabled = true;
            }
            if (_iIdx > _lstClause.Count - 1 || _iIdx < 0)
            {
                return;
            }
            Clear();
            lb_Again.Text = "(" + (_iIdx + 1).ToString() + "/" + _lstClause.Count + ")再来一次";
            ReadSec();
        }


        /// <summary>
        /// Prepares a fresh attempt. It clears the commit flag and the input, stops any running
        /// phase timer so it cannot fire into the new attempt, and empties the panel.
        /// </summary>
        private void Clear()
        {
            _bCommited = false;
            richTextBox1.Text = "";
            _lstLbl = new List<LabelExtend>();
            panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            if (_tm != null && _tm.Enabled)
            {
                _tm.Stop();
            }
            ClearPanel();
            richTextBox1.Focus();
            richTextBox1.Text = "";

        }

        /// <summary>
        /// Empties the panel and disposes the labels taken off it, so their handles are freed.
        /// </summary>
        void ClearPanel()
        {
            // Disposing a child control removes it from its parent. Index 0 is therefore a
            // different control on each pass, and the loop ends once the panel is empty.
            while (panel1.Controls.Count > 0)
            {
                panel1.Controls[0].Dispose();
            }
        }

        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void richTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Return alternates between grading and replay: the first press grades the typed
            // sentence, and a second press replays the same clause, whose Clear resets the flag.
            if (e.KeyCode == Keys.Return)
            {
                if (_bCommited)
                {
                    lb_Again_Click(null, null);
                }
                else
                {
                    _bCommited = true;
                    Cmt();
                }
            }
        }

        /// <summary>
        /// Stops the reveal or fade timer so that it cannot later replace the score. The box is
        /// cleared before grading because JudgeInput rebuilds it as coloured feedback. The panel
        /// then shows the score; the HTML that JudgeInput returns is not used here.
        /// </summary>
        void Cmt()
        {
            if (_tm != null && _tm.Enabled)
            {
                _tm.Stop();
            }
            if (_lstClause != null && (_iIdx > -1 && _iIdx < _lstClause.Count))
            {
                ClauseModel cm = _lstClause[_iIdx];//当前段落
                double dRate = 0;

                string strInput = richTextBox1.Text;//输入文字

                richTextBox1.Text = "";
                JudgeInput(cm.Content, strInput, richTextBox1, ref dRate);

                ClearPanel();

                panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
                LabelExtend lbl = new LabelExtend();
                lbl.Width = panel1.Width - 15;
                lbl.Height = panel1.Height - 15;
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.ForeColor = Color.Red;
                lbl.BackColor = Color.Transparent;
                lbl.Font = new Font("宋体", 25f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
                // Example: 2 of 3 words right gives dRate 0.6667, shown as 66.7%.
                lbl.Text = "正确率:" + (Math.Round(dRate * 100, 1)) + "%";
                panel1.Controls.Add(lbl);
            }
        }


        /// <summary>
        /// ShowClause disables this button at index 0, and a disabled label raises no Click, so
        /// _iIdx does not drop below 0 here.
        /// </summary>
        private void lb_Pre_Click(object sender, EventArgs e)
        {
            _iIdx--;
            ShowClause(_iIdx);
        }

        private void lb_Next_Click(object sender, EventArgs e)
        {
            _iIdx++;
            ShowClause(_iIdx);
        }

        /// <summary>
        /// Starts the 3-2-1 countdown. A large label shows 3 at once and shrinks over each 300 ms
        /// tick. The tick handler then shows 2 and 1, and on the third tick it removes the label
        /// and calls ShowText, so the sentence starts about 900 ms later.
        /// </summary>
        void ReadSec()
        {
            //创建倒数计时当前时段
            _lbl = new LabelExtend();
            _lbl.Width = panel1.Width - 15;
            _lbl.Height = panel1.Height - 15;
            _lbl.TextAlign = ContentAlignment.MiddleCenter;
            _lbl.ForeColor = Color.White;
            _lbl.BackColor = Color.Transparent;

            _lbl.Font = new Font("微软雅黑", 150f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            // StartAnimate restores these saved values before every animation, so they have to be
            // set before its first call.
            _lbl.OldBackColor = _lbl.BackColor;
            _lbl.OldFont = _lbl.Font;
            panel1.Controls.Add(_lbl);
            if (_tm != null && _tm.Enabled)
            {
                _tm.Stop();
            }
            _iSec = 3;
            _tm = new Timer();
            _tm.Interval = 300;
            _tm.Tick += new EventHandler(_tmReadSec_Tick);
            _tm.Start();

            _lbl.Text = _iSec.ToString();
            _lbl.StartAnimate(false, true, _tm.Interval);
        }

        void _tmReadSec_Tick(object sender, EventArgs e)
        {
            _iSec -= 1;
            if (_iSec <= 0)
            {
                _tm.Stop();
                panel1.Controls.Remove(_lbl);
                _lbl.Dispose();
                ShowText();
                return;
            }
            _lbl.Text = _iSec.ToString();
            _lbl.StartAnimate(false, true, _tm.Interval);
        }

        //显示句子
        void ShowText()
        {
            // Collapses repeated spaces and splits the clause into words, then plays the clause's
            // audio from StartTime for PlayLenth. Words are revealed one per 400 ms tick, and the
            // handler is also called once directly so the first word appears without waiting.
            _lstLbl = new List<LabelExtend>();
            panel1.Padding = new System.Windows.Forms.Padding(10, 50, 10, 10);

            // ShowClause range-checked _iIdx before the countdown began.
            ClauseModel cm = _lstClause[_iIdx];
            string strClause = cm.Content.Trim();
            strClause = System.Text.RegularExpressions.Regex.Replace(strClause, "( )+", " ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            _aryWord = strClause.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            simpleAudioPlayer1.LoadMediaFile(cm.Voice);
            simpleAudioPlayer1.StartTime = cm.StartTime;
            simpleAudioPlayer1.PlayLenth = cm.PlayLenth;
            simpleAudioPlayer1.PlayAudio();

            if (_tm != null && _tm.Enabled)
            {
                _tm.Stop();
            }

            if (_aryWord != null && _aryWord.Length > 0)
            {
                _iWordIdx = 0;
                _tm = new Timer();
                _tm.Interval = 400;
                _tm.Tick += new EventHandler(_tmShowWord_Tick);
                _tm.Start();
                _tmShowWord_Tick(null, null);
            }
        }

        void _tmShowWord_Tick(object sender, EventArgs e)
        {
            // Each tick adds the next word label, and the tick after the last word stops the timer
            // and starts FadeOut. For three words, labels appear at 0, 400 and 800 ms, and the
            // fade begins at 1200 ms.
            if (_iWordIdx > -1 && _iWordIdx < _aryWord.Length)
            {
                string cWord = _aryWord[_iWordIdx];

                _iWordIdx += 1;
                AddWordLable(cWord);
            }
            else
            {
                _tm.Stop();
                FadeOut();
            }
        }

        void AddWordLable(string strWord)
        {
            // Storing OldBackColor and OldFont lets FadeOut's StartAnimate begin from these
            // values, and adding the label to _lstLbl is what makes it fade.
            LabelExtend lbl = new LabelExtend();
            lbl.AutoSize = true;
            lbl.MinimumSize = new Size(20, 25);
            lbl.ForeColor = Color.White;
            lbl.BackColor = ColorTranslator.FromHtml("#DDC665");
            lbl.Font = new Font("微软雅黑", 22f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            lbl.OldBackColor = lbl.BackColor;
            lbl.OldFont = lbl.Font;
            lbl.Text = strWord;
            lbl.Margin = new System.Windows.Forms.Padding(10, 15, 0, 0);
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            panel1.Controls.Add(lbl);
            _lstLbl.Add(lbl);
        }

        void FadeOut()
        {
            // Starts a 2000 ms timer and fades every word label's background over the same span.
            // When the timer fires, _tmFadeOut_Tick replaces the words with the typing prompt.
            if (_lstLbl != null)
            {
                if (_tm != null && _tm.Enabled)
                {
                    _tm.Stop();
                }
                _tm = new Timer();
                _tm.Interval = 2000;
                _tm.Tick += new EventHandler(_tmFadeOut_Tick);
                _tm.Start();
                for (int i = 0; i < _lstLbl.Count; i++)
                {
                    _lstLbl[i].StartAnimate(true, false, _tm.Interval);
                }
            }

        }

        void _tmFadeOut_Tick(object sender, EventArgs e)
        {
            // This timer fires only once. It is stopped first, and then the faded words are
            // replaced by a prompt asking for the sentence.
            _tm.Stop();
            //对文字淡化完成
            ClearPanel();

            panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            LabelExtend lbl = new LabelExtend();
            lbl.Width = panel1.Width - 15;
            lbl.Height = panel1.Height - 15;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.ForeColor = Color.White;
            lbl.BackColor = Color.Transparent;
            lbl.Font = new Font("微软雅黑", 25f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);

            lbl.Text = "请拼写句子吧...";
            panel1.Controls.Add(lbl);


        }

        //句子判断（原句，用户输入句，
        string JudgeInput(string strClause, string strInput, RichTextBox rtb, ref double dRate)
        {
            strClause = PreDeal(strClause);
            strInput = PreDeal(strInput);


            string strAllHtml = "";

            string[] aryClause = GetWordArray(strClause);
            string[] aryInput = GetWordArray(strInput);


            // An empty clause leaves dRate and the box unchanged and returns an empty string.
            if (aryClause == null || aryClause.Length == 0)
            {
                return strAllHtml;
            }
            int iStartIdx = 0;//句子集中当前词条
            int iRightCount = 0;//正确数

            int iTotalCount = 0;//总共词条数
            string strText = "";//临时字符串
            int iWordLen = 0;
            for (int i = 0; i < aryClause.Length; i++)
            {
                string strWord = aryClause[i];
                // Punctuation tokens are matched and displayed like words, but they never count
                // toward the score and are appended without a leading space.
                bool bPunctuation = IsPunctuation(strWord);
                if (!bPunctuation)
                {
                    iTotalCount += 1;
                }
                int iIdx = GetIdx(strWord, iStartIdx, aryInput);
                if (iIdx > -1)
                {
                    if (!bPunctuation)
                    {
                        iRightCount += 1;
                    }
                    // Input tokens between the previous match and this one are extra or wrong
                    // words.
                    for (int j = iStartIdx; j < iIdx; j++)
                    {
                        strText = aryInput[j];
                        bool bInputPunctuation = IsPunctuation(strText);
                        strAllHtml = strAllHtml + (bInputPunctuation ? "" : " ") + GetErrHtml(strText, !bInputPunctuation);
                        // Resetting the style at the end of the text stops the appended token from
                        // taking on the previous token's colour, background or strikeout font.
                        ResetRichTextStyle(rtb);
                        iWordLen = strText.Length;
                        strText = (bInputPunctuation ? "" : " ") + strText;
                        rtb.AppendText(strText);
                        // Selects only the token and not its leading space, so the space stays
                        // uncoloured.
                        rtb.Select(rtb.TextLength - iWordLen, iWordLen);
                        rtb.SelectionColor = Color.Red;

                        if (!bInputPunctuation)
                        {
                            rtb.SelectionFont = new Font(rtb.Font.FontFamily, rtb.Font.Size, FontStyle.Strikeout);
                        }

                    }

                    strAllHtml = strAllHtml + (bPunctuation ? "" : " ") + GetRightHtml(aryInput[iIdx]);
                    ResetRichTextStyle(rtb);
                    strText = aryInput[iIdx];
                    iWordLen = strText.Length;
                    strText = (bPunctuation ? "" : " ") + strText;
                    rtb.AppendText(strText);
                    rtb.Select(rtb.TextLength - iWordLen, iWordLen);
                    rtb.SelectionColor = Color.Green;
                    // Moving past the match means later clause tokens can match only later input
                    // tokens, so word order is kept.
                    iStartIdx = iIdx + 1;
                }
                else
                {
                    strAllHtml = strAllHtml + (bPunctuation ? "" : " ") + GetAnswerHtml(strWord);
                    ResetRichTextStyle(rtb);
                    iWordLen = strWord.Length;
                    strWord = (bPunctuation ? "" : " ") + strWord;
                    rtb.AppendText(strWord);
                    rtb.Select(rtb.TextLength - iWordLen, iWordLen);
                    rtb.SelectionColor = Color.Black;
                    rtb.SelectionBackColor = System.Drawing.Color.FromArgb(255, 193, 255, 193);
                }
            }
            for (int i = iStartIdx; i < aryInput.Length; i++)//用户剩余的词条直接追加
            {
                strText = aryInput[i];
                bool bInputPunctuation = IsPunctuation(strText);
                strAllHtml = strAllHtml + (bInputPunctuation ? "" : " ") + GetErrHtml(strText, !bInputPunctuation);
                ResetRichTextStyle(rtb);
                iWordLen = strText.Length;
                strText = (bInputPunctuation ? "" : " ") + strText;
                rtb.AppendText(strText);
                rtb.Select(rtb.TextLength - iWordLen, iWordLen);
                rtb.SelectionColor = Color.Red;

                if (!bInputPunctuation)
                {
                    rtb.SelectionFont = new Font(rtb.Font.FontFamily, rtb.Font.Size, FontStyle.Strikeout);
                }
            }
            // Puts the caret after the feedback, so further typing is appended at the end.
            rtb.SelectionStart = rtb.TextLength;
            // With no countable words, dRate keeps the caller's value, which Cmt sets to 0.
            if (iTotalCount > 0)
            {
                dRate = (double)iRightCount / iTotalCount;
            }
            return strAllHtml;
        }

        /// <summary>
        /// A token counts when its text occurs in the Pattern string, so single characters such as
        /// "," or "?" qualify. The search ignores case under the current culture.
        /// </summary>
        bool IsPunctuation(string strWord)
        {
            bool bResult = false;
            if (Pattern.IndexOf(strWord, System.StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                bResult = true;
            }
            return bResult;
        }


        /// <summary>
        /// Each Pattern match becomes its own token, and the text between matches is split on
        /// spaces. Every match is one character, which is why the next segment starts at m.Index +
        /// 1. Example: "Hi, Tom." gives Hi, ",", Tom, ".".
        /// </summary>
        string[] GetWordArray(string strTxt)
        {
            List<string> lstResult = new List<string>();

            System.Text.RegularExpressions.MatchCollection matches = Regex.Matches(strTxt, Pattern);
            int iStart = 0;
            string[] ary = null;
            if (matches != null && matches.Count > 0)
            {
                for (int i = 0; i < matches.Count; i++)
                {
                    Match m = matches[i];
                    int iIdx = m.Index;
                    string strWord = m.Value;
                    ary = strTxt.Substring(iStart, iIdx - iStart).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    if (ary != null && ary.Length > 0)
                    {
                        lstResult.AddRange(ary);
                    }
                    lstResult.Add(strWord);
                    iStart = iIdx + 1;
                }
            }

            // Adds any text after the last match. When the text ends with a match, iStart equals
            // the length and nothing is added.
            if (iStart <= strTxt.Length - 1)
            {
                ary = strTxt.Substring(iStart, strTxt.Length - iStart).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                if (ary != null && ary.Length > 0)
                {
                    lstResult.AddRange(ary);
                }
            }

            return lstResult.ToArray();
        }


        /// <summary>
        /// Linear search from iStartIdx using ordinal, case-sensitive equality. It returns -1 when
        /// no equal token exists at or after that index, including when iStartIdx is already past
        /// the end.
        /// </summary>
        int GetIdx(string strTxt, int iStartIdx, string[] strAry)
        {
            int iResult = -1;
            for (int i = iStartIdx; i < strAry.Length; i++)
            {
                if (strAry[i].Equals(strTxt))
                {
                    iResult = i;
                    break;
                }
            }
            return iResult;
        }

        string PreDeal(string strTxt)
        {
            // Trims outer whitespace, line breaks included, and collapses runs of spaces into one.
            // Example: "  a   b " becomes "a b".
            return System.Text.RegularExpressions.Regex.Replace(strTxt.Trim(), "( )+", " ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// HTML counterpart of the red rich-text style: wrong words get a strike-through and wrong
        /// punctuation does not.
        /// </summary>
        string GetErrHtml(string strWord, bool bWithLine)
        {
            string str = "";
            if (bWithLine)
            {
                str = "<span style=\"" + "color:Red;text-decoration:line-through;size:15px;" + "\">" + strWord + "</span>";
            }
            else
            {
                str = "<span style=\"" + "color:Red;size:15px;" + "\">" + strWord + "</span>";
            }
            return str;
        }

        string GetRightHtml(string strWord)
        {
            return "<span style=\"" + "color:Green;size:15px;" + "\">" + strWord + "</span>";
        }

        /// <summary>
        /// Uses the same light green background that the rich text gives to missing answer words.
        /// </summary>
        string GetAnswerHtml(string strWord)
        {
            return "<span style=\"" + "background-color:rgb(193, 255, 193);size:15px;" + "\">" + strWord + "</span>";
        }

        void ResetRichTextStyle(RichTextBox rtb)
        {
            // Collapses the selection at the end of the text, so these settings apply to the next
            // AppendText.
            rtb.Select(rtb.TextLength, 0);
            rtb.SelectionColor = rtb.ForeColor;
            rtb.SelectionBackColor = System.Drawing.Color.Transparent;
            rtb.SelectionFont = rtb.Font;
        }

        private void lb_close_Click(object sender, EventArgs e)
        {
            CloseMe();
        }

        /// <summary>
        /// These three handlers swap the pressed, hover and normal images, and lb_Next is wired to
        /// them as well.
        /// </summary>
        private void lb_Pre_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = DictSentence.Properties.Resources.next2;
        }

        private void lb_Pre_MouseMove(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = DictSentence.Properties.Resources.next3;
        }

        private void lb_Pre_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Image = DictSentence.Properties.Resources.next1;
        }

        private void lb_Again_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = DictSentence.Properties.Resources.reform2;
        }

        private void lb_Again_MouseMove(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = DictSentence.Properties.Resources.reform3;
        }

        private void lb_Again_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Image = DictSentence.Properties.Resources.reform1;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // _tm holds only the current phase's timer, so that is the one disposed here.
            if (disposing && _tm != null)
            {
                _tm.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlRemClause));
            this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.simpleAudioPlayer1 = new MultiPlayer.SimpleAudioPlayer();
            this.lb_Pre = new System.Windows.Forms.Label();
            this.lb_Again = new System.Windows.Forms.Label();
            this.lb_Next = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // panel1
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(0, 160);
            this.panel1.BackColor = System.Drawing.Color.FromArgb(104, 154, 127);
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(28, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(885, 160);
            this.panel1.TabIndex = 0;
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(162, 162, 162);
            this.label1.Location = new System.Drawing.Point(25, 341);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(266, 19);
            this.label1.TabIndex = 8;
            this.label1.Text = "*敲击回车，提交拼写,再次敲击回车重新开始";
            // richTextBox1
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.Location = new System.Drawing.Point(36, 234);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(872, 83);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
            this.richTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyUp);
            // simpleAudioPlayer1
            this.simpleAudioPlayer1.BackColor = System.Drawing.Color.White;
            this.simpleAudioPlayer1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("simpleAudioPlayer1.BackgroundImage")));
            this.simpleAudioPlayer1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.simpleAudioPlayer1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.simpleAudioPlayer1.ForeColor = System.Drawing.Color.Transparent;
            this.simpleAudioPlayer1.IsCirclePlay = false;
            this.simpleAudioPlayer1.Location = new System.Drawing.Point(20, 1);
            this.simpleAudioPlayer1.MediaFile = "c:\\635\\pb.avi";
            this.simpleAudioPlayer1.Name = "simpleAudioPlayer1";
            this.simpleAudioPlayer1.PlayLenth = 0;
            this.simpleAudioPlayer1.Size = new System.Drawing.Size(29, 30);
            this.simpleAudioPlayer1.StartTime = 0D;
            this.simpleAudioPlayer1.TabIndex = 7;
            this.simpleAudioPlayer1.Type = "waiting";
            // lb_Pre
            this.lb_Pre.BackColor = System.Drawing.Color.Gainsboro;
            this.lb_Pre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Pre.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Pre.ForeColor = System.Drawing.Color.White;
            this.lb_Pre.Image = DictSentence.Properties.Resources.next1;
            this.lb_Pre.Location = new System.Drawing.Point(230, 381);
            this.lb_Pre.Name = "lb_Pre";
            this.lb_Pre.Size = new System.Drawing.Size(127, 38);
            this.lb_Pre.TabIndex = 20;
            this.lb_Pre.Tag = "3";
            this.lb_Pre.Text = "上一个";
            this.lb_Pre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Pre.Click += new System.EventHandler(this.lb_Pre_Click);
            this.lb_Pre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_Pre_MouseDown);
            this.lb_Pre.MouseLeave += new System.EventHandler(this.lb_Pre_MouseLeave);
            this.lb_Pre.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_Pre_MouseMove);
            // lb_Again
            this.lb_Again.BackColor = System.Drawing.Color.Gainsboro;
            this.lb_Again.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Again.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Again.ForeColor = System.Drawing.Color.White;
            this.lb_Again.Image = DictSentence.Properties.Resources.reform1;
            this.lb_Again.Location = new System.Drawing.Point(364, 365);
            this.lb_Again.Name = "lb_Again";
            this.lb_Again.Size = new System.Drawing.Size(209, 52);
            this.lb_Again.TabIndex = 21;
            this.lb_Again.Tag = "3";
            this.lb_Again.Text = "(5/6)再来一次";
            this.lb_Again.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Again.Click += new System.EventHandler(this.lb_Again_Click);
            this.lb_Again.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_Again_MouseDown);
            this.lb_Again.MouseLeave += new System.EventHandler(this.lb_Again_MouseLeave);
            this.lb_Again.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_Again_MouseMove);
            // lb_Next
            this.lb_Next.BackColor = System.Drawing.Color.Gainsboro;
            this.lb_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Next.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Next.ForeColor = System.Drawing.Color.White;
            this.lb_Next.Image = DictSentence.Properties.Resources.next1;
            this.lb_Next.Location = new System.Drawing.Point(584, 380);
            this.lb_Next.Name = "lb_Next";
            this.lb_Next.Size = new System.Drawing.Size(127, 38);
            this.lb_Next.TabIndex = 22;
            this.lb_Next.Tag = "3";
            this.lb_Next.Text = "下一个";
            this.lb_Next.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Next.Click += new System.EventHandler(this.lb_Next_Click);
            this.lb_Next.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_Pre_MouseDown);
            this.lb_Next.MouseLeave += new System.EventHandler(this.lb_Pre_MouseLeave);
            this.lb_Next.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_Pre_MouseMove);
            // CtrlRemClause
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = DictSentence.Properties.Resources.Alljuzibg;
            this.Controls.Add(this.lb_Next);
            this.Controls.Add(this.lb_Again);
            this.Controls.Add(this.lb_Pre);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.simpleAudioPlayer1);
            this.Controls.Add(this.panel1);
            this.Name = "CtrlRemClause";
            this.Size = new System.Drawing.Size(942, 440);
            this.Load += new System.EventHandler(this.CtrlRemClause_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private MultiPlayer.SimpleAudioPlayer simpleAudioPlayer1;
        private System.Windows.Forms.Label lb_Pre;
        private System.Windows.Forms.Label lb_Again;
        private System.Windows.Forms.Label lb_Next;

    }

    /// <summary>
    /// Label that can shrink its font and fade its background over a given time. StartAnimate
    /// begins every run from OldFont and OldBackColor, so callers set these first.
    /// </summary>
    public class LabelExtend : Label
    {
        public Color OldBackColor;
        public Font OldFont;
        private Timer _tm;
        private int _iTotalMSec;
        /// <summary>
        /// Start of the current animation; ticks stop the timer once the requested total time has
        /// passed.
        /// </summary>
        private DateTime? dtStart;
        private bool _bFadeOut;
        private bool _bZoom;


        public object Tag1 { get; set; }
        public object Tag2 { get; set; }
        public object Tag3 { get; set; }
        public object Tag4 { get; set; }

        /// <summary>
        /// Font shrink and floor per tick, followed by alpha drop and floor per tick.
        /// </summary>
        private float _fFontSizeStep = 10;
        private float _fMinFontSize = 15;
        private int _iAlpStep = 10;
        private int _iMinAlp = 50;

        public LabelExtend()
            : base()
        {

        }

        /// <summary>
        /// Restores the saved font and colour, then chooses a tick interval that fits the steps
        /// into iTotalMSec. Zoom from 150 pt to the 15 pt floor in 10 pt steps is 13.5 steps, so
        /// 300 ms gives a 23 ms tick. When both flags are set, the zoom rate decides the interval.
        /// </summary>
        public void StartAnimate(bool bFadeOut, bool bZoom, int iTotalMSec)
        {
            this.Font = OldFont;
            this.BackColor = OldBackColor;
            _bFadeOut = bFadeOut;
            _bZoom = bZoom;
            _iTotalMSec = iTotalMSec;
            if (_tm != null && _tm.Enabled)
            {
                _tm.Stop();
            }
            int iStepMSec = 0;
            if (bZoom)
            {
                iStepMSec = (int)Math.Ceiling(iTotalMSec / ((this.OldFont.Size - this._fMinFontSize) / this._fFontSizeStep));
            }
            else if (bFadeOut)
            {
                // The denominator uses integer division, so alpha 255 gives (255 - 50) / 10 = 20
                // steps, and 2000 ms then gives a 100 ms tick.
                iStepMSec = (int)Math.Ceiling((double)iTotalMSec / ((OldBackColor.A - _iMinAlp) / _iAlpStep));
            }
            else
            {
                // With neither effect the timer still runs, ticking about 50 times before it
                // stops.
                iStepMSec = iTotalMSec / 50;
            }
            _tm = new Timer();
            _tm.Interval = iStepMSec;
            _tm.Tick += new EventHandler(_tm_Tick);
            _tm.Start();
            dtStart = DateTime.Now;

        }


        private void _tm_Tick(object sender, EventArgs e)
        {
            // Each enabled effect lowers alpha or font size by one step per tick but never to or
            // below its floor, so it holds at the last value above it. The timer stops once the
            // total time has passed, even if a floor was not reached.
            if (_bFadeOut)
            {
                int iAlp = this.BackColor.A - _iAlpStep;
                if (iAlp > _iMinAlp)
                {
                    this.BackColor = Color.FromArgb(iAlp, this.BackColor.R, this.BackColor.G, this.BackColor.B);
                }
            }
            if (_bZoom)
            {
                float ftSize = this.Font.Size - _fFontSizeStep;
                if (ftSize > _fMinFontSize)
                {
                    Font ftOld = this.Font;
                    this.Font = new Font(this.Font.FontFamily, ftSize, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                    // OldFont is kept because StartAnimate reuses it; only fonts created by
                    // earlier ticks are disposed.
                    if (ftOld != OldFont)
                    {
                        ftOld.Dispose();
                    }
                }

            }
            if (dtStart != null)
            {
                if (DateTime.Now.Subtract(dtStart.Value).TotalMilliseconds >= _iTotalMSec)
                {
                    _tm.Stop();
                }
            }
        }
    }
}
