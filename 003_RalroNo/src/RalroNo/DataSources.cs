/*
 * Supplies the option lists and lookups behind the app's choices: a generic text/value pair, three
 * record types for languages, countries and mail servers, and static helpers for alignment, frame,
 * blending and app kind. Each helper pairs a localized list with conversions between list
 * position, enum, number and display text. Every GetName falls back to a fixed default text for
 * any value it does not name. MaterialsDataSource builds its list either from a built-in set that
 * a branding file can rename or trim, or entirely from a settings file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CoreLib.Types;

namespace RalroNo
{
    /// <summary>
    /// Pairs a display string with the value it stands for, the shape each static DataSource list
    /// below is built from; setters are internal, so outside this assembly an entry cannot be
    /// changed after construction.
    /// </summary>
    public class DataSource<T>
    {
        public string Text { get; internal set; }
        public T Value { get; internal set; }

        public DataSource(string text, T value)
        {
            Text = text;
            Value = value;
        }
    }

    /// <summary>
    /// Language entry; Country and Code are stored as given, with no check that they agree with
    /// Value.
    /// </summary>
    public class LanguageDataSource
    {
        public string Country { get; internal set; }
        public string Code { get; internal set; }
        public LanguageEnum Value { get; internal set; }

        public LanguageDataSource(string country, string code, LanguageEnum value)
        {
            Country = country;
            Code = code;
            Value = value;
        }
    }

    /// <summary>
    /// Country entry keeps name, code and numeric ID exactly as passed in; nothing here validates
    /// or looks them up.
    /// </summary>
    public class CountryDataSource
    {
        public string Name { get; internal set; }
        public string Code { get; internal set; }
        public int CountryID { get; internal set; }

        public CountryDataSource(string name, string code, int countryID)
        {
            Name = name;
            Code = code;
            CountryID = countryID;
        }
    }

    /// <summary>
    /// Mail server settings; unlike the other records every setter is public, so callers may change
    /// host, port or SSL after construction.
    /// </summary>
    public class MailDataSource
    {
        public string Name { get; set; }
        public MailSource ID { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public bool EnableSSL { get; set; }

        public MailDataSource(string name, MailSource id, string host, int port, bool enableSSL)
        {
            Name = name;
            ID = id;
            Host = host;
            Port = port;
            EnableSSL = enableSSL;
        }
    }

    public static class AlignmentDataSource
    {
        /// <summary>
        /// List order matters: GetEnum treats position 0 as Undefined and 1 to 4 as the entries
        /// that follow it, so inserting or reordering an entry here must be matched in GetEnum.
        /// </summary>
        public static List<DataSource<AlignmentEnum>> DataSource = new List<DataSource<AlignmentEnum>>()
        {
            new DataSource<AlignmentEnum>(RalroNo.Properties.Resources.AlignmentUndefined, AlignmentEnum.Undefined),
            new DataSource<AlignmentEnum>(RalroNo.Properties.Resources.AlignmentAutomatic, AlignmentEnum.Automatic),
            new DataSource<AlignmentEnum>(RalroNo.Properties.Resources.AlignmentSemiAutomatic, AlignmentEnum.SemiAutomatic),
            new DataSource<AlignmentEnum>(RalroNo.Properties.Resources.AlignmentManual, AlignmentEnum.Manual),
            new DataSource<AlignmentEnum>(RalroNo.Properties.Resources.AlignmentMobile, AlignmentEnum.Mobile)
        };

        /// <summary>
        /// Maps a position in DataSource back to its enum, e.g. GetEnum(3) returns Manual; 0,
        /// negatives and anything above 4 all give Undefined.
        /// </summary>
        public static AlignmentEnum GetEnum(int index)
        {
            switch (index)
            {
                case 1:
                    return AlignmentEnum.Automatic;
                case 2:
                    return AlignmentEnum.SemiAutomatic;
                case 3:
                    return AlignmentEnum.Manual;
                case 4:
                    return AlignmentEnum.Mobile;
                default:
                    return AlignmentEnum.Undefined;
            }
        }

        /// <summary>
        /// Returns the enum's own underlying number, the form GetName(int?) takes back; it equals
        /// the list position GetEnum takes only if the enum's numbering follows the list order.
        /// </summary>
        public static int GetValue(AlignmentEnum value)
        {
            return (int)value;
        }

        public static string GetName(AlignmentEnum value)
        {
            switch (value)
            {
                case AlignmentEnum.Automatic:
                    return RalroNo.Properties.Resources.AlignmentAutomatic;
                case AlignmentEnum.SemiAutomatic:
                    return RalroNo.Properties.Resources.AlignmentSemiAutomatic;
                case AlignmentEnum.Manual:
                    return RalroNo.Properties.Resources.AlignmentManual;
                case AlignmentEnum.Mobile:
                    return RalroNo.Properties.Resources.AlignmentMobile;
                default:
                    return RalroNo.Properties.Resources.AlignmentUndefined;
            }
        }

        /// <summary>
        /// Null gives the Undefined text; any other number is cast without a range check, so one
        /// with no named member lands in the default branch and also gives the Undefined text.
        /// </summary>
        public static string GetName(int? value)
        {
            if (value.HasValue)
            {
                return GetName((AlignmentEnum)value.Value);
            }

            return GetName(AlignmentEnum.Undefined);
        }
    }

    public static class FrameDataSource
    {
        /// <summary>
        /// Same position rule as the alignment list: GetEnum reads position 0 as Undefined and 1 to
        /// 4 as Plastic, Metal, Rimless and Optyl, so this order and that switch change together.
        /// </summary>
        public static List<DataSource<FrameEnum>> DataSource = new List<DataSource<FrameEnum>>()
        {
            new DataSource<FrameEnum>(RalroNo.Properties.Resources.TypeUndefined, FrameEnum.Undefined),
            new DataSource<FrameEnum>(RalroNo.Properties.Resources.TypePlastic, FrameEnum.Plastic),
            new DataSource<FrameEnum>(RalroNo.Properties.Resources.TypeMetal, FrameEnum.Metal),
            new DataSource<FrameEnum>(RalroNo.Properties.Resources.TypeRimless, FrameEnum.Rimless),
            new DataSource<FrameEnum>(RalroNo.Properties.Resources.TypeOptyl, FrameEnum.Optyl)
        };

        /// <summary>
        /// E.g. GetEnum(2) gives Metal; every index outside 1 to 4 gives Undefined.
        /// </summary>
        public static FrameEnum GetEnum(int index)
        {
            switch (index)
            {
                case 1:
                    return FrameEnum.Plastic;
                case 2:
                    return FrameEnum.Metal;
                case 3:
                    return FrameEnum.Rimless;
                case 4:
                    return FrameEnum.Optyl;
                default:
                    return FrameEnum.Undefined;
            }
        }

        public static int GetValue(FrameEnum value)
        {
            return (int)value;
        }

        public static string GetName(FrameEnum value)
        {
            switch (value)
            {
                case FrameEnum.Plastic:
                    return RalroNo.Properties.Resources.TypePlastic;
                case FrameEnum.Metal:
                    return RalroNo.Properties.Resources.TypeMetal;
                case FrameEnum.Rimless:
                    return RalroNo.Properties.Resources.TypeRimless;
                case FrameEnum.Optyl:
                    return RalroNo.Properties.Resources.TypeOptyl;
                default:
                    return RalroNo.Properties.Resources.TypeUndefined;
            }
        }

        /// <summary>
        /// Null and an unnamed number both resolve to the TypeUndefined text through the default
        /// branch of GetName(FrameEnum).
        /// </summary>
        public static string GetName(int? value)
        {
            if (value.HasValue)
            {
                return GetName((FrameEnum)value.Value);
            }

            return GetName(FrameEnum.Undefined);
        }
    }

    public static class BlendingDataSource
    {
        /// <summary>
        /// Only three entries, and Off doubles as the fallback, so there is no separate undefined
        /// choice.
        /// </summary>
        public static List<DataSource<BlendingEnum>> DataSource = new List<DataSource<BlendingEnum>>()
        {
            new DataSource<BlendingEnum>(RalroNo.Properties.Resources.BlendingOff, BlendingEnum.Off),
            new DataSource<BlendingEnum>(RalroNo.Properties.Resources.BlendingModerate, BlendingEnum.Moderate),
            new DataSource<BlendingEnum>(RalroNo.Properties.Resources.BlendingStrong, BlendingEnum.Strong)
        };

        /// <summary>
        /// Index 1 gives Moderate and 2 gives Strong; 0 and every other index give Off.
        /// </summary>
        public static BlendingEnum GetEnum(int index)
        {
            switch (index)
            {
                case 1:
                    return BlendingEnum.Moderate;
                case 2:
                    return BlendingEnum.Strong;
                default:
                    return BlendingEnum.Off;
            }
        }

        public static int GetValue(BlendingEnum value)
        {
            return (int)value;
        }

        public static string GetName(BlendingEnum value)
        {
            switch (value)
            {
                case BlendingEnum.Moderate:
                    return RalroNo.Properties.Resources.BlendingModerate;
                case BlendingEnum.Strong:
                    return RalroNo.Properties.Resources.BlendingStrong;
                default:
                    return RalroNo.Properties.Resources.BlendingOff;
            }
        }

        /// <summary>
        /// Null is read as Off, the same result an unknown number gets.
        /// </summary>
        public static string GetName(int? value)
        {
            if (value.HasValue)
            {
                return GetName((BlendingEnum)value.Value);
            }

            return GetName(BlendingEnum.Off);
        }
    }

    public class MaterialsDataSource
    {
        /// <summary>
        /// Only the constructors assign the list itself, but callers can still add, remove or edit
        /// its items.
        /// </summary>
        public List<MaterialData> List { get; private set; }

        /// <summary>
        /// FillList must run first: CustomizeList reads List.Count and edits the list FillList
        /// creates, and would fail on a null list.
        /// </summary>
        public MaterialsDataSource()
        {
            FillList();
            CustomizeList();
        }

        /// <summary>
        /// Reads the materials from a settings file instead, one per section (its name is the key
        /// and the name), with DisplayName and Index; a missing file gives an empty list.
        /// </summary>
        public MaterialsDataSource(string fileName)
        {
            List = new List<MaterialData>();
            using (var iniFile = new CoreLib.Helpers.IniFileHelper(fileName))
            {
                // ReadSections may return null; the fallback turns that into zero iterations,
                // leaving an empty list instead of an exception.
                foreach (string section in iniFile.ReadSections() ?? new List<string>())
                {
                    // A section without DisplayName gets null, and one without Index gets 0.
                    List.Add(new MaterialData(section, section, iniFile.ReadString(section, "DisplayName", null), iniFile.ReadDouble(section, "Index", 0d)));
                }
            }
        }

        private void FillList()
        {
            // Each entry is key, name, localized display text and index, the same argument order
            // the settings-file constructor uses.
            List = new List<MaterialData>()
            {
                new MaterialData("ORG150", "CR-39 Hard Resin", RalroNo.Properties.Resources.MaterialOrganic150, 1.499),
                new MaterialData("ORG153", "Trivex", RalroNo.Properties.Resources.MaterialOrganic153, 1.532),
                new MaterialData("ORG156", "Organic 1.56", RalroNo.Properties.Resources.MaterialOrganic156, 1.558),
                new MaterialData("POLY159", "Polycarbonate", RalroNo.Properties.Resources.MaterialPolycarbonate159, 1.586),
                new MaterialData("ORG161", "MR-20 Plastic", RalroNo.Properties.Resources.MaterialOrganic161, 1.61),
                new MaterialData("ORG167", "MR-10 Plastic", RalroNo.Properties.Resources.MaterialOrganic167, 1.661),
                new MaterialData("ORG174", "MR-174 Plastic", RalroNo.Properties.Resources.MaterialOrganic174, 1.732)
            };
        }

        private void CustomizeList()
        {
            // The branding file is read from AppFolder\Data each time a default list is built.
            BrandingDataSource branding = new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml"));
            // Only the marketing type whose ID equals CATMAT, ignoring case, drives the changes;
            // without it, or with no items in it, the built-in list stays as is.
            MKTType type = branding.DataSource.MarketingTools.Type.FirstOrDefault(r => string.Compare(r.ID, "CATMAT", true) == 0);

            if (List.Count > 0 && type != null && type.Items.Count > 0)
            {
                int i = 0;
                // A while loop rather than foreach because entries are removed in place; i
                // advances only when the current entry is kept.
                while (i < List.Count)
                {
                    // Branding items match materials by Key, ignoring case; a material with no
                    // matching item keeps its built-in display name.
                    MKTItem item = type.Items.FirstOrDefault(r => string.Compare(r.ID, List[i].Key, true) == 0);

                    if (item != null)
                    {
                        if (item.Active)
                        {
                            // The entry is read out, given the branding name and stored back in
                            // the same slot, so the new name ends up in the list whatever kind of
                            // type MaterialData is.
                            MaterialData material = List[i];
                            material.DisplayName = item.Name;
                            List[i] = material;
                        }
                        else
                        {
                            // An inactive item removes the material, and continue skips i++
                            // because the next entry has shifted into slot i; e.g. with three
                            // materials where the second is inactive, i stays 1 and the former
                            // third is checked next.
                            List.RemoveAt(i);
                            continue;
                        }
                    }

                    i++;
                }
            }
        }
    }

    public static class AppDataSource
    {
        /// <summary>
        /// Two entries, so GetEnum maps position 1 to LensCalculator and every other index to
        /// Measurement.
        /// </summary>
        public static List<DataSource<AppEnum>> DataSource = new List<DataSource<AppEnum>>()
        {
            new DataSource<AppEnum>(RalroNo.Properties.Resources.AppMeasurement, AppEnum.Measurement),
            new DataSource<AppEnum>(RalroNo.Properties.Resources.AppRealLensCalculator, AppEnum.LensCalculator)
        };

        public static AppEnum GetEnum(int index)
        {
            if (index == 1)
            {
                return AppEnum.LensCalculator;
            }

            return AppEnum.Measurement;
        }

        public static int GetValue(AppEnum value)
        {
            return (int)value;
        }

        /// <summary>
        /// Any value other than LensCalculator, including numbers with no named member, gets the
        /// Measurement text.
        /// </summary>
        public static string GetName(AppEnum value)
        {
            if (value == AppEnum.LensCalculator)
            {
                return RalroNo.Properties.Resources.AppRealLensCalculator;
            }

            return RalroNo.Properties.Resources.AppMeasurement;
        }

        public static string GetName(int? value)
        {
            if (value.HasValue)
            {
                return GetName((AppEnum)value.Value);
            }

            return GetName(AppEnum.Measurement);
        }
    }
}
