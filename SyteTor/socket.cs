/*
 * Wraps a TcpClient to exchange protobuf-net messages, each preceded by its length as a base-128
 * varint. Receive logs any failure and returns null, which OneOrder treats as "no order". The
 * 30-second receive timeout makes a stalled read throw, so it also ends as null. SendAndClose
 * sends a last message and then closes the connection whether or not the send worked.
 */
using System;
using System.IO;
using System.Net.Sockets;
using ProtoBuf;

namespace SyteTor
{
	public class socket
	{
		public socket(TcpClient client)
		{
			this.Connection = client;
			// A blocked read longer than 30000 ms throws, and Receive returns null.
			client.ReceiveTimeout = 30000;
		}

		public T Receive<T>() where T : class, new()
		{
			try
			{
				Stream stream = this.Connection.GetStream();
				return Serializer.DeserializeWithLengthPrefix<T>(stream, PrefixStyle.Base128);
			}
			catch (Exception ex)
			{
				LogStart.WriteLogGT(null, "Błąd Receive", ex.Message);
			}
			return default(T);
		}

		public void Send<T>(T t) where T : class
		{
			// The whole message, prefix included, is built in memory and written with a single
			// socket Send.
			MemoryStream memoryStream = new MemoryStream();
			Serializer.SerializeWithLengthPrefix<T>(memoryStream, t, PrefixStyle.Base128);
			this.Connection.Client.Send(memoryStream.ToArray());
		}

		public void SendAndClose<T>(T t) where T : class
		{
			try
			{
				this.Send<T>(t);
				// The 100 ms pause before closing gives the reply time to leave before the
				// connection is torn down.
				System.Threading.Thread.Sleep(100);
			}
			catch
			{
			}
			finally
			{
				this.Connection.Close();
			}
		}

		public void Close()
		{
			this.Connection.Close();
		}

		private const int BUF_SIZE = 16777216;

		public TcpClient Connection;

		public int delay;
	}
}
