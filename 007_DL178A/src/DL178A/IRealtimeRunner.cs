/*
 * Common start and stop contract that DL178AObj uses for whichever runner fits the realtime mode.
 */
using DMSShare.Device.DataLogger;

namespace DL178A
{
    interface IRealtimeRunner
    {
        void Start();
        void Stop(DL178AType DL178AData);
    }
}
