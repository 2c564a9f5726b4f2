// Serves SampleService by remoting in place of the ASP.NET remoting handler, which under Mono never hands the
// SOAPAction header on to the SOAP formatter. App.config declares the well-known SingleCall service and an HTTP
// server channel on 127.0.0.1:8092; the web host (web/nginx.conf) passes /CALDEMEXSampleService/ to it.
using System;
using System.Runtime.Remoting;
using System.Threading;

namespace CALDEMEX.JaltaTor.Chapter41 {

	internal class SampleServiceHost {

		private static void Main(string[] args)
		{
			RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, false);
			Console.WriteLine("SampleService is served at http://127.0.0.1:8092/SampleService.Soap");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
