/*
 * Holds one alarm row's code, label, five group values, row path, per-group related parameter ids,
 * a bit number, a column number and the alarm parameter id.
 */
namespace CalbeNor.Diagnostics
{
    public class AlarmGroup
    {
        #region Public Properties

        // Labels
        public string Code;

        public string LongLabel;

        // Alarm Association
        public bool Group1Value;
        public bool Group2Value;
        public bool Group3Value;
        public bool Group4Value;
        public bool Group5Value;

        // Row Identifier Path
        public string RowPathIdentifier;

        // Relation with ASandGA Parameters Info
        public string Group1RelatedParam;
        public string Group2RelatedParam;
        public string Group3RelatedParam;
        public string Group4RelatedParam;
        public string Group5RelatedParam;
        public string BitNo ;

        public int Columnno;
        public string AlarmParameterId;
        #endregion

        public object[] CreateAlarmRow()
        {
            // Row order: code, label, five group values, row path, alarm parameter id; the related
            // parameters, BitNo and Columnno are left out.
            return new object[]{Code, LongLabel,Group1Value, Group2Value, Group3Value , Group4Value , Group5Value,RowPathIdentifier,
				AlarmParameterId,};
        }
    }
}
