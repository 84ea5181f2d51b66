/*
 * Runs a sentence dictation exercise inside a dialog. For the chosen sentence it shows a
 * three-step countdown, plays the sentence's audio clip while revealing its words one by one,
 * fades them out, and then asks the user to type the sentence. The single Windows Forms timer
 * field is reused by each phase: every phase stops the previous timer before creating its own, so
 * countdown, word reveal and fade-out run in that order. Pressing Enter scores the typed text
 * against the sentence, colours the text box word by word and shows the accuracy, and a second
 * Enter replays the same sentence. Start must be called first, since it supplies the list that
 * ShowClause and the timer handlers index with _iIdx.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BaseView;
using MultiPlayer;
using DictSentence.Properties;

namespace RemClause
{
    public partial class BigCtrlRemClause : BaseView.V_Dialog
    {
        /// <summary>
        /// Index of the sentence being drilled; -1 until Start shows the first one. The Previous
        /// and Next handlers change it by one before calling ShowClause.
        /// </summary>
        private int _iIdx = -1;
        private string _strResID = "";
        private string _strCataID = "";
        List<ClauseModel> _lstClause;
        /// <summary>
        /// Regex matching one punctuation character or a double quote. Every match is a single
        /// character, so GetWordArray can step past a mark with +1; IsPunctuation also searches
        /// this same text.
        /// </summary>
        private string Pattern = "[.\\?!,:;\\-\\(\\)\\[\\]\']|\"";
        /// <summary>
        /// Shared by the countdown, word-reveal and fade-out phases; Clear and Cmt stop it to abort
        /// whichever phase is running.
        /// </summary>
        private System.Windows.Forms.Timer _tm;
        /// <summary>
        /// Countdown value, starting at 3 and dropping by one per tick.
        /// </summary>
        private int _iSec;
        private LabelExtend _lbl;
        /// <summary>
        /// Index of the next word in _aryWord to reveal.
        /// </summary>
        private int _iWordIdx;
        private string[] _aryWord;
        /// <summary>
        /// Word labels added during the reveal, kept so FadeOut can animate all of them together.
        /// </summary>
        private List<LabelExtend> _lstLbl;
        /// <summary>
        /// Set by the first Enter after a sentence is shown; while true, the next Enter restarts
        /// the sentence instead of scoring again.
        /// </summary>
        private bool _bCommited;
        SimpleAudioPlayer audio = new SimpleAudioPlayer();
        public BigCtrlRemClause()
        {
            InitializeComponent();

        }




        private void BigCtrlRemClause_Load(object sender, EventArgs e)
        {
            richTextBox1.Focus();
        }

        public void Start(string strResID, string strCataID, List<ClauseModel> lstClause)
        {
            // A null list becomes an empty one so the Count checks in ShowClause and Cmt don't
            // throw.
            _lstClause = lstClause ?? new List<ClauseModel>();
            _strCataID = strCataID;
            _strResID = strResID;
            // With no sentences the countdown never starts; Again and Next then find an empty
            // list and only update the buttons.
            if (_lstClause == null || _lstClause.Count == 0)
            {
                BaseView.MessageBoxForm.Show("亲：没有可听写的句子啊！");
                return;
            }
            ShowClause(0);
        }

        private void lb_Again_Click(object sender, EventArgs e)
        {

            // Replays the current sentence from the countdown; the second Enter press also lands
            // here.
            ShowClause(_iIdx);
        }

        private void ShowClause(int iIdx)
        {
            _iIdx = iIdx;
            // Button states are set before the range check. With 5 sentences, index 0 disables
            // Previous and keeps Next, index 4 does the reverse, and any index outside 0..4 only
            // updates the buttons and returns.
            if (iIdx <= 0)
            {
                lb_Pre.Enabled = false;
            }
            else
            {
                lb_Pre.Enabled = true;
            }
            if (iIdx >= _lstClause.Count - 1)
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
            // Clear stops any running phase and empties the panel before the countdown label is
            // added.
            Clear();
            // For the third of 5 sentences the button reads "(3/5)再来一次".
            this.lb_Again.Text = "(" + (_iIdx + 1) + "/" + _lstClause.Count + ")" + "再来一次";
            ReadSec();
        }

        private void Clear()
        {
            // Resetting the flag makes the next Enter score rather than restart.
            _bCommited = false;
            richTextBox1.Text = "";
            _lstLbl = new List<LabelExtend>();
            panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            // Stopping the timer ends the running phase, so a stale tick can't add words or the
            // prompt to the fresh panel.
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
        private void ClearPanel()
        {
            // Disposing a child control also removes it from the panel, so the count shrinks on
            // each pass and the loop ends.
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
            // Only Return acts: the first press scores the typed text, and a second press replays
            // the sentence through lb_Again_Click.
            if (e.KeyCode == Keys.Return)
            {
                if (_bCommited)
                {
                    lb_Again_Click(null, null);
                    return;
                }
                _bCommited = true;
                Cmt();

            }
        }
        private void Cmt()
        {
            // Committing early, during the countdown or the reveal, ends that phase here so its
            // later ticks cannot overwrite the result.
            if (_tm != null && _tm.Enabled)
            {
                _tm.Stop();
            }
            // Keeps Enter harmless when no sentence is loaded, for example after Start found an
            // empty list.
            if (_lstClause != null && _iIdx > -1 && _iIdx < _lstClause.Count)
            {
                ClauseModel cm = _lstClause[_iIdx];
                double dRate = 0;
                // The typed text is read and the box is emptied, because JudgeInput refills the
                // box with the marked-up comparison.
                string strInput = richTextBox1.Text;
                richTextBox1.Text = "";

                JudgeInput(cm.Content, strInput, richTextBox1, ref dRate);
                // The result label replaces whatever the panel held, whether the prompt, the words
                // or the countdown.
                ClearPanel();
                panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
                LabelExtend lbl = new LabelExtend();
                lbl.Width = panel1.Width - 15;
                lbl.Height = panel1.Height - 15;
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.ForeColor = Color.Red;
                lbl.BackColor = Color.Transparent;
                lbl.Font = new Font("宋体", 25, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                // A dRate of 2/3 is shown as "正确率:66.7%"; when JudgeInput leaves dRate at 0 the
                // label shows 0%.
                lbl.Text = "正确率:" + Math.Round(dRate * 100, 1) + "%";
                panel1.Controls.Add(lbl);
            }
        }

        private void lb_Pre_Click(object sender, EventArgs e)
        {

            // ShowClause disables Previous at index 0, so this normally lands on 0 or above; an
            // index out of range only updates the buttons.
            _iIdx -= 1;
            ShowClause(_iIdx);
        }

        private void lb_Next_Click(object sender, EventArgs e)
        {

            // ShowClause disables Next on the last sentence, so this normally stays within the
            // list.
            _iIdx += 1;
            ShowClause(_iIdx);
        }

        /// <summary>
        /// Countdown phase: a large centred label shows 3, then 2, then 1, one step per 300 ms
        /// tick, and ShowText follows after about 900 ms.
        /// </summary>
        private void ReadSec()
        {
            _lbl = new LabelExtend();
            _lbl.Width = panel1.Width - 15;
            _lbl.Height = panel1.Height - 15;
            _lbl.TextAlign = ContentAlignment.MiddleCenter;
            _lbl.ForeColor = Color.White;
            _lbl.BackColor = System.Drawing.Color.Transparent;
            _lbl.Font = new Font("微软雅黑", 150, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            _lbl.OldBackColor = _lbl.BackColor;
            _lbl.OldFont = _lbl.Font;
            panel1.Controls.Add(_lbl);
            if (_tm != null && _tm.Enabled)
            {
                _tm.Stop();
            }

            _iSec = 3;
            _tm = new System.Windows.Forms.Timer();
            _tm.Interval = 300;
            _tm.Tick += new EventHandler(_tmReadSec_Tick);
            _tm.Start();

            _lbl.Text = _iSec.ToString();
            // The first digit is shown and animated at once; the ticks handle the later ones.
            _lbl.StartAnimate(false, true, _tm.Interval);

        }

        private void _tmReadSec_Tick(object sender, EventArgs e)
        {
            // Three ticks take _iSec from 3 to 0: the first two show 2 and 1, and the third ends
            // the countdown.
            _iSec -= 1;
            if (_iSec <= 0)
            {
                _tm.Stop();

                // The countdown label is removed and disposed before the words are added to the
                // same panel.
                panel1.Controls.Remove(_lbl);
                _lbl.Dispose();

                ShowText();
            }
            else
            {
                _lbl.Text = _iSec.ToString();
                _lbl.StartAnimate(false, true, _tm.Interval);
            }
        }

        private void ShowText()
        {
            _lstLbl = new List<LabelExtend>();
            // The larger top padding of 20 leaves room above the rows of word labels.
            panel1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            ClauseModel cm = _lstClause[_iIdx];
            string strClause = cm.Content.Trim();
            // Runs of spaces collapse so the split yields one entry per space-separated token.
            // Punctuation stays attached to its word here, unlike in GetWordArray, which is used
            // for scoring.
            strClause = System.Text.RegularExpressions.Regex.Replace(strClause, @"( )+", " ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            _aryWord = strClause.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            // The player gets the media file, start offset and play length from the model and
            // starts while the words are revealed.
            simpleAudioPlayer1.LoadMediaFile(cm.Voice);
            simpleAudioPlayer1.StartTime = cm.StartTime;
            simpleAudioPlayer1.PlayLenth = cm.PlayLenth;
            simpleAudioPlayer1.PlayAudio();
            if (_tm != null && _tm.Enabled)
            {
                _tm.Stop();
            }

            // A sentence with no words starts no timer, so neither FadeOut nor the spelling prompt
            // follows, and the panel stays empty until the user commits.
            if (_aryWord != null && _aryWord.Length > 0)
            {
                _iWordIdx = 0;
                _tm = new System.Windows.Forms.Timer();
                _tm.Interval = 400;
                _tm.Tick += new EventHandler(_tmShowWord_Tick);
                _tm.Start();
                // Calling the handler directly shows the first word at once. With five words they
                // appear at 0, 400, 800, 1200 and 1600 ms, and the tick at 2000 ms finds none left
                // and hands over to FadeOut.
                _tmShowWord_Tick(null, null);
            }
        }

        private void _tmShowWord_Tick(object sender, EventArgs e)
        {
            // sender is null on the direct call from ShowText; the handler does not use it.
            if (_iWordIdx > -1 && _iWordIdx < _aryWord.Length)
            {
                string strWord = _aryWord[_iWordIdx];
                _iWordIdx++;
                AddWordLable(strWord);
            }
            else
            {
                _tm.Stop();
                FadeOut();
            }
        }

        /// <summary>
        /// Each word becomes an auto-sized label that the flow panel wraps into rows, using a
        /// 10-pixel left margin and a 15-pixel top margin.
        /// </summary>
        private void AddWordLable(string strWord)
        {
            LabelExtend lbl = new LabelExtend();
            lbl.AutoSize = true;
            lbl.MinimumSize = new Size(20, 25);
            lbl.ForeColor = Color.White;
            lbl.BackColor = System.Drawing.ColorTranslator.FromHtml("#DDC665");
            lbl.Font = new Font("微软雅黑", 25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl.OldBackColor = lbl.BackColor;
            lbl.OldFont = lbl.Font;
            lbl.Text = strWord;
            lbl.Margin = new System.Windows.Forms.Padding(10, 15, 0, 0);
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            panel1.Controls.Add(lbl);
            _lstLbl.Add(lbl);
        }

        /// <summary>
        /// Starts the fade animation on every revealed word with the 2000 ms interval; one tick
        /// later _tmFadeOut_Tick replaces the words with the prompt.
        /// </summary>
        private void FadeOut()
        {
            if (_lstLbl != null)
            {
                if (_tm != null && _tm.Enabled)
                {
                    _tm.Stop();
                }

                _tm = new System.Windows.Forms.Timer();
                _tm.Interval = 2000;
                _tm.Tick += new EventHandler(_tmFadeOut_Tick);
                _tm.Start();

                for (int a = 0; a < _lstLbl.Count; a++)
                {
                    _lstLbl[a].StartAnimate(true, false, _tm.Interval);
                }
            }
        }

        private void _tmFadeOut_Tick(object sender, EventArgs e)
        {
            // The timer stops on its first tick, so the prompt is built once per sentence.
            _tm.Stop();
            ClearPanel();
            panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            LabelExtend lbl = new LabelExtend();
            lbl.Width = panel1.Width - 15;
            lbl.Height = panel1.Height - 15;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.ForeColor = Color.White;
            lbl.BackColor = Color.Transparent;
            lbl.Font = new Font("微软雅黑", 25, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl.Text = "请拼写句子吧...";
            panel1.Controls.Add(lbl);
        }


        private string JudgeInput(string strClause, string strInput, RichTextBox rtb, ref double dRate)
        {
            strClause = PreDeal(strClause);
            strInput = PreDeal(strInput);

            string strInputHtml = "";
            string[] aryClause = GetWordArray(strClause);
            string[] aryInput = GetWordArray(strInput);
            // An empty sentence leaves the box empty and dRate at 0.
            if (aryClause == null || aryClause.Length == 0)
            {
                return strInputHtml;
            }

            int iStartSearchIdx = 0;
            int iIdx = 0;

            int iRightCnt = 0;//正确的词量
            int iRealCnt = 0;//句子中真实的单词量（非符号词）
            string strWord = "";
            int iWordLen = 0;
            for (int a = 0; a < aryClause.Length; a++)
            {
                string tWord = aryClause[a];

                //判断是否非单词词（即符号词）
                bool bPunctuation = IsPunctuation(tWord);
                //记录真实词数
                if (!bPunctuation)
                {
                    iRealCnt += 1;
                }
                //从开始查找的位置开始查找对应的单词
                iIdx = GetIdx(tWord, iStartSearchIdx, aryInput);
                if (iIdx > -1)//存在对应的词
                {
                    //记录正确的词数
                    if (!bPunctuation)
                    {
                        iRightCnt += 1;
                    }
                    //将查找到的词之前的词均为错误的词


                    //查找到
                    for (int b = iStartSearchIdx; b < iIdx; b++)
                    {
                        //获取对应的词
                        strWord = aryInput[b];
                        // Skipped input tokens are drawn red; real words also get strikethrough,
                        // while punctuation is only red.
                        bool bInputPunctuation = IsPunctuation(strWord);
                        //非符号词
                        strInputHtml += (bInputPunctuation ? "" : " ") + GetErrHtml(strWord, (!bInputPunctuation));

                        //在输入框中显示
                        ResetRichTextStyle(rtb);
                        // Only the token itself is selected and styled, not its leading space,
                        // because the selection starts at TextLength minus the token length.
                        iWordLen = strWord.Length;
                        strWord = (bInputPunctuation ? "" : " ") + strWord;
                        rtb.AppendText(strWord);
                        rtb.Select(rtb.TextLength - iWordLen, iWordLen);
                        rtb.SelectionColor = Color.Red;
                        if (!bInputPunctuation)
                        {
                            rtb.SelectionFont = new Font(rtb.Font.FontFamily, rtb.Font.Size, FontStyle.Strikeout);
                        }
                    }

                    //正确的词
                    strInputHtml += (bPunctuation ? "" : " ") + GetRightHtml(aryInput[iIdx]);
                    // ResetRichTextStyle moves the caret to the end with the default style, so the
                    // appended text doesn't take on the previous token's colour or strikethrough.
                    ResetRichTextStyle(rtb);
                    strWord = aryInput[iIdx];
                    iWordLen = strWord.Length;
                    strWord = (bPunctuation ? "" : " ") + strWord;
                    rtb.AppendText(strWord);
                    rtb.Select(rtb.TextLength - iWordLen, iWordLen);
                    rtb.SelectionColor = Color.Green;

                    //记录本次查找到的下标，以便下次查找的开始位置
                    iStartSearchIdx = iIdx + 1;
                }
                else
                {
                    //没有找到，显示题目信息
                    strInputHtml += (bPunctuation ? "" : " ") + GetAnswerHtml(tWord);
                    // A sentence token missing from the input is inserted in black on a light
                    // green background, showing the expected word in its place.
                    ResetRichTextStyle(rtb);
                    iWordLen = tWord.Length;
                    tWord = (bPunctuation ? "" : " ") + tWord;
                    rtb.AppendText(tWord);
                    rtb.Select(rtb.TextLength - iWordLen, iWordLen);
                    rtb.SelectionColor = Color.Black;
                    rtb.SelectionBackColor = Color.FromArgb(255, 193, 255, 193);
                }
            }

            //处理剩余的词
            for (int b = iStartSearchIdx; b < aryInput.Length; b++)
            {
                // Input tokens after the last match have no sentence token left to match and are
                // all marked wrong.
                strWord = aryInput[b];
                bool bInputPunctuation = IsPunctuation(strWord);
                strInputHtml += (bInputPunctuation ? "" : " ") + GetErrHtml(strWord, (!bInputPunctuation));

                //在输入框中显示
                ResetRichTextStyle(rtb);
                iWordLen = strWord.Length;
                strWord = (bInputPunctuation ? "" : " ") + strWord;
                rtb.AppendText(strWord);
                rtb.Select(rtb.TextLength - iWordLen, iWordLen);
                rtb.SelectionColor = Color.Red;
                if (!bInputPunctuation)
                {
                    rtb.SelectionFont = new Font(rtb.Font.FontFamily, rtb.Font.Size, FontStyle.Strikeout);
                }
            }
            rtb.SelectionStart = rtb.TextLength;
            // If the sentence holds only punctuation, iRealCnt is 0 and dRate keeps the value
            // passed in.
            if (iRealCnt > 0)
            {
                //判断正确率
                dRate = (iRightCnt * 1.0) / iRealCnt;
            }
            // The HTML string mirrors the styling applied in the box, built through GetErrHtml,
            // GetRightHtml and GetAnswerHtml.
            return strInputHtml;
        }

        private bool IsPunctuation(string strWord)
        {
            bool bResult = false;

            // A token counts as punctuation when it occurs anywhere inside the Pattern text, not
            // when the regex matches it. Single marks such as "," or "?" are found, while words of
            // letters never are, because Pattern holds no letters.
            if (Pattern.IndexOf(strWord, StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                //符号词
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Splits text into space-separated words, with each punctuation mark as its own token.
        /// Example: "Hi, Tom." has marks at 2 and 7 and gives "Hi", ",", "Tom", "."; iStartLoc ends
        /// at 8, past the end, so no remainder is added.
        /// </summary>
        private string[] GetWordArray(string strTxt)
        {
            List<string> lstResult = new List<string>();

            MatchCollection mtCols = System.Text.RegularExpressions.Regex.Matches(strTxt, Pattern);
            int iStartLoc = 0;
            string[] aryTxts = null;
            if (mtCols != null && mtCols.Count > 0)
            {
                for (int a = 0; a < mtCols.Count; a++)
                {
                    Match mt = mtCols[a];
                    int iIdx = mt.Index;
                    string strMark = mt.Value;
                    aryTxts = strTxt.Substring(iStartLoc, iIdx - iStartLoc).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    if (aryTxts != null && aryTxts.Length > 0)
                    {
                        lstResult.AddRange(aryTxts);
                    }
                    lstResult.Add(strMark);

                    // Each mark is one character, so the next slice starts right after it.
                    iStartLoc = iIdx + 1;
                }
            }
            if (iStartLoc <= strTxt.Length - 1)
            {
                aryTxts = strTxt.Substring(iStartLoc, strTxt.Length - iStartLoc).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                if (aryTxts != null && aryTxts.Length > 0)
                {
                    lstResult.AddRange(aryTxts);
                }
            }

            return lstResult.ToArray();
        }

        /// <summary>
        /// Linear search from iStartIdx for the first exact, case-sensitive match, so "hello" does
        /// not match "Hello". Returns -1 when there is no match or the start is past the end.
        /// </summary>
        private int GetIdx(string strTxt, int iStartIdx, string[] strAry)
        {
            int iResult = -1;
            for (int a = iStartIdx; a < strAry.Length; a++)
            {
                if (strAry[a].Equals(strTxt))
                {
                    iResult = a;
                    break;
                }
            }

            return iResult;
        }

        private string PreDeal(string strTxt)
        {
            // Trim removes surrounding whitespace, including line breaks, and runs of spaces
            // become one.
            return System.Text.RegularExpressions.Regex.Replace(strTxt.Trim(), @"( )+", " ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// JudgeInput passes true for words, which adds strikethrough, and false for punctuation.
        /// </summary>
        private string GetErrHtml(string strWord, bool bWithLine)
        {
            string strResult = "";
            if (bWithLine)
            {
                strResult = "<span style=\"color:Red;text-decoration:line-through;size:15px;\">" + strWord + "</span>";
            }
            else
            {
                strResult = "<span style=\"color:Red;size:15px;\">" + strWord + "</span>";
            }
            return strResult;
        }

        private string GetRightHtml(string strWord)
        {
            return "<span style=\"color:Green;size:15px;\">" + strWord + "</span>";
        }

        private string GetAnswerHtml(string strWord)
        {
            return "<span style=\"background-color:rgb(193, 255, 193);size:15px;\">" + strWord + "</span>";
        }

        private void ResetRichTextStyle(RichTextBox rtb)
        {
            // A zero-length selection at the end sets the style used by the next AppendText.
            rtb.Select(rtb.TextLength, 0);
            rtb.SelectionColor = rtb.ForeColor;
            rtb.SelectionBackColor = Color.Transparent;
            rtb.SelectionFont = rtb.Font;
        }

        private void lb_close_Click(object sender, EventArgs e)
        {
            CloseMe();
        }

        /// <summary>
        /// Previous and Next both use these three handlers, showing next2 on press, next3 on hover
        /// and next1 on leave.
        /// </summary>
        private void lb_Pre_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Resources.next2;
        }

        private void lb_Pre_MouseMove(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Resources.next3;
        }

        private void lb_Pre_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Image = Resources.next1;
        }

        /// <summary>
        /// Again follows the same press, hover and leave scheme with reform2, reform3 and reform1.
        /// </summary>
        private void lb_Again_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Resources.reform2;
        }

        private void lb_Again_MouseMove(object sender, MouseEventArgs e)
        {
            ((Label)sender).Image = Resources.reform3;
        }

        private void lb_Again_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).Image = Resources.reform1;
        }
    }

    /// <summary>
    /// One dictation sentence: the text that is revealed and scored, plus the media path, start
    /// offset and play length that ShowText hands to the player.
    /// </summary>
    public class ClauseModel
    {
        private string _Content = "";
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }

        private string _Voice = "";
        public string Voice
        {
            get { return _Voice; }
            set { _Voice = value; }
        }

        private double _StartTime;

        public double StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        private int _PlayLenth;

        public int PlayLenth
        {
            get { return _PlayLenth; }
            set { _PlayLenth = value; }
        }
        /// <summary>
        /// 当前这段对应一个结束点
        /// </summary>
        public List<double> CentList { get; set; }

    }
}
