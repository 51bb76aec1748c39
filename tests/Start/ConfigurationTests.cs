/*
 * Covers Configurations as GameCore's start fills it from the built-in text, read back through the
 * OStringKeys with typed getters, and Load's handling of bad lines.
 */
using System.Reflection;
using App;
using Xunit;

namespace Tests.Start
{
    using Assert = Xunit.Assert;

    public class ConfigurationTests
    {
        [Fact]
        public void The_start_reads_the_shipped_configuration_through_its_keys()
        {
            Game.Boot();
            // GameCore.Awake's first step: the built-in config fills GameCore.Configuration.
            typeof(GameCore).GetMethod("ShowAssistant", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            Configurations config = GameCore.Configuration;
            Assert.StartsWith("http://127.0.0.1:", config["serverAddr"]);
            Assert.StartsWith("http://127.0.0.1:", config.Get(OStringKeys.KEY_VERSION_CHECK_URL, string.Empty));
            // Each default given differs from the shipped value, so a key that failed to read
            // would show.
            Assert.Equal(1500, config.GetInt(OStringKeys.KEY_RESTART_DELAY, -1));
            Assert.Equal(15f, config.GetFloat(OStringKeys.KEY_CLIENT_REQ_TIMEOUT, -1f));
            Assert.False(config.GetBool(OStringKeys.KEY_IAP_DEBUG_MODE, true));
            Assert.True(config.GetBool(OStringKeys.KEY_USE_BUILTIN_RES, false));
        }

        [Fact]
        public void A_line_without_a_value_fails_the_load_and_a_bad_number_reads_as_the_default()
        {
            Game.Boot();
            var config = new Configurations();
            // Mixed \r\n and \n line ends load; restartDelay's "15x" loads but reads back as the
            // default below.
            Assert.True(config.Load("logLevel=2\r\nrestartDelay=15x\n"));

            // A key with no "=" fails the whole load.
            Assert.False(config.Load("logLevel=3\nclientReqTimeout"));
            // Nothing of the failed text is taken.
            Assert.Equal(2, config.GetInt(OStringKeys.KEY_LOG_LEVEL, 0));
            // clientReqTimeout, never taken, reads as an empty string.
            Assert.Equal(string.Empty, config[OStringKeys.KEY_CLIENT_REQ_TIMEOUT]);
            Assert.Equal(1500, config.GetInt(OStringKeys.KEY_RESTART_DELAY, 1500));
        }
    }
}
