/*
 * Pool policy creating items with new T(); Return answers true, so every returned item is kept
 * without being reset.
 */
using Microsoft.Extensions.ObjectPool;

namespace Genie.Common.Performance;

public class LimitedPooledObjectPolicy<T> : PooledObjectPolicy<T> where T : class, new()
{
    public override T Create()
    {
        return new T();
    }

    public override bool Return(T obj)
    {
        return true;
    }
}
