/*
 * Defines the application's enums, most numbered from zero so the first member is the default
 * value. BlendingEnum and FrameEnum repeat the CoreLib.VCA enums of the same names member for
 * member, and casting between the two copies works only while the numbers stay identical.
 */
namespace RalroNo
{
    public enum AccuracyEnum
    {
        Low = 0,
        Mid = 1,
        High = 2,
    }

    public enum AlignmentEnum
    {
        Undefined = 0,
        Automatic = 1,
        SemiAutomatic = 2,
        Manual = 3,
        Mobile = 4,
    }

    public enum AngleTypeEnum
    {
        ZTilt = 0,
        Panto = 1,
    }

    public enum AppEnum
    {
        Measurement = 0,
        LensCalculator = 1,
    }

    /// <summary>
    /// Any change here must be made to CoreLib.VCA.BlendingEnum as well, or casts between the two
    /// will map to the wrong member.
    /// </summary>
    public enum BlendingEnum
    {
        Off = 0,
        Moderate = 1,
        Strong = 2,
    }

    public enum FrameEnum
    {
        Undefined = 0,
        Plastic = 1,
        Metal = 2,
        Rimless = 3,
        Optyl = 4,
    }

    public enum GenderEnum
    {
        Male = 0,
        Female = 1,
    }

    public enum LanguageEnum
    {
        System = 0,
        English = 1,
        Spanish = 2,
        Portuguese = 3,
    }

    public enum MailSource
    {
        None = 0,
        Outlook = 1,
        GMail = 2,
        Yahoo = 3,
    }

    /// <summary>
    /// The numbering differs from AngleTypeEnum, where ZTilt is 0 and Panto is 1. Casting an
    /// AngleTypeEnum value straight to this enum gives the wrong member: AngleTypeEnum.Panto (1)
    /// becomes MeasureTypeEnum.Panto only by chance, and ZTilt (0) becomes Eye.
    /// </summary>
    public enum MeasureTypeEnum
    {
        Eye = 0,
        Panto = 1,
        ZTilt = 2,
    }

    public enum MirrorCamera
    {
        Front = 0,
        Rear = 1,
    }

    public enum PrismDirection
    {
        Nasal = 0,
        Temporal = 1,
        Up = 2,
        Down = 3,
    }

    public enum SmartBlendingEnum
    {
        Off = 0,
        On = 1,
    }

    public enum SocialNetworkEnum
    {
        Web = 0,
        Facebook = 1,
        YouTube = 2,
        Linkedin = 3,
        Twitter = 4,
        Instagram = 5,
        Sophia = 6,
    }

    public enum SymmetryFactorEnum
    {
        Off = 0,
        Low = 1,
        Mid = 2,
        High = 3,
    }

    public enum WorkingModeEnum
    {
        Tablet = 0,
        PC = 1,
        Mobile = 2,
    }
}
