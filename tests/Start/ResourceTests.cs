using System.IO;
using UnityEngine;
using Xunit;

namespace Tests.Start
{
    using Assert = Xunit.Assert;

    public class ResourceTests
    {
        [Fact]
        public void A_first_initialization_of_the_resources_ends_so_the_preload_can_begin()
        {
            Game.Boot();
            Host.SetFolders(null, null, Path.Combine(Game.Folder(), "StreamingAssets"), null, null);
            PlayerPrefs.DeleteKey("ResourceInitialized");
            var mgr = new GameObject("ResourceMgr").AddComponent<ResourceMgr>();
            try
            {
                // As GameCore starts it on the built-in resources, with the initialization asked for.
                mgr.UseBuiltinRes = true;
                mgr.Init(15f, 1, 2, new string[0]);
                // Its bundles load off the frame loop, so this waits by the clock.
                Game.StepWhile(() => mgr.IsStarting);
                mgr.BeginUpdate("", "", "");
                Game.StepWhile(() => mgr.IsUpdating);
                mgr.BeginInitialize();
                Game.StepWhile(() => mgr.IsInitializing);

                Assert.Equal(ResourceMgr.State.Initialized, mgr.CurrentState);
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(mgr.gameObject);
            }
        }
    }
}
