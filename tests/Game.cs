using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Tests
{
    // Does for a test what the start program does before the game's code runs.
    static class Game
    {
        public static string Folder()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                if (Directory.Exists(Path.Combine(dir.FullName, "001_Apex", "Resources")))
                    return Path.Combine(dir.FullName, "001_Apex");
            throw new DirectoryNotFoundException("001_Apex");
        }

        public static void Boot()
        {
            string resources = Path.Combine(Folder(), "Resources");
            UnityEngine.Host.SetFolders(Folder(), null, null, null, resources);
            UnityEngine.Host.SetMissingResource(File.ReadAllBytes(Path.Combine(resources, "blank_string_table.bytes")));
        }

        // Steps frames while the game is busy with what runs on the real clock or off the frame loop
        // (countdowns, bundle loads); 10 s at most.
        public static void StepWhile(Func<bool> busy)
        {
            var clock = Stopwatch.StartNew();
            while (busy() && clock.Elapsed.TotalSeconds < 10)
            {
                Thread.Sleep(1);
                UnityEngine.Host.Step(0.02f);
            }
        }
    }
}
