using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;

namespace Tests.Server
{
    using Assert = Xunit.Assert;

    // The game server stand-in (stubs/GameServer) in this process on a free port of 127.0.0.1, and the
    // game's ONetworkClient logged in to it through its own login, as ClientControl logs in.
    sealed class Connection : IDisposable
    {
        public readonly GameServer.Server Server = new GameServer.Server();
        public readonly ONetworkClient Client;
        readonly HttpListener m_listener = new HttpListener();

        public Connection()
        {
            Game.Boot();
            Clear();
            int port = FreePort();
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_listener.Start();
            new Thread(() => Server.Run(m_listener)) { IsBackground = true }.Start();

            // The core scene's GameCore, BuildingBehavior and ClientControl, GameCore's own start (the built-in
            // configuration, pointed at this port) and the managers the login and the requests use.
            var core = new GameObject("GameCore");
            core.AddComponent<GameCore>();
            core.AddComponent<BuildingBehavior>();
            // The client's mode, which screens switch through; its Start, which starts the whole core, is kept from running.
            core.AddComponent<ClientControl>().enabled = false;
            GameCore.Configuration.Load("serverAddr=http://127.0.0.1:" + port + "/service.do");
            PreCalcClient.Init();
            ClientContext.Instance.Init();
            TutorialMgr.Initialize();
            SoundMgr.Initialize();
            BackgroundMusicMgr.Initialize();
            new GameObject("ResourceMgr").AddComponent<ResourceMgr>();
            Client = new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            // Its Start, which zeroes the message index, runs on the next frame, as the engine runs it
            // before any reply can come back: a login that came back first would have its requests'
            // index zeroed under them.
            Host.Step(0.02f);
            ONetworkClient.Error? login = null;
            Client.onLogin += (error, message) => login = error;
            Client.RequestLogin(Client.UserName, "");
            StepUntil(() => login != null);
            Assert.Equal(ONetworkClient.Error.None, login);
            // The core lets replies through once it is ready (GameCore).
            Client.CanProcessResponse = true;
        }

        // The client's login as ClientControl carries it on: the player's data asked for (HandleLogin),
        // then a frame of a new client (its Update; its Start, which starts the whole core, is kept
        // from running), the replies to what each sends handed on.
        public ClientControl Login()
        {
            var client = new GameObject("ClientControl").AddComponent<ClientControl>();
            client.enabled = false;
            Request(() => typeof(ClientControl).GetMethod("HandleLogin", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, new object[] { ONetworkClient.Error.None, "" }));
            Assert.True(client.IsReady);
            Request(() => typeof(ClientControl).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, null));
            return client;
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // Steps frames until the condition holds; fails after 10 s.
        public void StepUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed.TotalSeconds < 10, "no reply in time");
                Thread.Sleep(1);
                Host.Step(0.02f);
            }
        }

        // Sends through the game's call, then steps frames until the reply to every request sent
        // has been handed to its handler.
        public void Request(Action send)
        {
            string failure = null;
            Application.LogCallback fault = (text, stack, type) => failure = text.StartsWith("error in response process") ? text : failure;
            Application.logMessageReceived += fault;
            send();
            StepUntil(() => Index("m_responseMessageIndex") == Index("m_messageIndex"));
            Application.logMessageReceived -= fault;
            Assert.True(failure == null, failure);
        }

        // The requests PreCalcClient still waits to see confirmed.
        public static int PreCalcPending => ((System.Collections.Specialized.StringCollection)typeof(PreCalcClient).GetField("sendSet", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Count;

        int Index(string name) => (int)typeof(ONetworkClient).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Client);

        // The test's scene starts and ends empty: the managers the frames run are the test's own.
        static void Clear()
        {
            foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
                UnityEngine.Object.DestroyImmediate(go);
        }

        public void Dispose()
        {
            Clear();
            // The UI root, if the test made one, went with the scene: GameUI forgets it.
            GameUI.Register(null);
            // RtmMgr, which a login starts, leaves its handler on PlayerMgr when it goes.
            typeof(PlayerMgr).GetField("onNameCacheUpdated", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(PlayerMgr.Instance, null);
            m_listener.Stop();
            m_listener.Close();
        }
    }
}
