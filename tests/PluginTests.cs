/*
 * Runs part 069 with one Enter, then checks that it searched from the PluginLoader domain and
 * found the Blue plugin and then the Red plugin.
 */
using Xunit;

namespace Tests
{
    public class PluginTests
    {
        [Fact]
        public void PluginTesterListsThePluginsInCPlugins()
        {
            string output = Part.Run("069", "\n");
            Assert.Contains("About to search for Plugins from within the AppDomain PluginLoader", output);
            Assert.Contains("Plugin Located: Blue Plugin\nPlugin Located: Red Plugin\n", output);
        }
    }
}
