namespace CoreLib.VCA
{
    /// <summary>
    /// Members and numbers match RalroNo.BlendingEnum and FrameEnum, so casting between them
    /// holds only while both stay aligned.
    /// </summary>
    public enum BlendingEnum
    {
        Off = 0,
        Moderate = 1,
        Strong = 2,
    }

    public enum BlendingFrameEnum
    {
        Off = 0,
        On = 1,
    }

    public enum FrameDataSourceEnum
    {
        Uncut = 0,
        Tracing = 1,
        FrameData = 2,
    }

    public enum FrameEnum
    {
        Undefined = 0,
        Plastic = 1,
        Metal = 2,
        Rimless = 3,
        Optyl = 4,
    }

    public enum SideEnum
    {
        Both = 0,
        Right = 1,
        Left = 2,
    }
}
