/*
 * Maps frame kinds between list positions, enum values and localized captions, and holds a
 * caption/value list for binding, in the same shape as the other data source classes.
 */
using System.Collections.Generic;
using RalroNo.Properties;

namespace RalroNo
{
    public static class FrameDataSource
    {
        public static FrameEnum GetEnum(int index)
        {
            // Positions 1 to 4 give the four frame kinds; anything else, including 0, is
            // Undefined.
            switch (index)
            {
                case 1: return FrameEnum.Plastic;
                case 2: return FrameEnum.Metal;
                case 3: return FrameEnum.Rimless;
                case 4: return FrameEnum.Optyl;
                default: return FrameEnum.Undefined;
            }
        }

        public static int GetValue(FrameEnum value)
        {
            return (int)value;
        }

        public static string GetName(FrameEnum value)
        {
            // Captions come from the Type resources; an unmatched value, such as a number cast to
            // the enum that names no member, gets the Undefined caption.
            switch (value)
            {
                case FrameEnum.Plastic:
                    return Resources.TypePlastic;
                case FrameEnum.Metal:
                    return Resources.TypeMetal;
                case FrameEnum.Rimless:
                    return Resources.TypeRimless;
                case FrameEnum.Optyl:
                    return Resources.TypeOptyl;
                default:
                    return Resources.TypeUndefined;
            }
        }

        public static string GetName(int? value)
        {
            // Null means Undefined; otherwise the number is cast as the enum's own value without
            // going through GetEnum.
            if (value == null)
            {
                return GetName(FrameEnum.Undefined);
            }
            else
            {
                return GetName((FrameEnum)value);
            }
        }

        /// <summary>
        /// The order Undefined, Plastic, Metal, Rimless, Optyl puts each entry at the position that
        /// GetEnum maps back to the same value.
        /// </summary>
        public static List<DataSource<FrameEnum>> DataSource = new List<DataSource<FrameEnum>>{
        new DataSource<FrameEnum>(Resources.TypeUndefined, FrameEnum.Undefined),
        new DataSource<FrameEnum>(Resources.TypePlastic, FrameEnum.Plastic),
        new DataSource<FrameEnum>(Resources.TypeMetal, FrameEnum.Metal),
        new DataSource<FrameEnum>(Resources.TypeRimless, FrameEnum.Rimless),
        new DataSource<FrameEnum>(Resources.TypeOptyl, FrameEnum.Optyl),
    };
    }
}
