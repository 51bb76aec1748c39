// Stand-in for the RTM chat client's RtmClientException: why a chat request failed.
using System;

namespace Rtm.Connection
{
    public class RtmClientException : Exception
    {
        public RtmClientException(string message) : base(message)
        {
        }
    }
}
