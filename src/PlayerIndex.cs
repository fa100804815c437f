/*
 * Declares four player index values, One through Four, numbered zero to three.
 */
namespace Common
{
    public enum PlayerIndex
    {
        One,
        Two,
        Three,
        Four
    }
}
