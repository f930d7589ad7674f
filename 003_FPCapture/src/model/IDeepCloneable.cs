/*
 * Generic contract for types that can return a deep copy of themselves.
 */
namespace FPCapture.model
{
    public interface IDeepCloneable<T>
    {
        T DeepClone();
    }
}
