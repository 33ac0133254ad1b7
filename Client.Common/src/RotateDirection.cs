/*
 * The directions run clockwise from Left, with values 0 to 3.
 */
namespace Client.Common.Transition
{
    /// <summary>
    /// 翻转方向
    /// </summary>
    public enum RotateDirection
    {
        Left = 0,
        Up = 1,
        Right = 2,
        Down = 3,
    }
}
