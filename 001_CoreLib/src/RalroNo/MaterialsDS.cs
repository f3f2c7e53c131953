/*
 * Supplies the lookup lists that selection controls bind to: lens materials read from an INI file,
 * plus fixed in-memory tables for application modes, countries, interface languages and mail
 * services. The material list belongs to an instance that rebuilds itself whenever its file name
 * is set. Every other table is a static list built once, when its class is first used, from
 * resource strings and literals. The static classes pair each list with small converters between
 * enum values, integer positions, codes and display names. In the country and mail classes,
 * lookups answer null for an unmatched key but usually a blank placeholder entry for an empty one.
 */
using System.Collections.Generic;
using System.Linq;
using CoreLib.Helpers;
using CoreLib.Types;

namespace RalroNo
{
    /// <summary>
    /// Holds the lens materials listed in one INI file and exposes them through List, with one
    /// entry for each section the helper reports.
    /// </summary>
    public class MaterialsDataSource
    {
        /// <summary>
        /// Path handed to IniFileHelper; assigning this field directly does not reload anything by
        /// itself, which is why the second constructor calls ReadList explicitly.
        /// </summary>
        private string fileName;

        /// <summary>
        /// Setting the path reloads List at once from the new file, so after a successful set the
        /// path and the list agree.
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                // Stored before reading because ReadList reads the field, not the setter's value;
                // if reading then throws, the new path is kept even though the list was not fully
                // loaded from it.
                fileName = value;
                // Runs on every set, even when the same path is assigned again, so re-assigning
                // the path rereads the file.
                ReadList();
            }
        }

        /// <summary>
        /// Replaced by a new list on each read rather than cleared, so a reference taken earlier
        /// keeps the old entries. Stays null after the parameterless constructor until FileName is
        /// set.
        /// </summary>
        public List<MaterialData> List { get; private set; }

        /// <summary>
        /// Leaves both the path and List unset; FileName must be assigned before List is read.
        /// </summary>
        public MaterialsDataSource()
        {
        }

        /// <summary>
        /// Loads the list immediately, so any exception raised while reading the file surfaces from
        /// the constructor.
        /// </summary>
        public MaterialsDataSource(string fileName)
        {
            this.fileName = fileName;
            ReadList();
        }

        /// <summary>
        /// Rebuilds List from every section of the INI file, taking the section name as the
        /// material's first value, the DisplayName key as its display text and the Index key as a
        /// number. A missing DisplayName arrives as null and a missing Index as 0, so a section
        /// with only a header [X] yields an entry with name X, display text null and index 0.
        /// </summary>
        private void ReadList()
        {
            // The helper is disposed when the block ends, even when a read throws. List is created
            // only after the helper has been constructed, so a failure while constructing it
            // leaves the previous list in place.
            using (var iniFile = new IniFileHelper(fileName))
            {
                List = new List<MaterialData>();
                var sections = iniFile.ReadSections();
                // When the helper reports the sections as null, List stays empty rather than null.
                if(sections != null)
                {
                    foreach (string section in sections)
                    {
                        var displayName = iniFile.ReadString(section, "DisplayName", null);
                        // Read as a double, so a fractional value such as 1.532 is kept as it is.
                        var index = iniFile.ReadDouble(section, "Index", 0d);
                        // Entries keep the order in which the helper returns the sections.
                        List.Add(new MaterialData(section, displayName, index));
                    }
                }
            }
        }

        private void FillList()
        {
            List = new List<MaterialData>
            {
                new MaterialData("CR-39 Hard Resin", Properties.Resources.MaterialOrganic150, 1.499),
                new MaterialData("Trivex", Properties.Resources.MaterialOrganic153, 1.532),
                new MaterialData("Organic 1.56", Properties.Resources.MaterialOrganic156, 1.558),
                new MaterialData("Polycarbonate", Properties.Resources.MaterialPolycarbonate159, 1.586),
                new MaterialData("MR-20 Plastic", Properties.Resources.MaterialOrganic161, 1.610),
                new MaterialData("MR-10 Plastic", Properties.Resources.MaterialOrganic167, 1.661),
                new MaterialData("MR-174 Plastic", Properties.Resources.MaterialOrganic174, 1.732),
            };
        }
    }

    /// <summary>
    /// Converts between the application-mode enum, an integer and a localized display name, and
    /// offers the two modes as a bindable list.
    /// </summary>
    public static class AppDataSource
    {
        /// <summary>
        /// Only index 1 selects the lens calculator; every other value, including 0, negatives and
        /// out-of-range numbers, falls back to Measurement. This matches the order of DataSource,
        /// where the calculator is the second entry.
        /// </summary>
        public static AppEnum GetEnum(int index)
        {
            return index == 1 ? AppEnum.LensCalculator : AppEnum.Measurement;
        }

        /// <summary>
        /// Casts to the enum's underlying integer, whereas GetEnum interprets its argument as a
        /// list position.
        /// </summary>
        public static int GetValue(AppEnum value)
        {
            return (int)value;
        }

        /// <summary>
        /// Any value other than LensCalculator, including an integer cast to AppEnum that names no
        /// member, gets the Measurement name.
        /// </summary>
        public static string GetName(AppEnum value)
        {
            if (value == AppEnum.LensCalculator) return Properties.Resources.AppRealLensCalculator;

            return Properties.Resources.AppMeasurement;
        }

        /// <summary>
        /// A null value is treated as Measurement. A non-null integer is cast without a range
        /// check, so one that names no member also ends up with the Measurement name through the
        /// overload above.
        /// </summary>
        public static string GetName(int? value)
        {
            if (value.HasValue) return GetName((AppEnum)value.Value);
            else return GetName(AppEnum.Measurement);
        }

        /// <summary>
        /// Pairs of display text and enum value for selection lists. The resource strings are read
        /// once, when the class is first used, so a later change of UI culture does not update the
        /// stored names.
        /// </summary>
        public static List<DataSource<AppEnum>> DataSource = new List<DataSource<AppEnum>>
        {
            new DataSource<AppEnum>(Properties.Resources.AppMeasurement, AppEnum.Measurement),
            new DataSource<AppEnum>(Properties.Resources.AppRealLensCalculator, AppEnum.LensCalculator),
        };
    }

    /// <summary>
    /// Maps two-letter region codes to localized country names and resolves a default country from
    /// the machine's installed UI culture.
    /// </summary>
    public static class CountriesDataSource
    {
        /// <summary>
        /// With a code, matches it after upper-casing it, since every entry's code is stored in
        /// upper case. Without one, derives the code from the installed UI culture: a
        /// five-character name such as en-US yields US and is matched the same way, returning null
        /// if no entry has it. A culture name of any other length, such as a bare language or the
        /// invariant culture's empty name, gives a placeholder with empty name and code instead.
        /// </summary>
        public static CountryDataSource GetDataSource(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                var culture = System.Globalization.CultureInfo.InstalledUICulture;
                if(culture.Name.Length == 5)
                {
                    // Substring(3) skips the two-letter language and the separator, taking the
                    // last two characters as the region code.
                    return DataSource.FirstOrDefault(r => r.Code == culture.Name.Substring(3).ToUpper());
                }
            }
            else
            {
                // An unknown code returns null.
                return DataSource.FirstOrDefault(r => r.Code == code.ToUpperInvariant());
            }
            // Reached only when no code was given and the culture name is not five characters
            // long, because both other paths return earlier.
            return new CountryDataSource(string.Empty, string.Empty);
        }

        /// <summary>
        /// Gives null both for an empty code and for a code that no entry matches. Lower-case input
        /// such as gb still finds GB because the code is upper-cased before comparing.
        /// </summary>
        public static string GetName(string code)
        {
            if (!string.IsNullOrEmpty(code))
                return DataSource.FirstOrDefault(r => r.Code == code.ToUpperInvariant())?.Name;
            else
                return null;
        }

        /// <summary>
        /// Accepts null, so the result of a failed lookup can be passed straight in and yields null
        /// instead of throwing.
        /// </summary>
        public static string GetName(CountryDataSource dataSource)
        {
            return dataSource?.Name;
        }

        /// <summary>
        /// Same null handling as GetName, returning the code instead of the name.
        /// </summary>
        public static string GetCode(CountryDataSource dataSource)
        {
            return dataSource?.Code;
        }

        /// <summary>
        /// Pairs each localized name with an upper-case two-letter code. Lookups use
        /// FirstOrDefault, so if a code appeared twice the earlier entry would win. Names are read
        /// from resources once, when the class is first used.
        /// </summary>
        public static List<CountryDataSource> DataSource = new List<CountryDataSource>
        {
            new CountryDataSource(Properties.Resources.CountryAF, "AF"),
            new CountryDataSource(Properties.Resources.CountryAX, "AX"),
            new CountryDataSource(Properties.Resources.CountryAL, "AL"),
            new CountryDataSource(Properties.Resources.CountryDZ, "DZ"),
            new CountryDataSource(Properties.Resources.CountryAS, "AS"),
            new CountryDataSource(Properties.Resources.CountryAD, "AD"),
            new CountryDataSource(Properties.Resources.CountryAO, "AO"),
            new CountryDataSource(Properties.Resources.CountryAI, "AI"),
            new CountryDataSource(Properties.Resources.CountryAQ, "AQ"),
            new CountryDataSource(Properties.Resources.CountryAG, "AG"),
            new CountryDataSource(Properties.Resources.CountryAR, "AR"),
            new CountryDataSource(Properties.Resources.CountryAM, "AM"),
            new CountryDataSource(Properties.Resources.CountryAW, "AW"),
            new CountryDataSource(Properties.Resources.CountryAU, "AU"),
            new CountryDataSource(Properties.Resources.CountryAT, "AT"),
            new CountryDataSource(Properties.Resources.CountryAZ, "AZ"),
            new CountryDataSource(Properties.Resources.CountryBS, "BS"),
            new CountryDataSource(Properties.Resources.CountryBH, "BH"),
            new CountryDataSource(Properties.Resources.CountryBD, "BD"),
            new CountryDataSource(Properties.Resources.CountryBB, "BB"),
            new CountryDataSource(Properties.Resources.CountryBY, "BY"),
            new CountryDataSource(Properties.Resources.CountryBE, "BE"),
            new CountryDataSource(Properties.Resources.CountryBZ, "BZ"),
            new CountryDataSource(Properties.Resources.CountryBJ, "BJ"),
            new CountryDataSource(Properties.Resources.CountryBM, "BM"),
            new CountryDataSource(Properties.Resources.CountryBT, "BT"),
            new CountryDataSource(Properties.Resources.CountryBO, "BO"),
            new CountryDataSource(Properties.Resources.CountryBQ, "BQ"),
            new CountryDataSource(Properties.Resources.CountryBA, "BA"),
            new CountryDataSource(Properties.Resources.CountryBW, "BW"),
            new CountryDataSource(Properties.Resources.CountryBV, "BV"),
            new CountryDataSource(Properties.Resources.CountryBR, "BR"),
            new CountryDataSource(Properties.Resources.CountryIO, "IO"),
            new CountryDataSource(Properties.Resources.CountryBN, "BN"),
            new CountryDataSource(Properties.Resources.CountryBG, "BG"),
            new CountryDataSource(Properties.Resources.CountryBF, "BF"),
            new CountryDataSource(Properties.Resources.CountryBI, "BI"),
            new CountryDataSource(Properties.Resources.CountryKH, "KH"),
            new CountryDataSource(Properties.Resources.CountryCM, "CM"),
            new CountryDataSource(Properties.Resources.CountryCA, "CA"),
            new CountryDataSource(Properties.Resources.CountryCV, "CV"),
            new CountryDataSource(Properties.Resources.CountryKY, "KY"),
            new CountryDataSource(Properties.Resources.CountryCF, "CF"),
            new CountryDataSource(Properties.Resources.CountryTD, "TD"),
            new CountryDataSource(Properties.Resources.CountryCL, "CL"),
            new CountryDataSource(Properties.Resources.CountryCN, "CN"),
            new CountryDataSource(Properties.Resources.CountryCX, "CX"),
            new CountryDataSource(Properties.Resources.CountryCC, "CC"),
            new CountryDataSource(Properties.Resources.CountryCO, "CO"),
            new CountryDataSource(Properties.Resources.CountryKM, "KM"),
            new CountryDataSource(Properties.Resources.CountryCG, "CG"),
            new CountryDataSource(Properties.Resources.CountryCD, "CD"),
            new CountryDataSource(Properties.Resources.CountryCK, "CK"),
            new CountryDataSource(Properties.Resources.CountryCR, "CR"),
            new CountryDataSource(Properties.Resources.CountryCI, "CI"),
            new CountryDataSource(Properties.Resources.CountryHR, "HR"),
            new CountryDataSource(Properties.Resources.CountryCU, "CU"),
            new CountryDataSource(Properties.Resources.CountryCW, "CW"),
            new CountryDataSource(Properties.Resources.CountryCY, "CY"),
            new CountryDataSource(Properties.Resources.CountryCZ, "CZ"),
            new CountryDataSource(Properties.Resources.CountryDK, "DK"),
            new CountryDataSource(Properties.Resources.CountryDJ, "DJ"),
            new CountryDataSource(Properties.Resources.CountryDM, "DM"),
            new CountryDataSource(Properties.Resources.CountryDO, "DO"),
            new CountryDataSource(Properties.Resources.CountryEC, "EC"),
            new CountryDataSource(Properties.Resources.CountryEG, "EG"),
            new CountryDataSource(Properties.Resources.CountrySV, "SV"),
            new CountryDataSource(Properties.Resources.CountryGQ, "GQ"),
            new CountryDataSource(Properties.Resources.CountryER, "ER"),
            new CountryDataSource(Properties.Resources.CountryEE, "EE"),
            new CountryDataSource(Properties.Resources.CountryET, "ET"),
            new CountryDataSource(Properties.Resources.CountryFK, "FK"),
            new CountryDataSource(Properties.Resources.CountryFO, "FO"),
            new CountryDataSource(Properties.Resources.CountryFJ, "FJ"),
            new CountryDataSource(Properties.Resources.CountryFI, "FI"),
            new CountryDataSource(Properties.Resources.CountryFR, "FR"),
            new CountryDataSource(Properties.Resources.CountryGF, "GF"),
            new CountryDataSource(Properties.Resources.CountryPF, "PF"),
            new CountryDataSource(Properties.Resources.CountryTF, "TF"),
            new CountryDataSource(Properties.Resources.CountryGA, "GA"),
            new CountryDataSource(Properties.Resources.CountryGM, "GM"),
            new CountryDataSource(Properties.Resources.CountryGE, "GE"),
            new CountryDataSource(Properties.Resources.CountryDE, "DE"),
            new CountryDataSource(Properties.Resources.CountryGH, "GH"),
            new CountryDataSource(Properties.Resources.CountryGI, "GI"),
            new CountryDataSource(Properties.Resources.CountryGR, "GR"),
            new CountryDataSource(Properties.Resources.CountryGL, "GL"),
            new CountryDataSource(Properties.Resources.CountryGD, "GD"),
            new CountryDataSource(Properties.Resources.CountryGP, "GP"),
            new CountryDataSource(Properties.Resources.CountryGU, "GU"),
            new CountryDataSource(Properties.Resources.CountryGT, "GT"),
            new CountryDataSource(Properties.Resources.CountryGG, "GG"),
            new CountryDataSource(Properties.Resources.CountryGN, "GN"),
            new CountryDataSource(Properties.Resources.CountryGW, "GW"),
            new CountryDataSource(Properties.Resources.CountryGY, "GY"),
            new CountryDataSource(Properties.Resources.CountryHT, "HT"),
            new CountryDataSource(Properties.Resources.CountryHM, "HM"),
            new CountryDataSource(Properties.Resources.CountryVA, "VA"),
            new CountryDataSource(Properties.Resources.CountryHN, "HN"),
            new CountryDataSource(Properties.Resources.CountryHK, "HK"),
            new CountryDataSource(Properties.Resources.CountryHU, "HU"),
            new CountryDataSource(Properties.Resources.CountryIS, "IS"),
            new CountryDataSource(Properties.Resources.CountryIN, "IN"),
            new CountryDataSource(Properties.Resources.CountryID, "ID"),
            new CountryDataSource(Properties.Resources.CountryIR, "IR"),
            new CountryDataSource(Properties.Resources.CountryIQ, "IQ"),
            new CountryDataSource(Properties.Resources.CountryIE, "IE"),
            new CountryDataSource(Properties.Resources.CountryIM, "IM"),
            new CountryDataSource(Properties.Resources.CountryIL, "IL"),
            new CountryDataSource(Properties.Resources.CountryIT, "IT"),
            new CountryDataSource(Properties.Resources.CountryJM, "JM"),
            new CountryDataSource(Properties.Resources.CountryJP, "JP"),
            new CountryDataSource(Properties.Resources.CountryJE, "JE"),
            new CountryDataSource(Properties.Resources.CountryJO, "JO"),
            new CountryDataSource(Properties.Resources.CountryKZ, "KZ"),
            new CountryDataSource(Properties.Resources.CountryKE, "KE"),
            new CountryDataSource(Properties.Resources.CountryKI, "KI"),
            new CountryDataSource(Properties.Resources.CountryKP, "KP"),
            new CountryDataSource(Properties.Resources.CountryKR, "KR"),
            new CountryDataSource(Properties.Resources.CountryKW, "KW"),
            new CountryDataSource(Properties.Resources.CountryKG, "KG"),
            new CountryDataSource(Properties.Resources.CountryLA, "LA"),
            new CountryDataSource(Properties.Resources.CountryLV, "LV"),
            new CountryDataSource(Properties.Resources.CountryLB, "LB"),
            new CountryDataSource(Properties.Resources.CountryLS, "LS"),
            new CountryDataSource(Properties.Resources.CountryLR, "LR"),
            new CountryDataSource(Properties.Resources.CountryLY, "LY"),
            new CountryDataSource(Properties.Resources.CountryLI, "LI"),
            new CountryDataSource(Properties.Resources.CountryLT, "LT"),
            new CountryDataSource(Properties.Resources.CountryLU, "LU"),
            new CountryDataSource(Properties.Resources.CountryMO, "MO"),
            new CountryDataSource(Properties.Resources.CountryMK, "MK"),
            new CountryDataSource(Properties.Resources.CountryMG, "MG"),
            new CountryDataSource(Properties.Resources.CountryMW, "MW"),
            new CountryDataSource(Properties.Resources.CountryMY, "MY"),
            new CountryDataSource(Properties.Resources.CountryMV, "MV"),
            new CountryDataSource(Properties.Resources.CountryML, "ML"),
            new CountryDataSource(Properties.Resources.CountryMT, "MT"),
            new CountryDataSource(Properties.Resources.CountryMH, "MH"),
            new CountryDataSource(Properties.Resources.CountryMQ, "MQ"),
            new CountryDataSource(Properties.Resources.CountryMR, "MR"),
            new CountryDataSource(Properties.Resources.CountryMU, "MU"),
            new CountryDataSource(Properties.Resources.CountryYT, "YT"),
            new CountryDataSource(Properties.Resources.CountryMX, "MX"),
            new CountryDataSource(Properties.Resources.CountryFM, "FM"),
            new CountryDataSource(Properties.Resources.CountryMD, "MD"),
            new CountryDataSource(Properties.Resources.CountryMC, "MC"),
            new CountryDataSource(Properties.Resources.CountryMN, "MN"),
            new CountryDataSource(Properties.Resources.CountryME, "ME"),
            new CountryDataSource(Properties.Resources.CountryMS, "MS"),
            new CountryDataSource(Properties.Resources.CountryMA, "MA"),
            new CountryDataSource(Properties.Resources.CountryMZ, "MZ"),
            new CountryDataSource(Properties.Resources.CountryMM, "MM"),
            new CountryDataSource(Properties.Resources.CountryNA, "NA"),
            new CountryDataSource(Properties.Resources.CountryNR, "NR"),
            new CountryDataSource(Properties.Resources.CountryNP, "NP"),
            new CountryDataSource(Properties.Resources.CountryNL, "NL"),
            new CountryDataSource(Properties.Resources.CountryNC, "NC"),
            new CountryDataSource(Properties.Resources.CountryNZ, "NZ"),
            new CountryDataSource(Properties.Resources.CountryNI, "NI"),
            new CountryDataSource(Properties.Resources.CountryNE, "NE"),
            new CountryDataSource(Properties.Resources.CountryNG, "NG"),
            new CountryDataSource(Properties.Resources.CountryNU, "NU"),
            new CountryDataSource(Properties.Resources.CountryNF, "NF"),
            new CountryDataSource(Properties.Resources.CountryMP, "MP"),
            new CountryDataSource(Properties.Resources.CountryNO, "NO"),
            new CountryDataSource(Properties.Resources.CountryOM, "OM"),
            new CountryDataSource(Properties.Resources.CountryPK, "PK"),
            new CountryDataSource(Properties.Resources.CountryPW, "PW"),
            new CountryDataSource(Properties.Resources.CountryPS, "PS"),
            new CountryDataSource(Properties.Resources.CountryPA, "PA"),
            new CountryDataSource(Properties.Resources.CountryPG, "PG"),
            new CountryDataSource(Properties.Resources.CountryPY, "PY"),
            new CountryDataSource(Properties.Resources.CountryPE, "PE"),
            new CountryDataSource(Properties.Resources.CountryPH, "PH"),
            new CountryDataSource(Properties.Resources.CountryPN, "PN"),
            new CountryDataSource(Properties.Resources.CountryPL, "PL"),
            new CountryDataSource(Properties.Resources.CountryPT, "PT"),
            new CountryDataSource(Properties.Resources.CountryPR, "PR"),
            new CountryDataSource(Properties.Resources.CountryQA, "QA"),
            new CountryDataSource(Properties.Resources.CountryRE, "RE"),
            new CountryDataSource(Properties.Resources.CountryRO, "RO"),
            new CountryDataSource(Properties.Resources.CountryRU, "RU"),
            new CountryDataSource(Properties.Resources.CountryRW, "RW"),
            new CountryDataSource(Properties.Resources.CountryBL, "BL"),
            new CountryDataSource(Properties.Resources.CountrySH, "SH"),
            new CountryDataSource(Properties.Resources.CountryKN, "KN"),
            new CountryDataSource(Properties.Resources.CountryLC, "LC"),
            new CountryDataSource(Properties.Resources.CountryMF, "MF"),
            new CountryDataSource(Properties.Resources.CountryPM, "PM"),
            new CountryDataSource(Properties.Resources.CountryVC, "VC"),
            new CountryDataSource(Properties.Resources.CountryWS, "WS"),
            new CountryDataSource(Properties.Resources.CountrySM, "SM"),
            new CountryDataSource(Properties.Resources.CountryST, "ST"),
            new CountryDataSource(Properties.Resources.CountrySA, "SA"),
            new CountryDataSource(Properties.Resources.CountrySN, "SN"),
            new CountryDataSource(Properties.Resources.CountryRS, "RS"),
            new CountryDataSource(Properties.Resources.CountrySC, "SC"),
            new CountryDataSource(Properties.Resources.CountrySL, "SL"),
            new CountryDataSource(Properties.Resources.CountrySG, "SG"),
            new CountryDataSource(Properties.Resources.CountrySX, "SX"),
            new CountryDataSource(Properties.Resources.CountrySK, "SK"),
            new CountryDataSource(Properties.Resources.CountrySI, "SI"),
            new CountryDataSource(Properties.Resources.CountrySB, "SB"),
            new CountryDataSource(Properties.Resources.CountrySO, "SO"),
            new CountryDataSource(Properties.Resources.CountryZA, "ZA"),
            new CountryDataSource(Properties.Resources.CountryGS, "GS"),
            new CountryDataSource(Properties.Resources.CountrySS, "SS"),
            new CountryDataSource(Properties.Resources.CountryES, "ES"),
            new CountryDataSource(Properties.Resources.CountryLK, "LK"),
            new CountryDataSource(Properties.Resources.CountrySD, "SD"),
            new CountryDataSource(Properties.Resources.CountrySR, "SR"),
            new CountryDataSource(Properties.Resources.CountrySJ, "SJ"),
            new CountryDataSource(Properties.Resources.CountrySZ, "SZ"),
            new CountryDataSource(Properties.Resources.CountrySE, "SE"),
            new CountryDataSource(Properties.Resources.CountryCH, "CH"),
            new CountryDataSource(Properties.Resources.CountrySY, "SY"),
            new CountryDataSource(Properties.Resources.CountryTW, "TW"),
            new CountryDataSource(Properties.Resources.CountryTJ, "TJ"),
            new CountryDataSource(Properties.Resources.CountryTZ, "TZ"),
            new CountryDataSource(Properties.Resources.CountryTH, "TH"),
            new CountryDataSource(Properties.Resources.CountryTL, "TL"),
            new CountryDataSource(Properties.Resources.CountryTG, "TG"),
            new CountryDataSource(Properties.Resources.CountryTK, "TK"),
            new CountryDataSource(Properties.Resources.CountryTO, "TO"),
            new CountryDataSource(Properties.Resources.CountryTT, "TT"),
            new CountryDataSource(Properties.Resources.CountryTN, "TN"),
            new CountryDataSource(Properties.Resources.CountryTR, "TR"),
            new CountryDataSource(Properties.Resources.CountryTM, "TM"),
            new CountryDataSource(Properties.Resources.CountryTC, "TC"),
            new CountryDataSource(Properties.Resources.CountryTV, "TV"),
            new CountryDataSource(Properties.Resources.CountryUG, "UG"),
            new CountryDataSource(Properties.Resources.CountryUA, "UA"),
            new CountryDataSource(Properties.Resources.CountryAE, "AE"),
            new CountryDataSource(Properties.Resources.CountryGB, "GB"),
            new CountryDataSource(Properties.Resources.CountryUS, "US"),
            new CountryDataSource(Properties.Resources.CountryUM, "UM"),
            new CountryDataSource(Properties.Resources.CountryUY, "UY"),
            new CountryDataSource(Properties.Resources.CountryUZ, "UZ"),
            new CountryDataSource(Properties.Resources.CountryVU, "VU"),
            new CountryDataSource(Properties.Resources.CountryVE, "VE"),
            new CountryDataSource(Properties.Resources.CountryVN, "VN"),
            new CountryDataSource(Properties.Resources.CountryVG, "VG"),
            new CountryDataSource(Properties.Resources.CountryVI, "VI"),
            new CountryDataSource(Properties.Resources.CountryWF, "WF"),
            new CountryDataSource(Properties.Resources.CountryEH, "EH"),
            new CountryDataSource(Properties.Resources.CountryYE, "YE"),
            new CountryDataSource(Properties.Resources.CountryZM, "ZM"),
        };
    }

    /// <summary>
    /// Converts between the interface-language enum, a list position, a language code and the
    /// bindable language list; positions 0 to 3 line up with the entries of DataSource.
    /// </summary>
    public static class LanguagesDataSource
    {
        /// <summary>
        /// Positions 0 to 3 map in list order to System, English, Spanish and Portuguese; any other
        /// index falls back to System rather than throwing.
        /// </summary>
        public static LanguageEnum GetEnum(int index)
        {
            switch (index)
            {
                case 0: return LanguageEnum.System;
                case 1: return LanguageEnum.English;
                case 2: return LanguageEnum.Spanish;
                case 3: return LanguageEnum.Portuguese;
            }
            return LanguageEnum.System;
        }

        /// <summary>
        /// Returns the enum's underlying integer, while GetEnum interprets its argument as a list
        /// position.
        /// </summary>
        public static int GetValue(LanguageEnum value)
        {
            return (int)value;
        }

        /// <summary>
        /// System maps to the empty code, meaning no explicit language. The final return covers
        /// values outside the four named members, such as an integer cast to the enum.
        /// </summary>
        public static string GetCode(LanguageEnum value)
        {
            switch (value)
            {
                case LanguageEnum.System: return string.Empty;
                case LanguageEnum.English: return "en";
                case LanguageEnum.Spanish: return "es";
                case LanguageEnum.Portuguese: return "pt";
            }
            return string.Empty;
        }

        /// <summary>
        /// Works as the inverse of GetCode, expressed as a list position: GetIndex("es") is 2,
        /// GetEnum(2) is Spanish, and GetCode(Spanish) is es again. Matching is exact and
        /// case-sensitive, so "EN", "en-US", null and the empty string all give 0, the System
        /// entry.
        /// </summary>
        public static int GetIndex(string language)
        {
            switch (language)
            {
                case "en": return 1;
                case "es": return 2;
                case "pt": return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// Each entry carries display text, the same code that GetCode returns and the enum value,
        /// in the order that GetEnum and GetIndex assume.
        /// </summary>
        public static List<LanguageDataSource> DataSource = new List<LanguageDataSource>
        {
            new LanguageDataSource(Properties.Resources.LanguageSystem, string.Empty, LanguageEnum.System),
            new LanguageDataSource(Properties.Resources.LanguageEnglish, "en", LanguageEnum.English),
            new LanguageDataSource(Properties.Resources.LanguageSpanish, "es", LanguageEnum.Spanish),
            new LanguageDataSource(Properties.Resources.LanguagePortuguese, "pt", LanguageEnum.Portuguese),
        };
    }

    /// <summary>
    /// Offers a fixed set of mail services with their server and port settings and resolves them by
    /// name or by MailSource id.
    /// </summary>
    public static class MailServiceDataSource
    {
        /// <summary>
        /// Compares names after upper-casing both sides, so a name typed in different case finds
        /// the same entry. An unknown name gives null, while a null or empty name gives a
        /// placeholder with MailSource.None, empty name and server, port 0 and a false flag.
        /// </summary>
        public static MailDataSource GetDataSource(string name)
        {
            if (!string.IsNullOrEmpty(name))
                return DataSource.FirstOrDefault(r => r.Name.ToUpper() == name.ToUpper());

            return new MailDataSource(string.Empty, MailSource.None, string.Empty, 0, false);
        }

        /// <summary>
        /// Returns the first entry with that id, or null when none has it. MailSource.None has no
        /// entry in the list, so it yields null here, even though the name lookup returns a None
        /// placeholder for an empty name.
        /// </summary>
        public static MailDataSource GetDataSource(MailSource id)
        {
            return DataSource.FirstOrDefault(r => r.ID == id);
        }

        /// <summary>
        /// Accepts null, so a missing entry gives a null name instead of an exception.
        /// </summary>
        public static string GetName(MailDataSource dataSource)
        {
            if (dataSource == null)
                return null;

            return dataSource.Name;
        }

        /// <summary>
        /// A missing entry maps to MailSource.None, the same id the empty-name placeholder carries,
        /// so callers see both cases as None.
        /// </summary>
        public static MailSource GetID(MailDataSource dataSource)
        {
            if (dataSource == null)
                return MailSource.None;

            return dataSource.ID;
        }

        /// <summary>
        /// Each entry gives name, id, server, port and a flag; all three shown entries use port 587
        /// and a true flag.
        /// </summary>
        public static List<MailDataSource> DataSource = new List<MailDataSource>
        {
            new MailDataSource("Outlook", MailSource.Outlook, "smtp.live.com", 587, true),
            new MailDataSource("GMail", MailSource.GMail, "smtp.gmail.com", 587, true),
            new MailDataSource("Yahoo", MailSource.Yahoo, "smtp.mail.yahoo.com", 587, true),
        };
    }
}
