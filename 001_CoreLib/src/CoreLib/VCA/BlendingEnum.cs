namespace CoreLib.VCA
{
    /// <summary>
    /// Same members, and so same underlying values, as RalroNo.BlendingEnum.
    /// </summary>
    public enum BlendingEnum
    {
        Off,
        Moderate,
        Strong
    }
}
