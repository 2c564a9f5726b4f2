// Stands in for WMI instrumentation (System.Management.Instrumentation): publishing an instance and
// firing an event report the WMI class and its values on the trace output instead of to WMI.
using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace System.Management.Instrumentation
{
	public enum InstrumentationType { Instance, Event }

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
	public class InstrumentationClassAttribute : Attribute
	{
		public InstrumentationClassAttribute(InstrumentationType instrumentationType)
		{
		}
	}

	public class Instrumentation
	{
		public static void Publish(object instanceData)
		{
			Report("instance published", instanceData);
		}

		public static void Fire(object eventData)
		{
			Report("event fired", eventData);
		}

		static void Report(string what, object data)
		{
			StringBuilder text = new StringBuilder("WMI " + what + ": " + data.GetType().Name);
			foreach (FieldInfo field in data.GetType().GetFields())
				text.Append(" " + field.Name + "=" + field.GetValue(data));
			foreach (PropertyInfo property in data.GetType().GetProperties())
				text.Append(" " + property.Name + "=" + property.GetValue(data, null));
			Trace.WriteLine(text.ToString());
		}
	}
}
