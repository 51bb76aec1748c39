/*
 * Base for server listeners. Accept calls the subclass's AcceptImpl and turns a null result into a
 * TTransportException, so callers never receive null.
 */
namespace Thrift.Transport {
	public abstract class TServerTransport {

		public abstract void Listen();

		public abstract void Close();

		public TTransport Accept() {
			TTransport transport = AcceptImpl();
			if (transport == null) {
				throw new TTransportException("accept() may not return NULL");
			}
			return transport;
		}

		protected abstract TTransport AcceptImpl();
	}
}
