using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share windows, settings files and the process-wide web proxy, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorvoTix.Tests
	{
	/// <summary>
	/// Drives windows as a user would, on the test's own thread.
	/// </summary>
	internal static class Ui
		{
		/// <summary>
		/// Handles window messages until the condition holds, or fails after the given seconds.
		/// </summary>
		public static void PumpUntil(Func<bool> condition, double seconds = 10)
			{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition() && DateTime.Now < end)
				{
				Application.DoEvents();
				Thread.Sleep(10);
				}
			Assert.True(condition());
			}

		/// <summary>
		/// Runs the action once a window of the given type is shown, for instance as a dialog that
		/// blocks the test's call; of several, the one opened last. A file dialog needs a moment to
		/// list its folder before it takes a click.
		/// </summary>
		public static void WhenShown<T>(Action<T> action, double afterSeconds = 0) where T : Form
			{
			EventHandler idle = null;
			DateTime shown = DateTime.MaxValue;
			idle = delegate
				{
				T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
				if (null != form && shown == DateTime.MaxValue)
					shown = DateTime.Now;
				if (null != form && (DateTime.Now - shown).TotalSeconds >= afterSeconds)
					{
					Application.Idle -= idle;
					action(form);
					}
				};
			Application.Idle += idle;
			}

		public static void Click(Control window, string buttonName)
			{
			((IButtonControl)window.Controls.Find(buttonName, true).Single()).PerformClick();
			}
		}
	}
