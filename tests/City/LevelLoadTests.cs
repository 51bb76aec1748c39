/*
 * Checks LevelMgr when a level's load callback starts another load. The level loaded second must
 * be the one reported by onLoadingEnd, and only once its post-load task reports full progress.
 * PostLoad is an ITask whose progress the test sets by hand.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests.City
{
    using Assert = Xunit.Assert;

    public class LevelLoadTests
    {
        class PostLoad : ITask
        {
            public float progress;
            public bool TaskHasProgress => true;
            public float TaskProgress => progress;
            public string TaskDescription => string.Empty;
        }

        [Fact]
        public void A_level_loaded_from_another_s_handler_ends_alone_once_its_post_load_task_is_done()
        {
            Game.Boot();
            Host.AddScene("LevelFirst", () => { });
            Host.AddScene("LevelNext", () => { });
            var ended = new List<string>();
            LevelMgr.Instance.onLoadingEnd += ended.Add;
            var next = new PostLoad();
            try
            {
                // The first level's own post-load task never ends; the next level takes over.
                LevelMgr.Instance.LoadLevelAsync("LevelFirst", error => Assert.True(LevelMgr.Instance.LoadLevelAsync("LevelNext", null, null, next)), null, new PostLoad());
                // Thirty steps of 0.1 seconds pass while the next level's task is still at 0 and
                // the first's never moves, so no end is reported.
                for (int i = 0; i < 30; i++) Host.Step(0.1f);
                Assert.Empty(ended);

                next.progress = 1;
                for (int i = 0; i < 30; i++) Host.Step(0.1f);
                Assert.Equal(new[] { "LevelNext" }, ended);
            }
            finally
            {
                Object.DestroyImmediate(LevelMgr.Instance.gameObject);
            }
        }
    }
}
