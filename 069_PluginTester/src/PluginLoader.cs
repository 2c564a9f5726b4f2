using System;
using System.Collections;
using System.Reflection;
using System.IO;
using CALDEMEX.LorveNix.Plugins.API;


namespace PluginTester
{
    // The class instantiated from the main Application Domain
    public class PluginLoader : MarshalByRefObject
    {
        public ArrayList GetPluginsFromDirectory( string dir )
        {
            Console.WriteLine("About to search for Plugins from within the AppDomain {0}\n", AppDomain.CurrentDomain.FriendlyName);
            ArrayList allPluginNames = new ArrayList();

            //Iterate all dll files in the given directory and load them
            string[] dllFiles = Directory.GetFiles(dir, "*.dll");
            foreach (string dllFile in dllFiles)
            {
                //Load the plugins

                Assembly currAssembly = Assembly.LoadFrom(dllFile);

                //Find the types implementing the IPlugin interface and create an instance of each
                foreach (Type type in currAssembly.GetTypes())
                {
                    Type iface = type.GetInterface("CALDEMEX.LorveNix.Plugins.API.IPlugin");

                    if (iface != null && !type.IsAbstract)
                    {
                        IPlugin currPlugin = (IPlugin)currAssembly.CreateInstance(type.FullName);

                        //Add the PluginName to the names list (the other plugin info is not needed)
                        allPluginNames.Add(currPlugin.PluginName);

                    }
                }//end iterate types
            } //end iterate files
            

            return allPluginNames;
        } //end get PluginsFromDirectory
    }
}
