/*
 * Drives several components in turn: stores a string through one object and reads it back through
 * another, calls two actions on a third, then publishes an event, disposing each object after use.
 */
using System;

class ServicedApplicationClient
{
	[STAThread]
	static void Main(string[] args)
	{
		Console.WriteLine ("Setting shared property to the value 'Hello World'");

		//Make call to SPMSetter object
		ServicedApplication.SPMSetter spmset = new ServicedApplication.SPMSetter();
		spmset.SetProperty("Hello World");

		// A separate object reads the value, so "Hello World" appears only if the setter's value
		// is kept outside that instance.
		ServicedApplication.SPMGetter spmget = new ServicedApplication.SPMGetter();
		Console.WriteLine ("Value obtained from SPMGetter: " + spmget.GetProperty());

		//Explicitly release the objects
		spmset.Dispose();
		spmget.Dispose();

		ServicedApplication.RoleSecurity rs = new ServicedApplication.RoleSecurity();
		Console.WriteLine ("Administrative result: " + rs.PerformAdministrativeAction());
		Console.WriteLine ("Standard result: " + rs.PerformStandardAction());

		//Explicitly release the object
		rs.Dispose();

		ServicedApplication.SampleClass sc = new ServicedApplication.SampleClass();
		sc.PublishEvent("Hello to all client events!");

		//Explicitly release the object
		sc.Dispose();
	}
}
