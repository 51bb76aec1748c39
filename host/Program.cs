// The start program: does the Unity player's part for the game. It points the Unity stand-in at the
// game's folders, makes the scenes the game loads (engine scene files are not shipped, so each is
// built here: its objects and the scripts on them, by name), loads the first and steps frames until
// the game quits.
//
//   dotnet run --project host [-- "<page>?<server host:port>&<asset server>&<user>&<session>"]
//
// Without the argument the game reads its server from serverAddr in Resources/builtin_config.txt.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Start(GameFolder(), args.Length > 0 ? args[0] : "");
            var clock = Stopwatch.StartNew();
            while (!UnityEngine.Host.quitRequested)
            {
                float frame = (float)clock.Elapsed.TotalSeconds;
                clock.Restart();
                UnityEngine.Host.Step(frame);
                Thread.Sleep(15);
            }
            return 0;
        }

        // The game's folder (001_Apex: Resources, StreamingAssets) in the checkout this program was built in.
        public static string GameFolder()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                if (Directory.Exists(Path.Combine(dir.FullName, "001_Apex", "Resources")))
                    return Path.Combine(dir.FullName, "001_Apex");
            throw new DirectoryNotFoundException("001_Apex not found above " + AppContext.BaseDirectory);
        }

        // Sets the folders and the start arguments, adds the scenes and asks for the first one.
        public static void Start(string game, string srcValue)
        {
            string local = Path.Combine(AppContext.BaseDirectory, "Data");
            UnityEngine.Host.SetFolders(game, Path.Combine(local, "Persistent"), Path.Combine(local, "StreamingAssets"),
                Path.Combine(local, "Temp"), Path.Combine(game, "Resources"));
            Application.srcValue = srcValue;
            // The game's string table is embedded by the engine's build, which is not here: a blank one
            // (every string empty) stands in for it.
            UnityEngine.Host.SetMissingResource(File.ReadAllBytes(Path.Combine(game, "Resources", "blank_string_table.bytes")));

            // The first scene: the launcher, which loads the two below.
            UnityEngine.Host.AddScene("Start", () => Add("GameLauncher", "GameLauncher"));
            // The UI root (SceneUtility.Launcher).
            UnityEngine.Host.AddScene("Launcher", () => UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GameUI")));
            // The core (SceneUtility.Core): GameCore with the components it looks up, then the client and
            // the building behaviour that the player data and city handlers use.
            UnityEngine.Host.AddScene("Core", () =>
            {
                Add("GameCore", "GameCore", "FPSDisplay", "ClientControl");
                Add("ONetworkClient", "ONetworkClient");
                Add("BuildingBehavior", "BuildingBehavior");
            });
            // The city's level (EnterCityHelper.CITY1); its art is not here, so it holds only the troop
            // visual that the city's start tells of the entry (ManorMgr).
            UnityEngine.Host.AddScene("City1", () => Add("CityTroopVisual", "CityTroopVisual"));
            // The crusader mode's level (CrusaderMgr); its art is not here either, so it is empty.
            UnityEngine.Host.AddScene("TocDemoScene", () => { });
            SceneManager.LoadScene(0);
        }

        static void Add(string name, params string[] scripts)
        {
            var go = new GameObject(name);
            foreach (string script in scripts)
            {
                Type type = Type.GetType(script + ", Apex");
                if (type == null)
                    UnityEngine.Debug.LogError("The script " + script + " of " + name + " is not in the game's build.");
                else
                {
                    // A scene file holds each serialized array, empty where the scene sets none.
                    Component c = go.AddComponent(type);
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                        if (f.FieldType.IsArray && f.GetValue(c) == null)
                            f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                }
            }
        }
    }
}
