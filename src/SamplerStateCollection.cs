/*
 * Write-only indexer through which sampler states are assigned by integer slot.
 */
namespace Common
{
    public interface SamplerStateCollection
    {
        SamplerState this[int i] { set; }
    }
}
