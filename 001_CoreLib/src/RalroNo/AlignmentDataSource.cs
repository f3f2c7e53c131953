/*
 * Translates alignment choices between list positions, enum values and localized captions. GetEnum
 * turns a position into an AlignmentEnum, GetValue gives the enum's own number, GetName looks up
 * the Resources caption, and DataSource supplies caption/value pairs for binding to list controls.
 */
using System.Collections.Generic;
using RalroNo.Properties;

namespace RalroNo
{
    public static class AlignmentDataSource
    {
        public static AlignmentEnum GetEnum(int index)
        {
            // Positions 1 to 4 map to the four known modes; 0, negative or larger numbers all fall
            // to Undefined, so GetEnum(7) returns Undefined rather than failing.
            switch (index)
            {
                case 1: return AlignmentEnum.Automatic;
                case 2: return AlignmentEnum.SemiAutomatic;
                case 3: return AlignmentEnum.Manual;
                case 4: return AlignmentEnum.Mobile;
                default: return AlignmentEnum.Undefined;
            }
        }

        public static int GetValue(AlignmentEnum value)
        {
            return (int)value;
        }

        public static string GetName(AlignmentEnum value)
        {
            // Any value without its own case, including a number cast into the enum that names no
            // member, gets the Undefined caption.
            switch (value)
            {
                case AlignmentEnum.Automatic:
                    return Resources.AlignmentAutomatic;
                case AlignmentEnum.SemiAutomatic:
                    return Resources.AlignmentSemiAutomatic;
                case AlignmentEnum.Manual:
                    return Resources.AlignmentManual;
                case AlignmentEnum.Mobile:
                    return Resources.AlignmentMobile;
                default:
                    return Resources.AlignmentUndefined;
            }
        }

        public static string GetName(int? value)
        {
            // The int is cast straight to the enum, not passed through GetEnum, so it must hold
            // the enum's own number; null is treated as Undefined.
            if (value == null)
            {
                return GetName(AlignmentEnum.Undefined);
            }
            else
            {
                return GetName((AlignmentEnum)value);
            }
        }

        /// <summary>
        /// Texts are read once when the class is first used, so a later language change does not
        /// update them. List positions match GetEnum.
        /// </summary>
        public static List<DataSource<AlignmentEnum>> DataSource = new List<DataSource<AlignmentEnum>>{
        new DataSource<AlignmentEnum>(Resources.AlignmentUndefined, AlignmentEnum.Undefined),
        new DataSource<AlignmentEnum>(Resources.AlignmentAutomatic, AlignmentEnum.Automatic),
        new DataSource<AlignmentEnum>(Resources.AlignmentSemiAutomatic, AlignmentEnum.SemiAutomatic),
        new DataSource<AlignmentEnum>(Resources.AlignmentManual, AlignmentEnum.Manual),
        new DataSource<AlignmentEnum>(Resources.AlignmentMobile, AlignmentEnum.Mobile)
    };
    }
}
