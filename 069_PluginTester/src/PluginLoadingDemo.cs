using System;
using System.Collections;
using CALDEMEX.LorveNix.Plugins.API;
using System.Runtime.Remoting;

namespace PluginTester
{
    class PluginLoadingDemo
    {
        [STAThread]
        static void Main(string[] args)
        {
            //Create new application domain to load plugins. That way we can unload
            //the domain when we're done
            
            AppDomain ad = AppDomain.CreateDomain("PluginLoader");

            ObjectHandle oh;

            oh = ad.CreateInstance("PluginTester", "PluginTester.PluginLoader");
            PluginLoader l = (PluginLoader) oh.Unwrap();
            ArrayList plugins = l.GetPluginsFromDirectory(@"C:\Plugins");

            AppDomain.Unload(ad);

            foreach(string pluginName in plugins)
            {
                Console.WriteLine("Plugin Located: {0}", pluginName);
            }
            
            Console.ReadLine();
        }
    }
}
