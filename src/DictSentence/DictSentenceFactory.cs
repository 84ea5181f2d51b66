/*
 * Builds the dictation view for a column, choosing the form class by the current screen size mode.
 * A size mode matching neither branch returns null.
 */
using BaseView;
using DictSentence.dictation;

namespace DictSentence
{
    public class DictSentenceFactory : IViewFactory
    {
        public BaseView.V_View CreateView(string columnid)
        {
            BaseView.V_View _v = null;
            if (BaseView.F_Context.SizeMode == BaseView.ESizeMode._1024_600)
            {
                _v = new FormDictation { ColumnID = columnid };
            }
            else if (BaseView.F_Context.SizeMode == (BaseView.ESizeMode)2)
            {
                _v = new BigFormDictation { ColumnID = columnid };
            }
            return _v;
        }
    }
}
