/*
 * Declares a generic Load that takes an asset name and returns a reference-type instance.
 */
namespace Common
{
    public interface ContentManager
    {
        T Load<T>(string assetName) where T : class;
    }
}
