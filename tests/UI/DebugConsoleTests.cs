using System.IO;
using System.Reflection;
using App;
using Xunit;

namespace Tests.UI
{
    using Assert = Xunit.Assert;

    public class DebugConsoleTests
    {
        [Fact]
        public void The_console_saves_a_new_server_address_under_the_key_the_client_reads()
        {
            Game.Boot();
            // GameCore.Awake's first step: the built-in config is read, as the command saves it back.
            typeof(GameCore).GetMethod("ShowAssistant", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // The command writes the built-in config back into the project's Assets/Resources.
            Directory.CreateDirectory("Assets/Resources");

            string address = "http://127.0.0.1:18081/service.do", cmd = null, param = null;
            DebugConsoleMgr console = DebugConsoleMgr.Instance;
            Assert.True(console.ParseGMCommand("changeserveraddress " + address, ref cmd, ref param));
            console.ExecuteGMCommand(cmd, param);

            // The next start reads the saved file as its built-in config; ONetworkClient takes serverAddr.
            var saved = new Configurations();
            Assert.True(saved.Load(File.ReadAllText("Assets/Resources/builtin_config.txt")));
            Assert.Equal(address, saved["serverAddr"]);
        }

        [Fact]
        public void A_client_command_typed_without_its_parameter_does_nothing()
        {
            Game.Boot();
            string cmd = null, param = null;
            DebugConsoleMgr console = DebugConsoleMgr.Instance;
            Assert.True(console.ParseGMCommand("testdungeon", ref cmd, ref param));
            console.ExecuteGMCommand(cmd, param);
        }
    }
}
