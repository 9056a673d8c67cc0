/*
 * Modes and units for data logger settings. Several members are aliases of another member's value,
 * such as FFT_MODE = FFT; TempUnit fixes C and F at 1 and 2.
 */
namespace DMSShare.Device.DataLogger
{
	public enum SelectMode
	{
		Manual,
		Instant
	}
	public enum StorageMode
	{
		Store,
		RealTime
	}
	public enum RecordMode
	{
		Normal,
		MotionDetection
	}

	public enum RealtimeMode
	{
		Normal,
		FFT,
		NORMAL_MODE = Normal,
		FFT_MODE = FFT
	}

	public enum SampleUnit
	{
        MS,
		SEC,
        MIN,
        HOUR,
		MicroSecond = MS,
		S = SEC,
		M = MIN,
		H = HOUR
	}
	public enum UnitType
	{
		Auto,
		Sec,
        Min,
        Hour,
		Second = Sec,
		Minute = Min
	}

	public enum TempUnit
	{
        C = 0x01,
        F = 0x02,
	}
}
