/*
 * Connects over HTTP to a remote SampleService, prints what its GetInformation call returns, then
 * waits for Enter before exiting.
 */
namespace CALDEMEX.JaltaTor.Chapter41
{
    using System;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Http;

    internal class ClientSample
    {

        [STAThread]
        private static void Main(string[] args)
        {
            // open a client channel for the calls to the server
            HttpClientChannel myChannel = new HttpClientChannel();
            ChannelServices.RegisterChannel(myChannel);

            // link between the local object and the remote object
            RemotingConfiguration.RegisterWellKnownClientType(
              typeof (SampleService),
              "http://localhost/CALDEMEXSampleService/SampleService.Soap");

            // Because the type was registered as a well-known client type above, this new gives a
            // proxy to the server URL instead of a local object, so both registrations must come
            // first.
            SampleService MySampleService = new SampleService();
            if (MySampleService == null)
                Console.WriteLine("Service Not Found!");
            else
            {
                Console.WriteLine("Calling Some Method on the server");
                Console.WriteLine("");
                // GetInformation runs on the server, and its result comes back through the HTTP
                // channel.
                Console.WriteLine(MySampleService.GetInformation());
                Console.WriteLine("");
            }

            Console.WriteLine("** Press enter to end the client process. **");
            // Keeps the console open until Enter is pressed.
            Console.ReadLine();
        }
    }
}
