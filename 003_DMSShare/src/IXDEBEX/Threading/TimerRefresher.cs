/*
 * Runs the TimerAction event repeatedly on a System.Timers.Timer until stopped. Start builds a new
 * timer from Interval, so Interval must be set above zero first, since the timer rejects zero or
 * negative intervals. Stop clears the running flag, which makes any late tick return early, then
 * stops and disposes the timer.
 */
using System;
using System.Timers;

namespace IXDEBEX.Threading
{
	public class TimerRefresher : IRefresher, IDisposable
	{
		private Timer timer;
		private double _interval;
		private bool running = false;

		public double Interval
		{
			get
			{
				return _interval;
			}

			set
			{
				_interval = value;
			}
		}

		public void Start()
		{
			running = true;

			timer = new Timer();
			timer.Interval = this.Interval;
			timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
			timer.Start();
		}

		/// <summary>
		/// Runs on a thread pool thread. With no TimerAction subscriber the invocation throws, and
		/// that exception, like any from a handler, is only written to the console.
		/// </summary>
		private void timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			try
			{
				if (!running)
				{
					return;
				}

				TimerAction();
			}
			catch (Exception ex)
			{
				Console.WriteLine("error: " + ex.Message);
			}
		}

		/// <summary>
		/// If Start was never called, timer is null and the resulting exception is caught and
		/// printed.
		/// </summary>
		public void Stop()
		{
			try
			{
				running = false;
				timer.Stop();
				timer.Dispose();
			}
			catch (Exception ex)
			{
				Console.WriteLine("error: " + ex.Message);
			}
		}

        public void Dispose()
        {
            Stop();
        }

		public event RefreshAction TimerAction;
	}

}
