using System;

namespace IXDEBEX.Threading
{
	/// <summary>
	/// Delegate representing one refresh event action.
	/// </summary>
	public delegate void RefreshAction();

	/// <summary>
	/// Implementations run TimerAction repeatedly between Start and Stop. Dispose comes from
	/// IDisposable and should release the timer.
	/// </summary>
	public interface IRefresher : IDisposable
	{
		/// <summary>
		/// Start running scheduled action.
		/// </summary>
		void Start();
		/// <summary>
		/// Stop running scheduled action.
		/// </summary>
		void Stop();
		/// <summary>
		/// Action to be performed periodically.
		/// </summary>
		event RefreshAction TimerAction;
		/// <summary>
		/// Set/Get Interval between invocations of scheduled actions.
		/// </summary>
		double Interval {get; set;}
	}
}
