/*
 * Caps the number of objects created through the pool: Create counts each new object and waits
 * while the count has reached Limit, and Return decrements it, wakes a waiter and always keeps the
 * object.
 */
using Microsoft.Extensions.ObjectPool;

namespace Genie.Common.Performance;

public class LimitedPooledObjectPolicy<T> : PooledObjectPolicy<T> where T : class, new() {
    private int Limit = 10;

    public LimitedPooledObjectPolicy(int limit)
    {
        Limit = limit;
    }

    private int count = 0;

    private AutoResetEvent waitHandle = new AutoResetEvent(false);

    public override T Create() {
        // The named mutex serializes every creator that uses this name.
        using var mutex = new Mutex(false, "LimitedPooledObjectPolicy");
        mutex.WaitOne();
        // Blocks creation while Limit objects exist; each Return signals the handle once.
        while (count+1>Limit) waitHandle.WaitOne();
        Interlocked.Increment(ref count);
        mutex.ReleaseMutex();
        return new();
    }

    public override bool Return(T obj) {
        Interlocked.Decrement(ref count);
        waitHandle.Set();
        return true;
    }
}
