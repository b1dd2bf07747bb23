using Microsoft.Extensions.ObjectPool;

namespace Genie.Common.Performance;

public class LimitedPooledObjectPolicy<T> : PooledObjectPolicy<T> where T : class, new() {
    private static int Limit = 10;

    public LimitedPooledObjectPolicy(int limit)
    {
        // Limit is static, so every construction resets the cap for all instances.
        Limit = limit;
    }

    private int count = 0;

    private ManualResetEvent waitHandle = new ManualResetEvent(false);

    public override T Create() {
        var mutex = new Mutex(false, "LimitedPooledObjectPolicy");
        mutex.WaitOne();
        // Blocks creation once Limit objects exist until Return signals the handle.
        if (count+1>Limit) waitHandle.WaitOne();
        count++;
        mutex.ReleaseMutex();
        return new();
    }

    public override bool Return(T obj) {
        count--;
        // Returning true lets the pool keep the object.
        waitHandle.Set();
        return true;
    }
}
