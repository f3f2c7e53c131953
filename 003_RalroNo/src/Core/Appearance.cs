/*
 * Two display styles, Normal and Slider; Normal is zero, the default.
 */
namespace Core
{
    public enum Appearance
    {
        Normal = 0,
        Slider = 1,
    }
}
