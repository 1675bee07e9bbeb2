/*
 * Static helpers that run delegates with cleanup, retries or a time limit. DisposeOnException
 * disposes its argument only when the function throws, while Using disposes it in every case. All
 * and DisposeAll keep going past failures and rethrow the first exception caught, dropping later
 * ones. Loop repeats a function with a pause between tries while a caller predicate agrees.
 * MaxWait runs a function on a separate thread and gives up after a limit. Each void overload
 * wraps its delegate in one returning true and calls the generic version.
 */
using System;
using System.Threading;

namespace FenvoTra.Common
{
    public class Execute
    {
        public delegate T ExecuteDelegate<T>();

        public delegate void ExecuteVoidDelegate();

        public delegate T ExecuteWithDisposeDelegate<T, D>(D disposable) where D : IDisposable;

        public delegate void ExecuteVoidWithDisposeDelegate<D>(D disposable) where D : IDisposable;

        public delegate bool ExecuteCheckTryAgainDelegate(Exception exception, int tryNumber);

        /// <summary>
        /// On success the disposable is left open and belongs to the caller together with the
        /// returned value.
        /// </summary>
        public static T DisposeOnException<T, D>(D disposable, ExecuteWithDisposeDelegate<T, D> funct) where D : IDisposable
        {
            try
            {
                Guard.IsTrue<ArgumentNullException>(funct != null);
                return funct(disposable);
            }
            catch (Exception ex)
            {
                if (disposable != null)
                {
                    try
                    {
                        disposable.Dispose();
                    }
                    catch
                    {
                        // If Dispose itself fails, its exception is dropped and the one from funct
                        // is thrown instead.
                        throw ex;
                    }
                }
                // Disposal succeeded, so the exception from funct is rethrown with its stack trace
                // intact.
                throw;
            }
        }

        public static void DisposeOnException<D>(D disposable, ExecuteVoidWithDisposeDelegate<D> funct) where D : IDisposable
        {
            Execute.DisposeOnException(disposable, (d) =>
            {
                funct(d);
                return true;
            });
        }

        public static void All(params ExecuteVoidDelegate[] executes)
        {
            // Every entry is checked before any of them runs, so a null delegate stops the batch
            // before any side effect.
            Guard.IsTrue<ArgumentNullException>(executes != null);
            foreach (ExecuteVoidDelegate f in executes)
            {
                Guard.IsTrue<ArgumentNullException>(f != null);
            }

            Exception catchedExept = null;
            // Each delegate runs even after an earlier one threw; only the first exception is
            // kept.
            foreach (ExecuteVoidDelegate f in executes)
            {
                try
                {
                    f();
                }
                catch (Exception ex)
                {
                    if (catchedExept == null)
                    {
                        catchedExept = ex;
                    }
                }
            }
            if (catchedExept != null)
            {
                throw catchedExept;
            }
        }

        /// <summary>
        /// disposing obiektów, zawsze rzucany jest pierwszy wyjątek.
        /// </summary>
        /// <param name="disposables"></param>
        public static void DisposeAll(params IDisposable[] disposables)
        {

            // A null or empty array does nothing, and null entries are skipped below.
            if ((disposables == null) || (disposables.Length == 0))
            {
                return;
            }

            Exception catchedExept = null;
            foreach (IDisposable f in disposables)
            {
                if (f != null)
                {
                    try
                    {
                        f.Dispose();
                    }
                    catch (Exception ex)
                    {
                        if (catchedExept == null) catchedExept = ex;
                    }
                }
            }
            if (catchedExept != null)
            {
                throw catchedExept;
            }
        }

        public static T Loop<T>(ExecuteDelegate<T> funct, ExecuteCheckTryAgainDelegate tryAgainFunct, int tries, int timeout)
        {
            Guard.IsTrue<ArgumentException>(funct != null);
            Guard.IsTrue<ArgumentException>(tryAgainFunct != null);
            Guard.IsTrue<ArgumentException>(tries > 0);
            Guard.IsTrue<ArgumentException>(timeout > 0);

            int idx = 0;
            while (idx++ < tries)
            {
                try
                {
                    return funct();
                }
                catch (Exception ex)
                {
                    // The predicate is not asked after the last try: with tries = 3 it sees
                    // tryNumber 1 and 2, and a third failure rethrows directly.
                    if ((idx >= tries) || (!tryAgainFunct(ex, idx)))
                    {
                        throw;
                    }
                    // timeout is the pause in milliseconds before the next try, not a limit on
                    // funct.
                    Thread.Sleep(timeout);
                }
            }
            return default(T);
        }

        public static void Using<D>(D disposable, ExecuteVoidWithDisposeDelegate<D> funct, bool checkNull = true) where D : IDisposable
        {
            // With checkNull false, a null disposable is accepted and simply not disposed.
            if (checkNull)
            {
                Guard.IsTrue<ArgumentNullException>(disposable != null);
            }
            Exception catchedExept = null;
            try
            {
                if (funct != null)
                {
                    funct(disposable);
                }
            }
            catch (Exception ex)
            {
                catchedExept = ex;
            }
            // Dispose runs whether or not funct threw, and an exception from funct takes
            // precedence over one from Dispose.
            try
            {
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            catch (Exception ex)
            {
                if (catchedExept == null)
                {
                    catchedExept = ex;
                }
            }
            if (catchedExept != null)
            {
                throw catchedExept;
            }
        }

        public static T MaxWait<T>(int msTimeout, ExecuteDelegate<T> funct)
        {
            Guard.IsTrue<ArgumentException>(msTimeout > 0);
            Guard.IsTrue<ArgumentNullException>(funct != null);

            T result = default(T);
            // lockObj is taken by the worker when it stores an exception and by the caller when it
            // marks the timeout.
            object lockObj = new object();
            bool isTimeout = false;
            Exception exception = null;
            ManualResetEvent completeEvent = new ManualResetEvent(false);

            Thread thread = new Thread(() =>
            {
                try
                {
                    result = funct();
                }
                catch (Exception ex)
                {
                    lock (lockObj)
                    {
                        exception = ex;
                    }
                }
                finally
                {
                    // Set runs in finally, so the wait ends whether funct returned or threw.
                    completeEvent.Set();
                }
            });

            thread.Start();
            // WaitOne returns false when msTimeout milliseconds pass without the event being set.
            if (!completeEvent.WaitOne(msTimeout))
            {
                lock (lockObj)
                {
                    isTimeout = true;
                    if (thread.IsAlive)
                    {
                        thread.Abort();
                    }
                }
            }
            // Join waits for the worker to end before the event is disposed, since the worker's
            // finally block still calls Set.
            thread.Join();
            completeEvent.Dispose();
            if (isTimeout)
            {
                throw new Exception("WAIT_TIMEOUT");
            }
            if (exception != null)
            {
                throw exception;
            }
            return result;
        }

        public static void MaxWait(int msTimeout, ExecuteVoidDelegate funct)
        {
            Execute.MaxWait<bool>(msTimeout, () => {
                funct();
                return true;
            });
        }
    }
}
