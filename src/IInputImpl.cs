/*
 * Platform input interface with game-pad count, per-index pad state and vibration, plus keyboard,
 * single-key and mouse state queries.
 */
namespace Common
{
    public interface IInputImpl
    {
        int PlatformGetMaxNumberOfGamePads();
        GamePadState PlatformGetState(int index, GamePadDeadZone leftDeadZoneMode, GamePadDeadZone rightDeadZoneMode);
        bool PlatformSetVibration(int index, float leftMotor, float rightMotor, float leftTrigger, float rightTrigger);
        KeyboardState GetKeyboardState();
        KeyState GetKeyState(Keys key);
        MouseState GetMouseState();
    }
}
