/*
 * Checks that DictSentenceFactory picks the view by F_Context.SizeMode and gives it the requested
 * column, and that the large-screen view judges an answer like the small one.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BaseView;
using DictSentence.dictation;
using Xunit;

namespace DictSentence.Tests
{
    public class FactoryTests : ViewTest
    {
        /// <summary>
        /// Does the shell's part: the factory's view for the size mode, shown in the main window.
        /// </summary>
        V_View Show(int iSizeMode, string strColumnID)
        {
            // Any int is cast, so modes with no enum member, such as 2 and 3, can be tried.
            F_Context.SizeMode = (ESizeMode)iSizeMode;
            return Show(new DictSentenceFactory().CreateView(strColumnID));
        }

        [Fact]
        public void CreateView_GivesTheViewOfTheSizeMode_WithTheColumnsSentences()
        {
            // A one-sentence file for column 7 makes the counter read (1/1), showing that the view
            // read that column's data.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Sentence7.xml"),
                "<ArrayOfClauseModel><ClauseModel><Content>Go.</Content><Voice>Data/Sentence.wav</Voice></ClauseModel></ArrayOfClauseModel>");

            FormDictation v = Assert.IsType<FormDictation>(Show(1, "7"));

            Assert.Equal("7", v.ColumnID);
            Assert.Equal("(1/1)再来一次", Ui.Find<Label>(v, "lb_Again").Text);
            // The views for modes 2 and 3 are only created, not shown; mode 3 has no view and
            // gives null.
            F_Context.SizeMode = (ESizeMode)2;
            Assert.Equal("8", Assert.IsType<BigFormDictation>(new DictSentenceFactory().CreateView("8")).ColumnID);
            F_Context.SizeMode = (ESizeMode)3;
            Assert.Null(new DictSentenceFactory().CreateView("7"));
        }

        [Fact]
        public void LargeScreen_Enter_ColoursEachWordAndShowsTheRate()
        {
            // A null column gives the default data, the same sentence as the small-screen test.
            BigFormDictation v = Assert.IsType<BigFormDictation>(Show(2, null));
            RichTextBox rtb = Ui.Find<RichTextBox>(v, "richTextBox1");

            Ui.Enter(v, "Hello, who are you today?");

            Assert.Equal(new[] { "正确率:80%" }, Ui.Texts(Ui.Find<Control>(v, "panel1")));
            Assert.Equal(" Hello, how who are you today?", rtb.Text);
            rtb.Select(12, 3);
            Assert.True(rtb.SelectionFont.Strikeout);
        }
    }
}
