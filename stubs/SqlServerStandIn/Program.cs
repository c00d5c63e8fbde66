// Stand-in for Microsoft SQL Server and its SQL Server Browser service, which cannot be had on this
// machine. It speaks just the TDS that Mono's SqlClient uses (PRELOGIN without encryption, LOGIN7
// with a SQL login, SQL batches) on one TCP port per named instance, and answers the browser's
// requests on UDP port 1434, all on 127.0.0.1. Its instances, logins and databases come from a text
// file (instances.txt) and live in memory: renamed and dropped databases are not written back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
	public class Instance
	{
		public string Name;
		public int Port;
		public Version Version;
		public string Edition = "";
		public string Login = "";
		public string Password = "";
		public List<string> Databases = new List<string>();
	}

	public class StandInServer : IDisposable
	{
		/// <summary>
		/// Replies are cut into packets of this fixed size. SQL Server instead uses the packet size
		/// the client asks for in LOGIN7 and confirms it with an ENVCHANGE token.
		/// </summary>
		private const int PacketSize = 4096;
		private List<Instance> instances = new List<Instance>();
		private List<TcpListener> listeners = new List<TcpListener>();
		private UdpClient browser;

		public static StandInServer Start(string dataFile)
		{
			StandInServer server = new StandInServer();
			server.Load(dataFile);
			server.browser = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
			Run(server.ServeBrowser);
			foreach (Instance instance in server.instances)
			{
				TcpListener listener = new TcpListener(IPAddress.Loopback, instance.Port);
				listener.Start();
				server.listeners.Add(listener);
				Instance inst = instance;
				Run(() => server.Accept(listener, inst));
			}
			return server;
		}

		private static void Run(ThreadStart start)
		{
			new Thread(start) { IsBackground = true }.Start();
		}

		private void Load(string dataFile)
		{
			Instance current = null;
			foreach (string raw in File.ReadAllLines(dataFile))
			{
				string line = raw.Trim();
				if (line == "" || line.StartsWith("#"))
				{
					continue;
				}
				if (line.StartsWith("["))
				{
					current = new Instance { Name = line.Trim('[', ']') };
					instances.Add(current);
					continue;
				}
				int eq = line.IndexOf('=');
				string key = line.Substring(0, eq).Trim();
				string value = line.Substring(eq + 1).Trim();
				switch (key)
				{
					case "port": current.Port = int.Parse(value); break;
					case "version": current.Version = new Version(value); break;
					case "edition": current.Edition = value; break;
					case "login": current.Login = value; break;
					case "password": current.Password = value; break;
					case "databases": current.Databases.AddRange(value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)); break;
					default: throw new InvalidDataException("Unknown key in " + dataFile + ": " + key);
				}
			}
		}

		public void Dispose()
		{
			browser.Close();
			foreach (TcpListener listener in listeners)
			{
				listener.Stop();
			}
		}

		// SQL Server Browser: 0x02 (broadcast) and 0x03 (one host) list every instance, 0x04 with
		// an instance name gives that instance's port; unknown instances get no answer.
		private void ServeBrowser()
		{
			try
			{
				while (true)
				{
					IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
					byte[] request = browser.Receive(ref remote);
					string name = Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0');
					StringBuilder answer = new StringBuilder();
					foreach (Instance instance in instances)
					{
						if (request[0] == 0x02 || request[0] == 0x03 || (request[0] == 0x04 && string.Equals(name, instance.Name, StringComparison.OrdinalIgnoreCase)))
						{
							// ServerName is always localhost here, while SQL Server Browser
							// reports the computer's name.
							answer.AppendFormat("ServerName;localhost;InstanceName;{0};IsClustered;No;Version;{1};tcp;{2};;", instance.Name, instance.Version, instance.Port);
						}
					}
					if (answer.Length > 0)
					{
						byte[] text = Encoding.ASCII.GetBytes(answer.ToString());
						byte[] reply = new byte[3 + text.Length];
						reply[0] = 0x05;
						reply[1] = (byte)text.Length;
						reply[2] = (byte)(text.Length >> 8);
						text.CopyTo(reply, 3);
						browser.Send(reply, reply.Length, remote);
					}
				}
			}
			catch (ObjectDisposedException) { }
			catch (SocketException) { }
		}

		private void Accept(TcpListener listener, Instance instance)
		{
			try
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					Run(() => Serve(client, instance));
				}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}

		private void Serve(TcpClient client, Instance instance)
		{
			try
			{
				using (client)
				using (NetworkStream stream = client.GetStream())
				{
					bool loggedIn = false;
					byte type;
					byte[] message;
					while ((message = ReadMessage(stream, out type)) != null)
					{
						TokenWriter reply = new TokenWriter();
						switch (type)
						{
							case 0x12:
								reply.Prelogin(instance.Version);
								break;
							case 0x10:
								loggedIn = Login(instance, message, reply);
								break;
							case 0x01:
								if (loggedIn)
								{
									Execute(instance, Encoding.Unicode.GetString(message, BitConverter.ToInt32(message, 0), message.Length - BitConverter.ToInt32(message, 0)), reply);
								}
								break;
							case 0x06:
								reply.Done(0x20, 0, 0);
								break;
							default:
								reply.Error(instance, 50000, 16, "The SQL Server stand-in does not serve TDS messages of type " + type + ".");
								reply.Done(0x02, 0, 0);
								break;
						}
						Send(stream, reply.ToArray());
						if (!loggedIn && type == 0x10)
						{
							return;
						}
					}
				}
			}
			catch (IOException) { }
		}

		private static byte[] ReadMessage(Stream stream, out byte type)
		{
			MemoryStream message = new MemoryStream();
			byte[] header = new byte[8];
			type = 0;
			do
			{
				if (!ReadFully(stream, header, 8))
				{
					return null;
				}
				type = header[0];
				int length = (header[2] << 8) | header[3];
				byte[] body = new byte[length - 8];
				if (!ReadFully(stream, body, body.Length))
				{
					return null;
				}
				message.Write(body, 0, body.Length);
			}
			while ((header[1] & 0x01) == 0);
			return message.ToArray();
		}

		private static bool ReadFully(Stream stream, byte[] buffer, int count)
		{
			int read = 0;
			while (read < count)
			{
				int n = stream.Read(buffer, read, count - read);
				if (n <= 0)
				{
					return false;
				}
				read += n;
			}
			return true;
		}

		private static void Send(Stream stream, byte[] data)
		{
			byte packetId = 1;
			int offset = 0;
			do
			{
				int chunk = Math.Min(PacketSize - 8, data.Length - offset);
				bool last = offset + chunk == data.Length;
				byte[] packet = new byte[chunk + 8];
				packet[0] = 0x04;
				packet[1] = (byte)(last ? 0x01 : 0x00);
				packet[2] = (byte)((chunk + 8) >> 8);
				packet[3] = (byte)(chunk + 8);
				packet[6] = packetId++;
				Array.Copy(data, offset, packet, 8, chunk);
				stream.Write(packet, 0, packet.Length);
				offset += chunk;
			}
			while (offset < data.Length);
		}

		private static string ReadLoginString(byte[] login, int at)
		{
			return Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, at), BitConverter.ToUInt16(login, at + 2) * 2);
		}

		// LOGIN7: the user name's offset and length stand at 40, the password's at 44; each byte of
		// the password is XORed with 0xA5 and has its nibbles swapped.
		private bool Login(Instance instance, byte[] login, TokenWriter reply)
		{
			string user = ReadLoginString(login, 40);
			byte[] password = new byte[BitConverter.ToUInt16(login, 46) * 2];
			for (int i = 0; i < password.Length; i++)
			{
				int b = login[BitConverter.ToUInt16(login, 44) + i] ^ 0xA5;
				password[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
			}
			bool accepted = user == instance.Login && Encoding.Unicode.GetString(password) == instance.Password;
			Console.WriteLine("{0}: login {1} {2}", instance.Name, user, accepted ? "accepted" : "refused");
			if (accepted)
			{
				// A successful login sends only the database ENVCHANGE, LOGINACK and DONE. SQL
				// Server also sends language, collation and packet size changes and informational
				// messages.
				reply.EnvChangeDatabase("master");
				reply.LoginAck(instance.Version);
				reply.Done(0, 0, 0);
			}
			else
			{
				reply.Error(instance, 18456, 14, "Login failed for user '" + user + "'.");
				reply.Done(0x02, 0, 0);
			}
			return accepted;
		}

		private const string DbName = @"\[((?:[^\]]|\]\])+)\]";

		/// <summary>
		/// Only the four statement shapes below are understood, after runs of whitespace collapse
		/// to one space. Anything else, however valid in T-SQL, ends in error 50000.
		/// </summary>
		private void Execute(Instance instance, string sql, TokenWriter reply)
		{
			string statement = Regex.Replace(sql.Trim(), @"\s+", " ");
			Console.WriteLine("{0}: {1}", instance.Name, statement);
			Match match;
			lock (instance)
			{
				if (Regex.IsMatch(statement, @"^SELECT name FROM master\.\.sysdatabases$", RegexOptions.IgnoreCase))
				{
					// This returns just the databases from the file. In SQL Server, sysdatabases
					// also lists the system databases master, tempdb, model and msdb.
					reply.Rows("name", instance.Databases);
				}
				else if (Regex.IsMatch(statement, @"^SELECT CONVERT\(nvarchar\(128\), ?SERVERPROPERTY\('Edition'\)\)$", RegexOptions.IgnoreCase))
				{
					reply.Rows("", new List<string> { instance.Edition });
				}
				else if ((match = Regex.Match(statement, @"^ALTER DATABASE " + DbName + @" MODIFY NAME ?= ?" + DbName + "$", RegexOptions.IgnoreCase)).Success)
				{
					string name = Unquote(match.Groups[1]);
					string newName = Unquote(match.Groups[2]);
					int index = IndexOf(instance, name);
					if (index < 0)
					{
						// A missing source database gets the DROP DATABASE message 3701 here as
						// well, whereas SQL Server reports a missing database in ALTER DATABASE
						// with a different error.
						NoSuchDatabase(instance, name, reply);
					}
					else if (IndexOf(instance, newName) >= 0)
					{
						reply.Error(instance, 1801, 16, "Database '" + newName + "' already exists. Choose a different database name.");
						reply.Done(0x02, 0, 0);
					}
					else
					{
						instance.Databases[index] = newName;
						reply.Done(0, 0, 0);
					}
				}
				else if ((match = Regex.Match(statement, @"^DROP DATABASE " + DbName + "$", RegexOptions.IgnoreCase)).Success)
				{
					string name = Unquote(match.Groups[1]);
					int index = IndexOf(instance, name);
					if (index < 0)
					{
						NoSuchDatabase(instance, name, reply);
					}
					else
					{
						instance.Databases.RemoveAt(index);
						reply.Done(0, 0, 0);
					}
				}
				else
				{
					reply.Error(instance, 50000, 16, "The SQL Server stand-in does not know this statement: " + statement);
					reply.Done(0x02, 0, 0);
				}
			}
		}

		private static string Unquote(Group name)
		{
			return name.Value.Replace("]]", "]");
		}

		private static int IndexOf(Instance instance, string database)
		{
			return instance.Databases.FindIndex(d => string.Equals(d, database, StringComparison.OrdinalIgnoreCase));
		}

		private static void NoSuchDatabase(Instance instance, string database, TokenWriter reply)
		{
			reply.Error(instance, 3701, 11, "Cannot drop the database '" + database + "', because it does not exist or you do not have permission.");
			reply.Done(0x02, 0, 0);
		}
	}

	/// <summary>
	/// Writes the tokens of one reply in TDS 7.4 form, little-endian unless noted.
	/// </summary>
	internal class TokenWriter
	{
		private MemoryStream data = new MemoryStream();
		private BinaryWriter writer;

		public TokenWriter()
		{
			writer = new BinaryWriter(data, Encoding.Unicode);
		}

		public byte[] ToArray()
		{
			return data.ToArray();
		}

		// PRELOGIN: VERSION and ENCRYPTION (2, not supported), offsets and lengths big-endian.
		public void Prelogin(Version version)
		{
			writer.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF });
			writer.Write(new byte[] { (byte)version.Major, (byte)version.Minor, (byte)(version.Build >> 8), (byte)version.Build, 0, 0, 2 });
		}

		private void BVarChar(string text)
		{
			writer.Write((byte)text.Length);
			writer.Write(Encoding.Unicode.GetBytes(text));
		}

		public void EnvChangeDatabase(string database)
		{
			writer.Write((byte)0xE3);
			writer.Write((ushort)(3 + 4 * database.Length));
			writer.Write((byte)1);
			BVarChar(database);
			BVarChar(database);
		}

		public void LoginAck(Version version)
		{
			const string program = "Microsoft SQL Server";
			writer.Write((byte)0xAD);
			writer.Write((ushort)(10 + 2 * program.Length));
			// The TDS version in LOGINACK is fixed here, whatever version the client's LOGIN7
			// named. SQL Server answers with the version it agrees on.
			writer.Write(new byte[] { 1, 0x74, 0x00, 0x00, 0x04 });
			BVarChar(program);
			writer.Write(new byte[] { (byte)version.Major, (byte)version.Minor, (byte)(version.Build >> 8), (byte)version.Build });
		}

		public void Error(Instance instance, int number, byte severity, string message)
		{
			writer.Write((byte)0xAA);
			writer.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * instance.Name.Length + 1 + 4));
			writer.Write(number);
			writer.Write((byte)1);
			writer.Write(severity);
			writer.Write((ushort)message.Length);
			writer.Write(Encoding.Unicode.GetBytes(message));
			BVarChar(instance.Name);
			BVarChar("");
			writer.Write(1);
		}

		public void Done(ushort status, ushort command, long rows)
		{
			writer.Write((byte)0xFD);
			writer.Write(status);
			writer.Write(command);
			writer.Write(rows);
		}

		// One NVARCHAR(128) column with its collation, a ROW per value, DONE with the count.
		public void Rows(string column, List<string> values)
		{
			writer.Write((byte)0x81);
			writer.Write((ushort)1);
			writer.Write(0);
			writer.Write((ushort)1);
			writer.Write(new byte[] { 0xE7, 0, 1, 0x09, 0x04, 0xD0, 0x00, 0x34 });
			BVarChar(column);
			foreach (string value in values)
			{
				writer.Write((byte)0xD1);
				writer.Write((ushort)(2 * value.Length));
				writer.Write(Encoding.Unicode.GetBytes(value));
			}
			Done(0x10, 0xC1, values.Count);
		}
	}

	internal static class Program
	{
		private static void Main(string[] args)
		{
			string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instances.txt");
			using (StandInServer.Start(dataFile))
			{
				Console.WriteLine("SQL Server stand-in running with " + dataFile + " (Ctrl+C ends it)");
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
