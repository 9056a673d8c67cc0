/*
 * Runs action once for every index from fromInclusive up to toExclusive. It starts one worker
 * delegate per processor with BeginInvoke, and each worker claims the next block of 4 indices
 * under a lock. For returns only after EndInvoke has waited on every worker. The action must
 * tolerate concurrent calls in any order.
 */
using System;

namespace DMSShare.Util
{
    public class Parallel
    {
        public static void For(int fromInclusive, int toExclusive, Action<int> action)
        {
            Int32 max = Environment.ProcessorCount;
            // The start is set 4 low because each claim adds 4 before use; from 0 the claims are
            // 0, 4, 8 and so on.
            Int32 index = fromInclusive - 4;
            Int32 chunkSize = 4;
            Object locker = new Object();
            Action fuc = () =>
            {
                while (true)
                {
                    int myIndex = 0;

                    lock (locker) { index += chunkSize; myIndex = index; }

                    for (int i = myIndex; i < myIndex + chunkSize; i += 1)
                    {
                        // A worker ends at the first index at or past the end, so an empty range
                        // calls action zero times.
                        if (i >= toExclusive) { return; }

                        action(i);
                    }
                }
            };
            IAsyncResult[] iars = new IAsyncResult[max];

            for (int i = 0; i < max; i += 1) 
            { 
                iars[i] = fuc.BeginInvoke(null, null); 
            }

            for (int i = 0; i < max; i++)
            {
                // EndInvoke blocks until that worker finishes and rethrows an exception raised
                // inside it.
                fuc.EndInvoke(iars[i]);
            }
        }
    }
}
