/*
 * Abstract, serializable base type with a protected empty constructor and no state.
 */
using System;

namespace DMSShare.Device
{
    [Serializable()]
    public abstract class DeviceBase
    {
        #region Constructor
        protected DeviceBase()
        {

        }
        #endregion
    }
}
