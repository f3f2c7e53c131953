/*
 * Three sides numbered 0 to 2; Both is the default value.
 */
namespace CoreLib.VCA
{
    public enum SideEnum
    {
        Both,
        Right,
        Left
    }
}
