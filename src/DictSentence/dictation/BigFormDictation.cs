/*
 * The large-screen counterpart of FormDictation, 1280×720 with BigCtrlRemClause, reusing
 * FormDictation's DataFile and ReadClauses.
 */
using BaseView;
using RemClause;

namespace DictSentence.dictation
{
    /// <summary>
    /// The dictation view of the large screen, with BigCtrlRemClause.
    /// </summary>
    public class BigFormDictation : V_View
    {
        public string ColumnID { get; set; }

        BigCtrlRemClause bigCtrlRemClause1 = new BigCtrlRemClause();

        public BigFormDictation()
        {
            bigCtrlRemClause1.Location = new System.Drawing.Point(61, 120);
            Controls.Add(bigCtrlRemClause1);
            BackgroundImage = DictSentence.Properties.Resources.BigSentenceDict;
            Size = new System.Drawing.Size(1280, 720);
            // Starting waits for Load, so a ColumnID assigned after construction is the one read.
            Load += delegate { bigCtrlRemClause1.Start(FormDictation.DataFile(ColumnID), ColumnID, FormDictation.ReadClauses(ColumnID)); };
        }
    }
}
