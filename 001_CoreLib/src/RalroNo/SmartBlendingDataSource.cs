/*
 * Maps the smart blending switch between list positions, booleans, enum values and localized
 * captions, with a binding list of caption/value pairs.
 */
using System.Collections.Generic;
using RalroNo.Properties;

namespace RalroNo
{
    public static class SmartBlendingDataSource
    {
        public static SmartBlendingEnum GetEnum(int index)
        {
            // Only 1 selects On; every other number is Off.
            switch (index)
            {
                case 1: return SmartBlendingEnum.On;
                default: return SmartBlendingEnum.Off;
            }
        }

        public static int GetValue(SmartBlendingEnum value)
        {
            return (int)value;
        }

        public static SmartBlendingEnum GetValue(bool value)
        {
            if (!value)
            {
                return SmartBlendingEnum.Off;
            }
            else
            {
                return SmartBlendingEnum.On;
            }
        }

        public static string GetName(SmartBlendingEnum value)
        {
            // Only On gets the smart caption; every other value, including a number cast to the
            // enum that names no member, shows the Off caption.
            if (value == SmartBlendingEnum.On)
            {
                return Resources.BlendingSmartOn;
            }
            else
            {
                return Resources.BlendingOff;
            }
        }

        public static string GetName(int? value)
        {
            // Null is Off; other numbers are cast as the enum's own value rather than passed
            // through GetEnum.
            if (value == null)
            {
                return GetName(SmartBlendingEnum.Off);
            }
            else
            {
                return GetName((SmartBlendingEnum)value);
            }
        }

        /// <summary>
        /// Off comes first and On second, matching the positions GetEnum reads.
        /// </summary>
        public static List<DataSource<SmartBlendingEnum>> DataSource = new List<DataSource<SmartBlendingEnum>>{
            new DataSource<SmartBlendingEnum>(Resources.BlendingOff, SmartBlendingEnum.Off),
            new DataSource<SmartBlendingEnum>(Resources.BlendingStrong, SmartBlendingEnum.On)
        };
    }
}
