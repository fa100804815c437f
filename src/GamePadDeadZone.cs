/*
 * Three dead-zone options, passed as the left and right modes to IInputImpl.PlatformGetState.
 */
namespace Common
{
    public enum GamePadDeadZone
    {
        None,
        IndependentAxes,
        Circular
    }
}
