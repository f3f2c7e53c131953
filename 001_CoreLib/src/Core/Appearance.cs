/*
 * Two display modes; Normal is 0 and so the default.
 */
namespace Core
{
    public enum Appearance
    {
        Normal,
        Slider
    }
}
