/*
 * Identity factory: the base GetTransport returns the transport it is given unchanged, and a
 * subclass can override it to return a wrapper instead.
 */
namespace Thrift.Transport {
	/// <summary>
	/// Factory for creating TTransport instances.
	/// </summary>
	public class TTransportFactory {

		/// <summary>
		/// Return a wrapped instance of the base Transport.
		/// </summary>
		/// <param name="trans">Transport to be wrapped</param>
		/// <returns>Wrapped Transport</returns>
		public virtual TTransport GetTransport(TTransport trans) {
			return trans;
		}
	}
}
