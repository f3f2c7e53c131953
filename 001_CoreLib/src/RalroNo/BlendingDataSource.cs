/*
 * Maps edge blending levels between list positions, enum values and localized captions, and holds
 * a list of caption/value pairs for binding, in the same shape as the other data source classes.
 */
using System.Collections.Generic;
using RalroNo.Properties;

namespace RalroNo
{
    public static class BlendingDataSource
    {
        public static BlendingEnum GetEnum(int index)
        {
            // Only 1 and 2 select a level; every other number, including 0, returns Off.
            switch (index)
            {
                case 1: return BlendingEnum.Moderate;
                case 2: return BlendingEnum.Strong;
                default: return BlendingEnum.Off;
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
                    return Resources.BlendingModerate;
                case BlendingEnum.Strong:
                    return Resources.BlendingStrong;
                default:
                    return Resources.BlendingOff;
            }
        }

        public static string GetName(int? value)
        {
            // Null reads as Off; any other number is cast to the enum, and one that names no case
            // gets the Off caption.
            if (value == null)
            {
                return GetName(BlendingEnum.Off);
            }
            else
            {
                return GetName((BlendingEnum)value);
            }
        }

        /// <summary>
        /// Entries run Off, Moderate, Strong, so a list position equals the index GetEnum expects;
        /// captions are read from Resources once, when the class is first used.
        /// </summary>
        public static List<DataSource<BlendingEnum>> DataSource = new List<DataSource<BlendingEnum>>{
            new DataSource<BlendingEnum>(Resources.BlendingOff, BlendingEnum.Off),
            new DataSource<BlendingEnum>(Resources.BlendingModerate, BlendingEnum.Moderate),
            new DataSource<BlendingEnum>(Resources.BlendingStrong, BlendingEnum.Strong)
        };
    }
}
