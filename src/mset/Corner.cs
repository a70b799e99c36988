/*
 * Names four corners as fixed integer values, from 0 to 3.
 */
namespace mset
{
    public enum Corner
    {
        TopLeft = 0,
        TopRight = 1,
        BottomLeft = 2,
        BottomRight = 3
    }
}
