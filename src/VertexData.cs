/*
 * Per-vertex position, colour and three-component uv, passed to IMeshBuffer.SetVertexData.
 */
namespace Common
{
    public struct VertexData
    {
        public Vector3 pos;
        public Color color;
        public Vector3 uv;
    }
}
