/*
 * Indexer for reading and assigning textures by integer slot index.
 */
namespace Common
{
    public interface TextureCollection
    {
        Texture this[int index] { get; set; }
    }
}
