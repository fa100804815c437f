/*
 * Interface for drawing textures in 2D: Begin takes optional sort, blend, sampler, depth-stencil,
 * rasterizer, effect and transform settings, the Draw overloads take position or rectangle forms,
 * and End follows the draws.
 */
using System;

namespace Common
{
    public interface SpriteBatch
    {
        GraphicsDevice GraphicsDevice { get; }
        TextureCollection Textures { get; }

        /// <summary>
        /// Every parameter has a default, so a bare Begin() means Deferred sorting with null for
        /// all the rest.
        /// </summary>
        void Begin(SpriteSortMode sortMode = SpriteSortMode.Deferred, BlendState blendState = null, SamplerState samplerState = null, DepthStencilState depthStencilState = null, RasterizerState rasterizerState = null, Effect effect = null, Matrix? transformMatrix = null);
        void Draw(Texture2D texture, Rectangle destinationRectangle, Color color);
        void Draw(Texture2D texture, Vector2 position, Color color);
        void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color);

        void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, SpriteEffects effects, float layerDepth);
        void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color);

        /// <summary>
        /// Same as the overload further down except that scale is a Vector2 here rather than one
        /// float.
        /// </summary>
        void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, Vector2 scale, SpriteEffects effects, float layerDepth);
        /// <summary>
        /// Marked obsolete; everything but the texture is optional, so callers name only the
        /// arguments they need.
        /// </summary>
        [Obsolete("In future versions this method can be removed.")]
        void Draw(Texture2D texture, Vector2? position = null, Rectangle? destinationRectangle = null, Rectangle? sourceRectangle = null, Vector2? origin = null, float rotation = 0.0f, Vector2? scale = null, Color? color = null, SpriteEffects effects = SpriteEffects.None, float layerDepth = 0.0f);

        void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth);

        void End();
    }
}
