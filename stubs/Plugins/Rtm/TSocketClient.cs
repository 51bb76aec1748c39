// Stand-in for the RTM chat client's TSocketClient: a Thrift transport over one TCP connection to a
// "host:port" endpoint, carrying the frames the chat server stand-in (stubs/ChatServer) reads: a
// 4-byte big-endian length, then that many bytes of UTF-8 JSON.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using Thrift.Transport;

namespace Rtm.Connection
{
    public class TSocketClient : TTransport
    {
        private readonly string m_host;
        private readonly int m_port;
        private readonly object m_writeLock = new object();
        private TcpClient m_tcp;
        private NetworkStream m_stream;

        public TSocketClient(string endpoint)
        {
            int colon = endpoint == null ? -1 : endpoint.LastIndexOf(':');
            if (colon <= 0 || !int.TryParse(endpoint.Substring(colon + 1), out m_port))
                throw new RtmClientException("Bad endpoint \"" + endpoint + "\", host:port expected.");
            m_host = endpoint.Substring(0, colon);
        }

        public TSocketClient(string host, int port)
        {
            m_host = host;
            m_port = port;
        }

        public override bool IsOpen
        {
            get { return m_tcp != null && m_tcp.Connected; }
        }

        public override void Open()
        {
            try
            {
                m_tcp = new TcpClient();
                m_tcp.NoDelay = true;
                m_tcp.Connect(m_host, m_port);
                m_stream = m_tcp.GetStream();
            }
            catch (SocketException e)
            {
                Close();
                throw new TTransportException("Could not connect to " + m_host + ":" + m_port + ": " + e.Message);
            }
        }

        public override void Close()
        {
            if (m_tcp != null)
            {
                m_tcp.Close();
                m_tcp = null;
                m_stream = null;
            }
        }

        public override int Read(byte[] buf, int off, int len)
        {
            NetworkStream stream = m_stream;
            if (stream == null)
                throw new TTransportException("Transport is closed.");
            try
            {
                return stream.Read(buf, off, len);
            }
            catch (Exception e)
            {
                throw new TTransportException(e.Message);
            }
        }

        public override void Write(byte[] buf, int off, int len)
        {
            NetworkStream stream = m_stream;
            if (stream == null)
                throw new TTransportException("Transport is closed.");
            try
            {
                stream.Write(buf, off, len);
            }
            catch (Exception e)
            {
                throw new TTransportException(e.Message);
            }
        }

        internal void WriteFrame(Dictionary<string, object> message)
        {
            byte[] body = Encoding.UTF8.GetBytes(HSMiniJSON.Json.Serialize(message));
            byte[] frame = new byte[4 + body.Length];
            frame[0] = (byte)(body.Length >> 24);
            frame[1] = (byte)(body.Length >> 16);
            frame[2] = (byte)(body.Length >> 8);
            frame[3] = (byte)body.Length;
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            lock (m_writeLock)
            {
                Write(frame, 0, frame.Length);
                Flush();
            }
        }

        internal Dictionary<string, object> ReadFrame()
        {
            byte[] head = new byte[4];
            ReadAll(head, 0, 4);
            int len = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
            if (len < 0)
                throw new TTransportException("Bad frame length " + len + ".");
            byte[] body = new byte[len];
            ReadAll(body, 0, len);
            var message = HSMiniJSON.Json.Deserialize(Encoding.UTF8.GetString(body)) as Dictionary<string, object>;
            if (message == null)
                throw new TTransportException("Frame is not a JSON object.");
            return message;
        }
    }
}
