// Stand-in for the RTM chat client's TDispatchClient: asks the dispatch address (here the chat
// server stand-in, stubs/ChatServer) for the endpoint of a service, such as "rtmGated", the chat
// gateway. Blocks until the answer comes.
using System.Collections.Generic;
using Thrift.Transport;

namespace Rtm.Connection
{
    public class TDispatchClient
    {
        private readonly string m_host;
        private readonly int m_port;

        public TDispatchClient(string host, int port)
        {
            m_host = host;
            m_port = port;
        }

        /// <summary>
        /// Returns the service's "host:port"; throws RtmClientException when it can't be had.
        /// </summary>
        public string Get(string service)
        {
            var socket = new TSocketClient(m_host, m_port);
            try
            {
                socket.Open();
                socket.WriteFrame(new Dictionary<string, object> { { "op", "dispatch" }, { "service", service } });
                Dictionary<string, object> reply = socket.ReadFrame();
                object error;
                if (reply.TryGetValue("error", out error))
                    throw new RtmClientException(error as string);
                object endpoint;
                if (!reply.TryGetValue("endpoint", out endpoint) || !(endpoint is string))
                    throw new RtmClientException("Dispatch gave no endpoint for \"" + service + "\".");
                return (string)endpoint;
            }
            catch (TTransportException e)
            {
                throw new RtmClientException(e.Message);
            }
            finally
            {
                socket.Close();
            }
        }
    }
}
