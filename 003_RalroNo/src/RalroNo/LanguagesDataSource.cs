/*
 * Maps between a language enum, the integer indexes 1 to 3, and the codes "en", "es" and "pt",
 * with the System value standing for anything unmatched. GetIndex and GetEnum share that
 * numbering, so GetEnum(GetIndex("es")) gives Spanish, and DataSource lists its entries in the
 * same positions, with System at 0.
 */
using System.Collections.Generic;
using RalroNo.Properties;

namespace RalroNo
{
    public static class LanguagesDataSource
    {
        #region ClassMethods

        public static LanguageEnum GetEnum(int index)
        {
            switch (index)
            {
                case 1: return LanguageEnum.English;
                case 2: return LanguageEnum.Spanish;
                case 3: return LanguageEnum.Portuguese;
            }

            return LanguageEnum.System;
        }

        /// <summary>
        /// Returns the enum's underlying integer, which need not equal the 1 to 3 numbering used by
        /// GetIndex and GetEnum.
        /// </summary>
        public static int GetValue(LanguageEnum value)
        {
            return (int)value;
        }

        public static string GetCode(LanguageEnum value)
        {
            switch (value)
            {
                case LanguageEnum.English: return "en";
                case LanguageEnum.Spanish: return "es";
                case LanguageEnum.Portuguese: return "pt";
            }

            return string.Empty;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "EN", "en-US" and null all give 0.
        /// </summary>
        public static int GetIndex(string language)
        {
            switch (language)
            {
                case "en": return 1;
                case "es": return 2;
                case "pt": return 3;
            }

            return 0;
        }
        #endregion

        #region DataSource

        public static List<LanguageDataSource> DataSource = new List<LanguageDataSource>
        {
            new LanguageDataSource(Resources.LanguageSystem, string.Empty, LanguageEnum.System),
            new LanguageDataSource(Resources.LanguageEnglish, "en", LanguageEnum.English),
            new LanguageDataSource(Resources.LanguageSpanish, "es", LanguageEnum.Spanish),
            new LanguageDataSource(Resources.LanguagePortuguese, "pt", LanguageEnum.Portuguese)
        };
        #endregion
    }
}
