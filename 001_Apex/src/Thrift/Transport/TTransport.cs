/*
 * Abstract byte stream that concrete transports implement through Open, Close, Read and Write.
 * ReadAll builds an exact-length read on top of Read, which may return fewer bytes than asked.
 */
namespace Thrift.Transport {
	/// <summary>
	/// Base class for Thrift transport layer.
	/// </summary>
	public abstract class TTransport {

		public abstract bool IsOpen {
			get;
		}

		/// <summary>
		/// Open the transport for reading/writing
		/// </summary>
		/// <exception cref="TTransportException">if the transport could not be opened</exception>
		public abstract void Open();

		/// <summary>
		/// Close the transport.
		/// </summary>
		public abstract void Close();

		/// <summary>
		/// Is there more data to be read? </summary>
		/// <returns>true if the remote side is still alive and feeding us
		/// </returns>
		public bool Peek() {
			// Reports only whether the transport is open; it does not check that any bytes are
			// actually waiting.
			return IsOpen;
		}
		/// <summary>
		/// Read whole frame of data.
		/// </summary>
		/// <param name="buf"></param>
		/// <param name="off"></param>
		/// <param name="len"></param>
		/// <returns></returns>
		public int ReadAll(byte[] buf, int off, int len) {
			// got counts the bytes stored so far. Each Read call writes at buf[off + got] and asks
			// for the remaining length, so partial reads fill the buffer in order.
			int got = 0;
			int ret = 0;

			// With len 0 the loop never runs, and 0 is returned without calling Read. Example: for
			// len 10, Read returns 4 and then 6, so got goes 4, then 10, and 10 is returned.
			while (got < len) {
				ret = Read(buf, off + got, len - got);
				// A zero or negative count means the stream has nothing more to give. ReadAll
				// therefore either returns exactly len or throws; it never returns a short count.
				if (ret <= 0) {
					throw new TTransportException("Could not read " + (len - got) + " bytes from transport.");
				}
				got += ret;
			}
			return got;
		}

		/// <summary>
		/// Read from the underlying transport. Note that this method is not 
		/// guaranteed to block." </summary>
		/// <param name="buf">The buffer coming in which is to be read into. Note that if buf is too small to
		/// contain a deserialized message, then this function will be asked to
		/// the rest of the incoming message. The buffer will not be resized to contain
		/// a full message.</param>
		/// <param name="off">The offset into which buf will be read. This is useful if the buffer is reused
		/// </param>
		/// <param name="len">
		/// The length of data to be read. Note that if len is larger than the amount of available information,
		/// the function will still return immediately. <br></br>
		/// PRECONDITIONS:<br></br>
		/// buf != null.<br></br>
		/// buf is able to hold at least len additional bytes at offest off.<br></br>
		/// POSTCONDITIONS:<br></br>
		/// There is up to len more data available to be read by subsequent calls to read. <br></br>
		/// Between 0 and len bytes have been read from the underlying transport and stored in buf.</param>
		/// <returns>The number of bytes actually read. This may be less than requested.</returns>
		/// <exception cref="TTransportException">
		/// If there was an error reading data </exception>
		public abstract int Read(byte[] buf, int off, int len);


		/// <summary>
		/// Write to the buffer.
		/// </summary>
		/// <param name="buf">The buffer to be written.</param>
		/// <param name="off">The offset from which we should start writing.</param>
		/// <param name="len">The amount to be written.</param>
		/// <exception cref="TTransportException">If there was an error writing data.</exception>
		public abstract void Write(byte[] buf, int off, int len);

		/// <summary>
		/// Flush any pending data out of a transport buffer
		/// </summary>
		/// <exception cref="TTransportException">if a writing error occurs</exception>
		public virtual void Flush() { }
	}
}
