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
        readonly GameObject[] m_objects = new GameObject[3];

        public Connection()
        {
            Game.Boot();
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_listener.Start();
            new Thread(() => Server.Run(m_listener)) { IsBackground = true }.Start();

            // GameCore's own start (the built-in configuration, pointed at this port) and the managers
            // the login and the requests use.
            m_objects[0] = new GameObject("GameCore");
            m_objects[0].AddComponent<GameCore>();
            GameCore.Configuration.Load("serverAddr=http://127.0.0.1:" + port + "/service.do");
            PreCalcClient.Init();
            SoundMgr.Initialize();
            BackgroundMusicMgr.Initialize();
            m_objects[1] = new GameObject("ResourceMgr");
            m_objects[1].AddComponent<ResourceMgr>();
            Client = new GameObject("ONetworkClient").AddComponent<ONetworkClient>();
            m_objects[2] = Client.gameObject;
            ONetworkClient.Error? login = null;
            Client.onLogin += (error, message) => login = error;
            Client.RequestLogin(Client.UserName, "");
            StepUntil(() => login != null);
            Assert.Equal(ONetworkClient.Error.None, login);
            // The core lets replies through once it is ready (GameCore).
            Client.CanProcessResponse = true;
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

        int Index(string name) => (int)typeof(ONetworkClient).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Client);

        public void Dispose()
        {
            foreach (GameObject go in m_objects)
                UnityEngine.Object.DestroyImmediate(go);
            m_listener.Stop();
            m_listener.Close();
        }
    }
}
