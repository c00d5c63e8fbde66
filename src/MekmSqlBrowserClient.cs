using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MEKM3.Remote.Client
{
	public class MekmSqlBrowserClientEventArgs : EventArgs
	{
		public MekmSqlBrowserClientEventArgs(string[] instances)
		{
			Instances = instances;
		}

		/// <summary>
		/// The instances of one reply as HOST\INSTANCE.
		/// </summary>
		public string[] Instances { get; private set; }
	}

	/// <summary>
	/// Asks SQL Server Browser services on UDP port 1434 for their instances. The searches run in
	/// the background; their events come on the thread that started them.
	/// </summary>
	public class MekmSqlBrowserClient
	{
		private const int BrowserPort = 1434;
		private const int ReplyTimeout = 2000;
		private IPAddress browseAddress;

		public event EventHandler<MekmSqlBrowserClientEventArgs> SqlInstance;
		public event ThreadExceptionEventHandler ThreadException;

		/// <param name="browseAddress">Where StartGetInstances() sends its request: the broadcast
		/// address of the network, or one machine's address.</param>
		public MekmSqlBrowserClient(IPAddress browseAddress)
		{
			this.browseAddress = browseAddress;
		}

		/// <summary>
		/// Browses the network (request 0x02 to the browse address).
		/// </summary>
		public void StartGetInstances()
		{
			Start(0x02, null);
		}

		/// <summary>
		/// Asks one machine, by host name or IP address (request 0x03).
		/// </summary>
		public void StartGetInstances(string host)
		{
			Start(0x03, host);
		}

		private void Start(byte request, string host)
		{
			SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
			Thread thread = new Thread(() =>
			{
				try
				{
					IPAddress address = browseAddress;
					if (host != null && !IPAddress.TryParse(host, out address))
					{
						address = Array.Find(Dns.GetHostAddresses(host), a => a.AddressFamily == AddressFamily.InterNetwork);
					}
					using (UdpClient udp = new UdpClient(AddressFamily.InterNetwork))
					{
						udp.EnableBroadcast = true;
						udp.Client.ReceiveTimeout = ReplyTimeout;
						udp.Send(new byte[] { request }, 1, new IPEndPoint(address, BrowserPort));
						while (true)
						{
							IPEndPoint remote = null;
							byte[] reply;
							try
							{
								reply = udp.Receive(ref remote);
							}
							catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
							{
								break;
							}
							string[] instances = ReadInstances(reply);
							if (instances.Length > 0)
							{
								context.Post(s => SqlInstance?.Invoke(this, new MekmSqlBrowserClientEventArgs(instances)), null);
							}
						}
					}
				}
				catch (Exception ex)
				{
					context.Post(s => ThreadException?.Invoke(this, new ThreadExceptionEventArgs(ex)), null);
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// A reply is 0x05, a two-byte length and records of "key;value;" pairs, each record ending
		/// in ";;"; every record with ServerName and InstanceName gives "SERVER\INSTANCE".
		/// </summary>
		internal static string[] ReadInstances(byte[] reply)
		{
			List<string> instances = new List<string>();
			if (reply.Length < 3 || reply[0] != 0x05)
			{
				return instances.ToArray();
			}
			string text = Encoding.ASCII.GetString(reply, 3, Math.Min(reply.Length - 3, reply[1] | (reply[2] << 8)));
			foreach (string record in text.Split(new[] { ";;" }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = record.Split(';');
				Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				for (int i = 0; i + 1 < parts.Length; i += 2)
				{
					values[parts[i]] = parts[i + 1];
				}
				if (values.ContainsKey("ServerName") && values.ContainsKey("InstanceName"))
				{
					instances.Add(values["ServerName"] + "\\" + values["InstanceName"]);
				}
			}
			return instances.ToArray();
		}
	}
}
