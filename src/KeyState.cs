/*
 * Declares two key states, Up and Down, returned by IInputImpl.GetKeyState.
 */
namespace Common
{
    public enum KeyState
    {
        Up,
        Down
    }
}
