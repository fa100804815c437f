/*
 * Mesh interface that accepts vertex data and draws with a texture and effect.
 */
namespace Common
{
    public interface IMeshBuffer
    {
        void SetVertexData(VertexData[] data);
        void Draw(Texture2D texture, Effect effect);
    }
}
