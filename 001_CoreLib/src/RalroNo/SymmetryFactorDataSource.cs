/*
 * Maps a four-level symmetry setting among three forms: an entry (resource text plus enum) in a
 * list, a numeric factor, and a position in that list. GetValue turns a level into its factor,
 * while GetEnum and GetIndex turn a factor back into a level or a list position.
 */
using System.Collections.Generic;

namespace RalroNo
{
    public static class SymmetryFactorDataSource
    {
        /// <summary>
        /// These indices mirror the order of the entries in DataSource, with Off first and High
        /// last.
        /// </summary>
        private static int IDX_OFF = 0;
        private static int IDX_LOW = 1;
        private static int IDX_MID = 2;
        private static int IDX_HIGH = 3;

        public static List<DataSource<SymmetryFactorEnum>> DataSource =
            new List<DataSource<SymmetryFactorEnum>>(
                new DataSource<SymmetryFactorEnum>[]
                {
                    new DataSource<SymmetryFactorEnum>(
                            Properties.Resources.SymmetryFactorOff,
                        SymmetryFactorEnum.Off),
                    new DataSource<SymmetryFactorEnum>(
                            Properties.Resources.SymmetryFactorLow,
                        SymmetryFactorEnum.Low),
                    new DataSource<SymmetryFactorEnum>(
                            Properties.Resources.SymmetryFactorMid,
                        SymmetryFactorEnum.Mid),
                    new DataSource<SymmetryFactorEnum>(
                            Properties.Resources.SymmetryFactorHigh,
                        SymmetryFactorEnum.High)
                });

        /// <summary>
        /// Higher levels give smaller factors: High is 0.4, Mid 0.6 and Low 0.8, while Off and any
        /// other value give 1.0.
        /// </summary>
        public static double GetValue(SymmetryFactorEnum value)
        {
            switch (value)
            {
                case SymmetryFactorEnum.High:
                    return 0.4;
                case SymmetryFactorEnum.Mid:
                    return 0.6;
                case SymmetryFactorEnum.Low:
                    return 0.8;
                default:
                    return 1.0;
            }
        }

        /// <summary>
        /// Inverse of GetValue. Only values exactly equal to 0.4, 0.6 or 0.8 match, so any other
        /// factor, 1.0 included, yields Off.
        /// </summary>
        public static SymmetryFactorEnum GetEnum(double value)
        {
            if(value == 0.4)
            {
                return SymmetryFactorEnum.High;
            }
            else if (value == 0.6)
            {
                return SymmetryFactorEnum.Mid;
            }
            else if (value == 0.8)
            {
                return SymmetryFactorEnum.Low;
            }
            else
            {
                return SymmetryFactorEnum.Off;
            }
        }

        /// <summary>
        /// Matches the same way as GetEnum but returns a list position; for example, 0.6 gives 2,
        /// the Mid entry in DataSource.
        /// </summary>
        public static int GetIndex(double value)
        {
            if (value == 0.4)
            {
                return IDX_HIGH;
            }
            else if (value == 0.6)
            {
                return IDX_MID;
            }
            else if (value == 0.8)
            {
                return IDX_LOW;
            }
            else
            {
                return IDX_OFF;
            }
        }
    }

}
