/*
 * Exposes a parameter collection; mesh buffers and sprite batches accept an Effect.
 */
namespace Common
{
    public interface Effect
    {
        EffectParameterCollection Parameters { get; }
    }
}
