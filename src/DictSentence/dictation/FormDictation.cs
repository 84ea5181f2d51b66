using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using BaseView;
using RemClause;

namespace DictSentence.dictation
{
    /// <summary>
    /// The dictation view: it starts CtrlRemClause with the sentences of its column.
    /// </summary>
    public class FormDictation : V_View
    {
        public string ColumnID { get; set; }

        CtrlRemClause ctrlRemClause1 = new CtrlRemClause();

        public FormDictation()
        {
            ctrlRemClause1.Location = new System.Drawing.Point(41, 80);
            Controls.Add(ctrlRemClause1);
            BackgroundImage = DictSentence.Properties.Resources.SentenceDict;
            Size = new System.Drawing.Size(1024, 600);
            Load += delegate { ctrlRemClause1.Start(DataFile(ColumnID), ColumnID, ReadClauses(ColumnID)); };
        }

        /// <summary>
        /// A column's sentences lie in Data/Sentence&lt;ColumnID&gt;.xml beside the program.
        /// </summary>
        internal static string DataFile(string strColumnID)
        {
            return "Sentence" + strColumnID + ".xml";
        }

        /// <summary>
        /// The column's sentences; none where it has no data file, so that Start shows its message
        /// and Pre and Next stay harmless.
        /// </summary>
        internal static List<ClauseModel> ReadClauses(string strColumnID)
        {
            string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", DataFile(strColumnID));
            if (!File.Exists(strFile))
            {
                return new List<ClauseModel>();
            }
            using (FileStream fs = File.OpenRead(strFile))
            {
                return (List<ClauseModel>)new XmlSerializer(typeof(List<ClauseModel>)).Deserialize(fs);
            }
        }
    }
}
