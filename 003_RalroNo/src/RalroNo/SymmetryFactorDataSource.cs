/*
 * Converts between symmetry factor levels, their numeric factors and their positions in a
 * selection list. GetValue gives 0.8 for Low, 0.6 for Mid, 0.4 for High, and 1 for Off or any
 * other value, so a higher level means a smaller factor. GetEnum and GetIndex invert this by exact
 * double comparison, so only those exact values match and anything else, 1 included, maps to Off.
 * The IDX fields mirror the order of DataSource, so GetIndex(0.6) returns 2, the position of the
 * Mid entry.
 */
using System.Collections.Generic;
using RalroNo.Properties;

namespace RalroNo
{
    public static class SymmetryFactorDataSource
    {
        #region Indexes

        private static int IDX_OFF = 0;
        private static int IDX_LOW = 1;
        private static int IDX_MID = 2;
        private static int IDX_HIGH = 3;

        #endregion

        #region Values

        public static double GetValue(SymmetryFactorEnum value)
        {
            switch (value)
            {
                case SymmetryFactorEnum.High: return 0.4;
                case SymmetryFactorEnum.Mid: return 0.6;
                case SymmetryFactorEnum.Low: return 0.8;
            }

            return 1;
        }

        public static SymmetryFactorEnum GetEnum(double value)
        {
            if (value == 0.4)
                return SymmetryFactorEnum.High;

            if (value == 0.6)
                return SymmetryFactorEnum.Mid;

            if (value == 0.8)
                return SymmetryFactorEnum.Low;

            return SymmetryFactorEnum.Off;
        }

        public static int GetIndex(double value)
        {
            if (value == 0.4)
                return IDX_HIGH;

            if (value == 0.6)
                return IDX_MID;

            if (value == 0.8)
                return IDX_LOW;

            return IDX_OFF;
        }
        #endregion 

        #region DataSource

        public static List<DataSource<SymmetryFactorEnum>> DataSource = new List<DataSource<SymmetryFactorEnum>>
        {
            new DataSource<SymmetryFactorEnum>(Resources.SymmetryFactorOff, SymmetryFactorEnum.Off),
            new DataSource<SymmetryFactorEnum>(Resources.SymmetryFactorLow, SymmetryFactorEnum.Low),
            new DataSource<SymmetryFactorEnum>(Resources.SymmetryFactorMid, SymmetryFactorEnum.Mid),
            new DataSource<SymmetryFactorEnum>(Resources.SymmetryFactorHigh, SymmetryFactorEnum.High)
        };
        #endregion
    }
}
