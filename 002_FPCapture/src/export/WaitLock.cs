/*
 * A one-slot handoff: wait blocks until notify supplies a value, then takes that value and resets
 * the signal.
 */
namespace FPCapture.export
{
    public class WaitLock<T>
    {
        private bool _hasNotify = false;
        private T _value;

        public T wait()
        {
            lock (this)
            {
                // The loop rechecks the flag after each wakeup. PulseAll wakes every waiter, but
                // the first to get the lock back clears the flag, so each notify releases one wait
                // and the rest go back to waiting.
                while (!_hasNotify)
                {
                    System.Threading.Monitor.Wait(this);
                }
                _hasNotify = false;
                return _value;
            }
        }

        public void notify(T value)
        {
            lock (this)
            {
                // A second notify before any wait replaces the value, so only the latest one is
                // received.
                _value = value;
                _hasNotify = true;
                System.Threading.Monitor.PulseAll(this);
            }
        }
    }
}
