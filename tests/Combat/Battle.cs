using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using net.velmevel.proto;
using UnityEngine;

namespace Tests.Combat
{
    // What a battle needs before the game's code runs it: the shipped battle data through
    // ResourceMgr's loader hook, and the battle scene's parts (camera, deploy manager, both grids).
    static class Battle
    {
        static GameObject s_scene;

        public static void Load()
        {
            Game.Boot();
            ResourceMgr.ExternalLoader = (string bundle, string name, Type type, out UnityEngine.Object res) =>
            {
                res = Resources.Load(name, type) ?? Resources.Load(bundle + "/" + name, type);
                return res != null;
            };
            HeroMgr.Init();
            AbilityDataTests.LoadCombatData(Path.Combine(Game.Folder(), "Resources"));
            // The screen history a battle enters as a node of, and a new client, in no mode yet, that changes
            // the mode: Awake makes it the client; Start, which would start the whole core, is kept from running.
            ClientContext.Instance.Init();
            new GameObject("ClientControl").AddComponent<ClientControl>().enabled = false;
            CombatMgr.Instance.Init();
        }

        // The campaign sheet's row for TEST_ROAD, chapter 2 at 3 food, read by CampaignMgr; the battle's
        // loader stays.
        public static void ServeCampaign()
        {
            var loader = ResourceMgr.ExternalLoader;
            Sheets.Serve(Sheets.Sheet("CampaignInfo", new[] { "unique_name", "difficulty", "chapter", "food_cost" },
                new[] { "Campaigns", "TEST_ROAD", "CampaignDifficultyNormal", "2", "3" }));
            CampaignMgr.Init();
            ResourceMgr.ExternalLoader = loader;
        }

        // Load, with the UI root and its screens, as the core scene holds it.
        public static GameObject LoadWithUI()
        {
            Load();
            return UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GameUI"));
        }

        // Unload, the UI root going first: left registered, its screens and dialogs would land in the next test.
        public static void Unload(GameObject ui)
        {
            UnityEngine.Object.DestroyImmediate(ui);
            GameUI.Register(null);
            Unload();
        }

        // Leaving the battle scene takes the battle's objects with it (BattleScene.OnDisable); the
        // client's mode and a level still loading go too, so no battle lands in the next test.
        public static void Unload()
        {
            ResourceMgr.ExternalLoader = null;
            DeployMgr.Instance.Clear();
            CombatObjMgr.Instance.Clear();
            CombatMgr.DestroyRoot();
            UnityEngine.Object.DestroyImmediate(s_scene);
            UnityEngine.Object.DestroyImmediate(ClientControl.Instance.gameObject);
            UnityEngine.Object.DestroyImmediate(LevelMgr.Instance.gameObject);
            UnityEngine.Host.Step(0.01f);
        }

        // The attack grid faces +z behind the origin, the defense grid faces it from the other side.
        public static DeployMgr Scene(out DeployAreaArmy attack, out DeployAreaArmy defend)
        {
            s_scene = new GameObject("BattleScene");
            Part<Camera>("Camera").gameObject.tag = "MainCamera";
            DeployMgr mgr = Part<DeployMgr>("DeployMgr");
            attack = Area(Team.TEAM_FRIEND, new Vector3(-6, 0, -24), 0);
            defend = Area(Team.TEAM_ENEMY, new Vector3(6, 0, 24), 180);
            return mgr;
        }

        static T Part<T>(string name) where T : Component
        {
            var go = new GameObject(name);
            go.transform.parent = s_scene.transform;
            return go.AddComponent<T>();
        }

        static DeployAreaArmy Area(Team team, Vector3 position, float yaw)
        {
            // Inactive until its team is set, as a scene's object wakes with its fields loaded.
            var go = new GameObject("DeployArea");
            go.transform.parent = s_scene.transform;
            go.SetActive(false);
            go.transform.position = position;
            go.transform.rotation = Quaternion.Euler(0, yaw, 0);
            DeployAreaArmy area = go.AddComponent<DeployAreaArmy>();
            area.team = team;
            go.SetActive(true);
            return area;
        }

        public static MemHero Hero(string id)
        {
            var hero = new MemHero { id = id, level = 1, colorRank = 1, star = 1 };
            hero.abilityLevels.Add(1);
            return hero;
        }

        // The game's server on this machine for as long as send runs and frames step: each request is
        // answered with an empty reply set; the first of the id asked for comes back.
        public static MsgProto SentRequest(MessageId id, Action send)
        {
            int port = Server.Connection.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var received = new ConcurrentQueue<MsgProto>();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    var body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    body.Position = 0;
                    received.Enqueue((MsgProto)new EvnoRia().Deserialize(body, null, typeof(MsgProto)));
                    context.Response.Close();
                }
            });
            PreCalcClient.Init();
            GameCore.Configuration.Load("serverAddr=http://127.0.0.1:" + port + "/service.do");
            var client = new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            try
            {
                send();
                for (int frame = 0; frame < 500; frame++)
                {
                    UnityEngine.Host.Step(0.01f);
                    foreach (MsgProto msg in received)
                        if (msg.header.id == id)
                            return msg;
                    System.Threading.Thread.Sleep(5);
                }
                return null;
            }
            finally
            {
                UnityEngine.Object.Destroy(client.gameObject);
                listener.Close();
            }
        }
    }
}
