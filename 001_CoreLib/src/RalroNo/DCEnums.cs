/*
 * Enumerations numbered from 0 in declared order, so each type's default value is its first
 * member.
 */
namespace RalroNo
{
    public enum AccuracyEnum
    {
        Low,
        Mid,
        High
    }

    public enum AlignmentEnum
    {
        Undefined,
        Automatic,
        SemiAutomatic,
        Manual,
        Mobile
    }

    public enum AppEnum
    {
        Measurement,
        LensCalculator
    }

    public enum LanguageEnum
    {
        System,
        English,
        Spanish,
        Portuguese
    }

    /// <summary>
    /// Keep this order, and BlendingEnum's, equal to the CoreLib.VCA copies, or integer casts
    /// between the copies change meaning.
    /// </summary>
    public enum FrameEnum
    {
        Undefined,
        Plastic,
        Metal,
        Rimless,
        Optyl
    }

    public enum GenderEnum
    {
        Male,
        Female
    }

    public enum BlendingEnum
    {
        Off,
        Moderate,
        Strong
    }

    public enum AngleTypeEnum
    {
        ZTilt,
        Panto
    }
}
