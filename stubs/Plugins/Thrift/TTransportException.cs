// Stand-in for Apache Thrift's TTransportException, the error the game's own Thrift/Transport files
// (and the Rtm stand-in's socket) throw when a transport can't read, write or accept.
using System;

namespace Thrift.Transport {
	public class TTransportException : Exception {
		public TTransportException(string message) : base(message) {
		}
	}
}
