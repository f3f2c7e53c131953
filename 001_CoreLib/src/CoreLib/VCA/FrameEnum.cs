namespace CoreLib.VCA
{
    /// <summary>
    /// Same members and underlying values, 0 to 4, as RalroNo.FrameEnum.
    /// </summary>
    public enum FrameEnum
    {
        Undefined,
        Plastic,
        Metal,
        Rimless,
        Optyl
    }
}
