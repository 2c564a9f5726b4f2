/*
 * Writes one message to trace listeners when a configured boolean switch is on, otherwise to debug
 * listeners.
 */
using System;
using System.Diagnostics;

namespace BooleanSwitchSample
{
	class BooleanSwitchSample
	{
		[STAThread]
		static void Main(string[] args)
		{
			BooleanSwitch booleanSwitch = new BooleanSwitch("SomeBooleanSwitch","BooleanSwitch example");
			System.Diagnostics.Trace.WriteLineIf(booleanSwitch.Enabled,"Some Trace information");
			// Debug calls are dropped unless DEBUG is defined at compile time.
			System.Diagnostics.Debug.WriteLineIf(!booleanSwitch.Enabled,"Some Debug information");
		}
	}
}
