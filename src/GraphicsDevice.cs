/*
 * Graphics device interface offering viewport, sampler and texture slots, render-target selection,
 * clearing, and registration of weakly referenced resources.
 */
using System;

namespace Common
{
    public interface GraphicsDevice
    {
        Viewport Viewport { get; }
        SamplerStateCollection SamplerStates { get; }
        TextureCollection Textures { get; }

        void RemoveResourceReference(WeakReference resourceReference);
        void SetRenderTarget(RenderTarget2D renderTarget);
        void Clear(Color color);

        void AddResourceReference(WeakReference resourceReference);
    }
}
