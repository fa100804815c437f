/*
 * Declares two button states, Released and Pressed, numbered zero and one.
 */
namespace Common
{
    public enum ButtonState
    {
        Released,
        Pressed
    }
}
