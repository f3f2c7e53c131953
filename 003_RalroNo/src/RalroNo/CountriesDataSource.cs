/*
 * Resolves countries from a fixed static list whose entries each hold a localized name, an
 * uppercase two-letter code and a numeric ID. Lookups go either by code or by ID. When given no
 * key (an empty code or ID 0), both GetDataSource overloads fall back to the region part of the
 * machine's installed UI culture. If that culture name has no usable region, they return a
 * placeholder with an empty name, an empty code and ID 0. The accessor helpers accept null entries
 * and return null or 0, so the result of a failed lookup can be passed straight to them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RalroNo.Properties;
using System.Globalization;

namespace RalroNo
{
    /// <summary>
    /// Static helpers with no instance state; every lookup scans DataSource from the start, so list
    /// order decides which entry wins when several match.
    /// </summary>
    public static class CountriesDataSource
    {
        #region ClassMethods

        /// <summary>
        /// Finds a country by its two-letter code. Only the input is uppercased; stored codes are
        /// compared as they are, so matching ignores case only because every code in the initial
        /// list is already uppercase. For example, "de" becomes "DE" and returns the entry with ID
        /// 4. An unknown non-empty code yields null, not the placeholder.
        /// </summary>
        public static CountryDataSource GetDataSource(string code)
        {
            // Null and empty codes both skip the direct lookup and take the culture fallback
            // below; only a non-empty code is matched directly.
            if (!string.IsNullOrEmpty(code))
                return DataSource.FirstOrDefault(r => r.Code == code.ToUpperInvariant());

            // InstalledUICulture is the UI culture of the operating system installation, not the
            // thread's current UI culture, so changing CurrentUICulture at run time does not
            // affect this fallback.
            string cultureName = CultureInfo.InstalledUICulture.Name;
            // Only a five-character name of the form language-REGION is used: for "en-US",
            // Substring(3) gives "US", which matches the entry with ID 75. Names of any other
            // length, such as "fr" or "zh-Hans-CN", go on to the placeholder. A five-character
            // name whose region is not listed returns null instead.
            if (cultureName.Length == 5)
                return DataSource.FirstOrDefault(r => r.Code == cultureName.Substring(3).ToUpper());

            // Placeholder for a culture without a readable region. It is a fresh instance that is
            // not in DataSource, and its ID 0 equals what GetCountryID reports for a null entry.
            return new CountryDataSource(string.Empty, string.Empty, 0);
        }

        /// <summary>
        /// Finds a country by its numeric ID. IDs are neither contiguous nor in list order (DE has
        /// 4 yet stands between GE and GH), so an ID cannot be used as a position in DataSource.
        /// </summary>
        public static CountryDataSource GetDataSource(int id)
        {
            // ID 0 belongs to no listed entry and is instead resolved from the installed culture,
            // just like the empty-code case of the string overload. As a result, the 0 that
            // GetCountryID returns for a null entry or the placeholder leads back to a
            // culture-based country here.
            if (id == 0)
            {
                // Same culture parsing as in the string overload; the two copies must be changed
                // together to keep both overloads giving the same default.
                string cultureName = CultureInfo.InstalledUICulture.Name;
                if (cultureName.Length == 5)
                    return DataSource.FirstOrDefault(r => r.Code == cultureName.Substring(3).ToUpper());
                // Placeholder with an empty name and code, returned when the culture name is not
                // five characters long.
                return new CountryDataSource(string.Empty, string.Empty, 0);
            }

            // Any other ID, negative values included, returns the first entry with that ID, or
            // null when no entry has it.
            return DataSource.FirstOrDefault(r => r.CountryID == id);
        }

        /// <summary>
        /// Returns the name for a code, matching as GetDataSource does. Unlike that method it has
        /// no culture fallback, so null input, empty input or an unknown code all yield null.
        /// </summary>
        public static string GetName(string code)
        {
            if (!string.IsNullOrEmpty(code))
                return DataSource.FirstOrDefault(r => r.Code == code.ToUpperInvariant())?.Name;

            return null;
        }

        /// <summary>
        /// A null entry, such as the result of a failed lookup, gives null here instead of
        /// throwing.
        /// </summary>
        public static string GetName(CountryDataSource dataSource)
        {
            return dataSource?.Name;
        }

        /// <summary>
        /// Returns the code, or null for a null entry; the placeholder from GetDataSource gives an
        /// empty string rather than null.
        /// </summary>
        public static string GetCode(CountryDataSource dataSource)
        {
            return dataSource?.Code;
        }

        /// <summary>
        /// Returns the ID and maps a null entry to 0, so a failed lookup and the placeholder report
        /// the same value, which GetDataSource(int) treats as the culture default.
        /// </summary>
        public static int GetCountryID(CountryDataSource dataSource)
        {
            return dataSource?.CountryID ?? 0;
        }

        #endregion

        #region Countries

        /// <summary>
        /// Public, mutable static list built once, when the class is first used. Names are read
        /// from the resource properties at that moment, so they stay in whatever culture the
        /// resources resolved to then; a later change of UI culture does not update them. Entries
        /// follow neither code nor ID order, and because every lookup uses FirstOrDefault, a
        /// duplicated code or ID would resolve to the earlier entry.
        /// </summary>
        public static List<CountryDataSource> DataSource = new List<CountryDataSource>
        {
            new CountryDataSource(Resources.CountryAF, "AF", 1),
            new CountryDataSource(Resources.CountryAX, "AX", 2),
            new CountryDataSource(Resources.CountryAL, "AL", 3),
            new CountryDataSource(Resources.CountryDZ, "DZ", 12),
            new CountryDataSource(Resources.CountryAS, "AS", 188),
            new CountryDataSource(Resources.CountryAD, "AD", 5),
            new CountryDataSource(Resources.CountryAO, "AO", 6),
            new CountryDataSource(Resources.CountryAI, "AI", 7),
            new CountryDataSource(Resources.CountryAQ, "AQ", 8),
            new CountryDataSource(Resources.CountryAG, "AG", 9),
            new CountryDataSource(Resources.CountryAR, "AR", 13),
            new CountryDataSource(Resources.CountryAM, "AM", 14),
            new CountryDataSource(Resources.CountryAW, "AW", 15),
            new CountryDataSource(Resources.CountryAU, "AU", 16),
            new CountryDataSource(Resources.CountryAT, "AT", 17),
            new CountryDataSource(Resources.CountryAZ, "AZ", 18),
            new CountryDataSource(Resources.CountryBS, "BS", 19),
            new CountryDataSource(Resources.CountryBH, "BH", 20),
            new CountryDataSource(Resources.CountryBD, "BD", 21),
            new CountryDataSource(Resources.CountryBB, "BB", 22),
            new CountryDataSource(Resources.CountryBY, "BY", 23),
            new CountryDataSource(Resources.CountryBE, "BE", 24),
            new CountryDataSource(Resources.CountryBZ, "BZ", 25),
            new CountryDataSource(Resources.CountryBJ, "BJ", 26),
            new CountryDataSource(Resources.CountryBM, "BM", 27),
            new CountryDataSource(Resources.CountryBT, "BT", 28),
            new CountryDataSource(Resources.CountryBO, "BO", 29),
            new CountryDataSource(Resources.CountryBQ, "BQ", 241),
            new CountryDataSource(Resources.CountryBA, "BA", 30),
            new CountryDataSource(Resources.CountryBW, "BW", 31),
            new CountryDataSource(Resources.CountryBV, "BV", 32),
            new CountryDataSource(Resources.CountryBR, "BR", 33),
            new CountryDataSource(Resources.CountryIO, "IO", 215),
            new CountryDataSource(Resources.CountryBN, "BN", 34),
            new CountryDataSource(Resources.CountryBG, "BG", 35),
            new CountryDataSource(Resources.CountryBF, "BF", 36),
            new CountryDataSource(Resources.CountryBI, "BI", 37),
            new CountryDataSource(Resources.CountryKH, "KH", 40),
            new CountryDataSource(Resources.CountryCM, "CM", 41),
            new CountryDataSource(Resources.CountryCA, "CA", 42),
            new CountryDataSource(Resources.CountryCV, "CV", 38),
            new CountryDataSource(Resources.CountryKY, "KY", 39),
            new CountryDataSource(Resources.CountryCF, "CF", 43),
            new CountryDataSource(Resources.CountryTD, "TD", 44),
            new CountryDataSource(Resources.CountryCL, "CL", 46),
            new CountryDataSource(Resources.CountryCN, "CN", 47),
            new CountryDataSource(Resources.CountryCX, "CX", 49),
            new CountryDataSource(Resources.CountryCC, "CC", 51),
            new CountryDataSource(Resources.CountryCO, "CO", 52),
            new CountryDataSource(Resources.CountryKM, "KM", 53),
            new CountryDataSource(Resources.CountryCG, "CG", 55),
            new CountryDataSource(Resources.CountryCD, "CD", 54),
            new CountryDataSource(Resources.CountryCK, "CK", 56),
            new CountryDataSource(Resources.CountryCR, "CR", 60),
            new CountryDataSource(Resources.CountryCI, "CI", 59),
            new CountryDataSource(Resources.CountryHR, "HR", 61),
            new CountryDataSource(Resources.CountryCU, "CU", 62),
            new CountryDataSource(Resources.CountryCW, "CW", 242),
            new CountryDataSource(Resources.CountryCY, "CY", 48),
            new CountryDataSource(Resources.CountryCZ, "CZ", 45),
            new CountryDataSource(Resources.CountryDK, "DK", 63),
            new CountryDataSource(Resources.CountryDJ, "DJ", 238),
            new CountryDataSource(Resources.CountryDM, "DM", 64),
            new CountryDataSource(Resources.CountryDO, "DO", 65),
            new CountryDataSource(Resources.CountryEC, "EC", 66),
            new CountryDataSource(Resources.CountryEG, "EG", 67),
            new CountryDataSource(Resources.CountrySV, "SV", 68),
            new CountryDataSource(Resources.CountryGQ, "GQ", 97),
            new CountryDataSource(Resources.CountryER, "ER", 70),
            new CountryDataSource(Resources.CountryEE, "EE", 76),
            new CountryDataSource(Resources.CountryET, "ET", 77),
            new CountryDataSource(Resources.CountryFK, "FK", 138),
            new CountryDataSource(Resources.CountryFO, "FO", 78),
            new CountryDataSource(Resources.CountryFJ, "FJ", 81),
            new CountryDataSource(Resources.CountryFI, "FI", 80),
            new CountryDataSource(Resources.CountryFR, "FR", 82),
            new CountryDataSource(Resources.CountryGF, "GF", 95),
            new CountryDataSource(Resources.CountryPF, "PF", 175),
            new CountryDataSource(Resources.CountryTF, "TF", 216),
            new CountryDataSource(Resources.CountryGA, "GA", 83),
            new CountryDataSource(Resources.CountryGM, "GM", 84),
            new CountryDataSource(Resources.CountryGE, "GE", 85),
            new CountryDataSource(Resources.CountryDE, "DE", 4),
            new CountryDataSource(Resources.CountryGH, "GH", 87),
            new CountryDataSource(Resources.CountryGI, "GI", 88),
            new CountryDataSource(Resources.CountryGR, "GR", 90),
            new CountryDataSource(Resources.CountryGL, "GL", 91),
            new CountryDataSource(Resources.CountryGD, "GD", 89),
            new CountryDataSource(Resources.CountryGP, "GP", 92),
            new CountryDataSource(Resources.CountryGU, "GU", 93),
            new CountryDataSource(Resources.CountryGT, "GT", 94),
            new CountryDataSource(Resources.CountryGG, "GG", 243),
            new CountryDataSource(Resources.CountryGN, "GN", 96),
            new CountryDataSource(Resources.CountryGW, "GW", 98),
            new CountryDataSource(Resources.CountryGY, "GY", 99),
            new CountryDataSource(Resources.CountryHT, "HT", 100),
            new CountryDataSource(Resources.CountryHM, "HM", 101),
            new CountryDataSource(Resources.CountryVA, "VA", 50),
            new CountryDataSource(Resources.CountryHN, "HN", 102),
            new CountryDataSource(Resources.CountryHK, "HK", 103),
            new CountryDataSource(Resources.CountryHU, "HU", 104),
            new CountryDataSource(Resources.CountryIS, "IS", 110),
            new CountryDataSource(Resources.CountryIN, "IN", 105),
            new CountryDataSource(Resources.CountryID, "ID", 106),
            new CountryDataSource(Resources.CountryIR, "IR", 107),
            new CountryDataSource(Resources.CountryIQ, "IQ", 108),
            new CountryDataSource(Resources.CountryIE, "IE", 109),
            new CountryDataSource(Resources.CountryIM, "IM", 244),
            new CountryDataSource(Resources.CountryIL, "IL", 111),
            new CountryDataSource(Resources.CountryIT, "IT", 112),
            new CountryDataSource(Resources.CountryJM, "JM", 113),
            new CountryDataSource(Resources.CountryJP, "JP", 114),
            new CountryDataSource(Resources.CountryJE, "JE", 245),
            new CountryDataSource(Resources.CountryJO, "JO", 115),
            new CountryDataSource(Resources.CountryKZ, "KZ", 116),
            new CountryDataSource(Resources.CountryKE, "KE", 117),
            new CountryDataSource(Resources.CountryKI, "KI", 119),
            new CountryDataSource(Resources.CountryKP, "KP", 57),
            new CountryDataSource(Resources.CountryKR, "KR", 58),
            new CountryDataSource(Resources.CountryKW, "KW", 120),
            new CountryDataSource(Resources.CountryKG, "KG", 118),
            new CountryDataSource(Resources.CountryLA, "LA", 121),
            new CountryDataSource(Resources.CountryLV, "LV", 123),
            new CountryDataSource(Resources.CountryLB, "LB", 124),
            new CountryDataSource(Resources.CountryLS, "LS", 122),
            new CountryDataSource(Resources.CountryLR, "LR", 125),
            new CountryDataSource(Resources.CountryLY, "LY", 126),
            new CountryDataSource(Resources.CountryLI, "LI", 127),
            new CountryDataSource(Resources.CountryLT, "LT", 128),
            new CountryDataSource(Resources.CountryLU, "LU", 129),
            new CountryDataSource(Resources.CountryMO, "MO", 130),
            new CountryDataSource(Resources.CountryMK, "MK", 131),
            new CountryDataSource(Resources.CountryMG, "MG", 132),
            new CountryDataSource(Resources.CountryMW, "MW", 134),
            new CountryDataSource(Resources.CountryMY, "MY", 133),
            new CountryDataSource(Resources.CountryMV, "MV", 135),
            new CountryDataSource(Resources.CountryML, "ML", 136),
            new CountryDataSource(Resources.CountryMT, "MT", 137),
            new CountryDataSource(Resources.CountryMH, "MH", 141),
            new CountryDataSource(Resources.CountryMQ, "MQ", 142),
            new CountryDataSource(Resources.CountryMR, "MR", 144),
            new CountryDataSource(Resources.CountryMU, "MU", 143),
            new CountryDataSource(Resources.CountryYT, "YT", 145),
            new CountryDataSource(Resources.CountryMX, "MX", 146),
            new CountryDataSource(Resources.CountryFM, "FM", 147),
            new CountryDataSource(Resources.CountryMD, "MD", 148),
            new CountryDataSource(Resources.CountryMC, "MC", 149),
            new CountryDataSource(Resources.CountryMN, "MN", 150),
            new CountryDataSource(Resources.CountryME, "ME", 246),
            new CountryDataSource(Resources.CountryMS, "MS", 151),
            new CountryDataSource(Resources.CountryMA, "MA", 140),
            new CountryDataSource(Resources.CountryMZ, "MZ", 152),
            new CountryDataSource(Resources.CountryMM, "MM", 153),
            new CountryDataSource(Resources.CountryNA, "NA", 154),
            new CountryDataSource(Resources.CountryNR, "NR", 155),
            new CountryDataSource(Resources.CountryNP, "NP", 156),
            new CountryDataSource(Resources.CountryNL, "NL", 166),
            new CountryDataSource(Resources.CountryNC, "NC", 163),
            new CountryDataSource(Resources.CountryNZ, "NZ", 164),
            new CountryDataSource(Resources.CountryNI, "NI", 157),
            new CountryDataSource(Resources.CountryNE, "NE", 158),
            new CountryDataSource(Resources.CountryNG, "NG", 159),
            new CountryDataSource(Resources.CountryNU, "NU", 160),
            new CountryDataSource(Resources.CountryNF, "NF", 161),
            new CountryDataSource(Resources.CountryMP, "MP", 139),
            new CountryDataSource(Resources.CountryNO, "NO", 162),
            new CountryDataSource(Resources.CountryOM, "OM", 165),
            new CountryDataSource(Resources.CountryPK, "PK", 167),
            new CountryDataSource(Resources.CountryPW, "PW", 168),
            new CountryDataSource(Resources.CountryPS, "PS", 169),
            new CountryDataSource(Resources.CountryPA, "PA", 170),
            new CountryDataSource(Resources.CountryPG, "PG", 171),
            new CountryDataSource(Resources.CountryPY, "PY", 172),
            new CountryDataSource(Resources.CountryPE, "PE", 173),
            new CountryDataSource(Resources.CountryPH, "PH", 79),
            new CountryDataSource(Resources.CountryPN, "PN", 174),
            new CountryDataSource(Resources.CountryPL, "PL", 176),
            new CountryDataSource(Resources.CountryPT, "PT", 177),
            new CountryDataSource(Resources.CountryPR, "PR", 178),
            new CountryDataSource(Resources.CountryQA, "QA", 179),
            new CountryDataSource(Resources.CountryRE, "RE", 181),
            new CountryDataSource(Resources.CountryRO, "RO", 183),
            new CountryDataSource(Resources.CountryRU, "RU", 184),
            new CountryDataSource(Resources.CountryRW, "RW", 182),
            new CountryDataSource(Resources.CountryBL, "BL", 247),
            new CountryDataSource(Resources.CountrySH, "SH", 193),
            new CountryDataSource(Resources.CountryKN, "KN", 189),
            new CountryDataSource(Resources.CountryLC, "LC", 194),
            new CountryDataSource(Resources.CountryMF, "MF", 248),
            new CountryDataSource(Resources.CountryPM, "PM", 191),
            new CountryDataSource(Resources.CountryVC, "VC", 192),
            new CountryDataSource(Resources.CountryWS, "WS", 187),
            new CountryDataSource(Resources.CountrySM, "SM", 190),
            new CountryDataSource(Resources.CountryST, "ST", 195),
            new CountryDataSource(Resources.CountrySA, "SA", 11),
            new CountryDataSource(Resources.CountrySN, "SN", 196),
            new CountryDataSource(Resources.CountryRS, "RS", 249),
            new CountryDataSource(Resources.CountrySC, "SC", 198),
            new CountryDataSource(Resources.CountrySL, "SL", 199),
            new CountryDataSource(Resources.CountrySG, "SG", 200),
            new CountryDataSource(Resources.CountrySX, "SX", 250),
            new CountryDataSource(Resources.CountrySK, "SK", 71),
            new CountryDataSource(Resources.CountrySI, "SI", 72),
            new CountryDataSource(Resources.CountrySB, "SB", 186),
            new CountryDataSource(Resources.CountrySO, "SO", 202),
            new CountryDataSource(Resources.CountryZA, "ZA", 205),
            new CountryDataSource(Resources.CountryGS, "GS", 86),
            new CountryDataSource(Resources.CountrySS, "SS", 251),
            new CountryDataSource(Resources.CountryES, "ES", 73),
            new CountryDataSource(Resources.CountryLK, "LK", 203),
            new CountryDataSource(Resources.CountrySD, "SD", 206),
            new CountryDataSource(Resources.CountrySR, "SR", 209),
            new CountryDataSource(Resources.CountrySJ, "SJ", 210),
            new CountryDataSource(Resources.CountrySZ, "SZ", 204),
            new CountryDataSource(Resources.CountrySE, "SE", 207),
            new CountryDataSource(Resources.CountryCH, "CH", 208),
            new CountryDataSource(Resources.CountrySY, "SY", 201),
            new CountryDataSource(Resources.CountryTW, "TW", 212),
            new CountryDataSource(Resources.CountryTJ, "TJ", 214),
            new CountryDataSource(Resources.CountryTZ, "TZ", 213),
            new CountryDataSource(Resources.CountryTH, "TH", 211),
            new CountryDataSource(Resources.CountryTL, "TL", 217),
            new CountryDataSource(Resources.CountryTG, "TG", 218),
            new CountryDataSource(Resources.CountryTK, "TK", 219),
            new CountryDataSource(Resources.CountryTO, "TO", 220),
            new CountryDataSource(Resources.CountryTT, "TT", 221),
            new CountryDataSource(Resources.CountryTN, "TN", 222),
            new CountryDataSource(Resources.CountryTR, "TR", 225),
            new CountryDataSource(Resources.CountryTM, "TM", 224),
            new CountryDataSource(Resources.CountryTC, "TC", 223),
            new CountryDataSource(Resources.CountryTV, "TV", 226),
            new CountryDataSource(Resources.CountryUG, "UG", 228),
            new CountryDataSource(Resources.CountryUA, "UA", 227),
            new CountryDataSource(Resources.CountryAE, "AE", 69),
            new CountryDataSource(Resources.CountryGB, "GB", 180),
            new CountryDataSource(Resources.CountryUS, "US", 75),
            new CountryDataSource(Resources.CountryUM, "UM", 74),
            new CountryDataSource(Resources.CountryUY, "UY", 229),
            new CountryDataSource(Resources.CountryUZ, "UZ", 230),
            new CountryDataSource(Resources.CountryVU, "VU", 231),
            new CountryDataSource(Resources.CountryVE, "VE", 232),
            new CountryDataSource(Resources.CountryVN, "VN", 233),
            new CountryDataSource(Resources.CountryVG, "VG", 234),
            new CountryDataSource(Resources.CountryVI, "VI", 235),
            new CountryDataSource(Resources.CountryWF, "WF", 236),
            new CountryDataSource(Resources.CountryEH, "EH", 185),
            new CountryDataSource(Resources.CountryYE, "YE", 237),
            new CountryDataSource(Resources.CountryZM, "ZM", 239)
        };

        #endregion
    }
}
