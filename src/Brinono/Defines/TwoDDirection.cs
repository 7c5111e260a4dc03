/*
 * Eight 2D directions, clockwise from Upper; None is first, so it is the default.
 */
namespace Brinono.Defines
{
    /// <summary>
    /// 2D的八個方向
    /// </summary>
    public enum TwoDDirection
    {
        None,
        Upper,
        UpperRight,
        Right,
        LowerRight,
        Lower,
        LowerLeft,
        Left,
        UpperLeft
    }
}
