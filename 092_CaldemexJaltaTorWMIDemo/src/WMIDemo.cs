/*
 * Console program that publishes a WMIDemoProvider instance to WMI through
 * System.Management.Instrumentation, waits for Return, then fires one WMIDemo_SampleEvent carrying
 * true and 7. It waits again before exiting. The instance is published before the first prompt,
 * with the string set in ExposeToWMI.
 */
using System;
using System.Management.Instrumentation;
using System.Management;

namespace Caldemex.JaltaTor.WMIDemo
{
	class WMIDemo
	{
		private WMIDemoProvider m_WMIProvider = new WMIDemoProvider();

		protected void ExposeToWMI()
		{
			// Set before Publish, so the published instance shows this text rather than the
			// constructor's empty string.
			m_WMIProvider.StringVariable = "This is a demonstration of a string variable";
			Instrumentation.Publish(m_WMIProvider);
		}

		public void FireAnEvent()
		{
			WMIDemo_SampleEvent l_SampleEvent = new WMIDemo_SampleEvent();
			l_SampleEvent.booleanVariable = true;
			l_SampleEvent.integerVariable = 7;
			Instrumentation.Fire(l_SampleEvent);
		}

		[STAThread]
		static void Main(string[] args)
		{
			WMIDemo l_WMIDemo = new WMIDemo();
			l_WMIDemo.ExposeToWMI();

			Console.WriteLine("Press the Return Button to Fire an Event!");
            Console.ReadLine();
			l_WMIDemo.FireAnEvent();
			Console.WriteLine("Event Fired - Press the Return Button to Exit!");
            Console.ReadLine();
		}
	}

	/// <summary>
	/// The Event attribute makes instances of this class fireable through Instrumentation.Fire; its
	/// public fields form the event's data.
	/// </summary>
	[InstrumentationClass(InstrumentationType.Event)]
	public class WMIDemo_SampleEvent
	{        
		public bool booleanVariable;
		public int integerVariable;
	}

	[InstrumentationClass(InstrumentationType.Instance)]
	public class WMIDemoProvider
	{
		public WMIDemoProvider()
		{
			stringVariable = "";			
		}

		private string stringVariable;

		public string StringVariable
		{
			set { stringVariable = value; }
			get { return stringVariable; }
		}
	}
}
