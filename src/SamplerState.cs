/*
 * Declares SamplerState as a class with no members or state.
 */
namespace Common
{
    public class SamplerState
    {
    }
}
