// Stand-in for the RTM chat client's TRtmClient: one connection to the chat gateway. Connecting
// runs on its own thread; once open, a reading thread hands answers to the requests' callbacks and
// pushed messages to the processor, and tells the processor when the connection ends.
using System;
using System.Collections.Generic;
using System.Threading;
using Rtm.Connection;
using Rtm.Rpc;
using Thrift.Transport;

namespace Rtm
{
    public class TRtmClient
    {
        private readonly TSocketClient m_socket;
        private readonly RtmClientProcessor m_processor;

        /// <summary>
        /// The chat requests, sent over this connection.
        /// </summary>
        public readonly RtmClient client;

        public TRtmClient(TSocketClient socket, RtmClientProcessor processor)
        {
            m_socket = socket;
            m_processor = processor;
            client = new RtmClient(socket);
        }

        public void AsyncConnect(Action<bool, string> callback)
        {
            var thread = new Thread(() =>
            {
                try
                {
                    m_socket.Open();
                }
                catch (TTransportException e)
                {
                    callback(false, e.Message);
                    return;
                }
                var reader = new Thread(ReadLoop);
                reader.IsBackground = true;
                reader.Start();
                callback(true, string.Empty);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Close()
        {
            m_socket.Close();
        }

        private void ReadLoop()
        {
            string reason = "Connection closed.";
            try
            {
                while (true)
                {
                    Dictionary<string, object> message = m_socket.ReadFrame();
                    if (message.ContainsKey("push"))
                        Dispatch(message);
                    else
                        client.Answer(message);
                }
            }
            catch (TTransportException e)
            {
                reason = e.Message;
            }
            m_socket.Close();
            client.FailAll(reason);
            m_processor.EventConnectionClosed();
        }

        private void Dispatch(Dictionary<string, object> push)
        {
            byte mtype = (byte)RtmClient.GetLong(push, "mtype");
            long from = RtmClient.GetLong(push, "from");
            string body = push.ContainsKey("body") ? push["body"] as string : null;
            long mid = RtmClient.GetLong(push, "mid");
            int time = (int)RtmClient.GetLong(push, "time");
            switch (push["push"] as string)
            {
                case "msg":
                    m_processor.RecvMessage(from, mtype, body, mid, time);
                    break;
                case "groupmsg":
                    m_processor.RecvMessageGroup(RtmClient.GetLong(push, "gid"), from, mtype, body, mid, time);
                    break;
                case "kickout":
                    m_processor.KickedOut();
                    break;
            }
        }
    }
}
