// Stand-in for the outside servers that the programs call: it serves the version update feed (an
// RSS file) and answers and records Google Analytics beacon requests (/__utm.gif), on 127.0.0.1.
// The programs reach it through a setting (the feed URL) or as their HTTP proxy (http_proxy).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LorvoTix.Stubs
	{
	public sealed class LocalWebServer : IDisposable
		{
		/// <summary>
		/// A transparent 1x1 GIF, the beacon's answer.
		/// </summary>
		private static readonly byte[] Pixel = Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7");

		private readonly TcpListener listener;
		private readonly List<Uri> beaconRequests = new List<Uri>();

		/// <summary>
		/// Listens on 127.0.0.1 at the given port (0: any free one) and serves the feed file under its
		/// own name.
		/// </summary>
		public LocalWebServer(string feedFile, int port)
			{
			FeedFile = feedFile;
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Address = new Uri("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
			new Thread(Serve) { IsBackground = true }.Start();
			}

		public Uri Address { get; private set; }

		public string FeedFile { get; private set; }

		public Uri FeedUrl
			{
			get { return new Uri(Address, Path.GetFileName(FeedFile)); }
			}

		/// <summary>
		/// The full address of every beacon request so far.
		/// </summary>
		public IList<Uri> BeaconRequests
			{
			get
				{
				lock (beaconRequests)
					return beaconRequests.ToArray();
				}
			}

		public void Dispose()
			{
			listener.Stop();
			}

		private void Serve()
			{
			while (true)
				{
				TcpClient client;
				try
					{
					client = listener.AcceptTcpClient();
					}
				catch (SocketException)
					{
					return;
					}
				catch (ObjectDisposedException)
					{
					return;
					}

				using (client)
					{
					try
						{
						Answer(client.GetStream());
						}
					catch (IOException)
						{
						}
					}
				}
			}

		/// <summary>
		/// Reads one request and answers it; a proxy request names the whole address, a direct one
		/// only its path.
		/// </summary>
		private void Answer(NetworkStream stream)
			{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] requestLine = (reader.ReadLine() ?? string.Empty).Split(' ');
			string line;
			while (!string.IsNullOrEmpty(line = reader.ReadLine()))
				{
				}

			if (requestLine.Length < 2)
				return;

			Uri target = new Uri(Address, requestLine[1]);
			if (target.AbsolutePath.EndsWith("/__utm.gif", StringComparison.Ordinal))
				{
				lock (beaconRequests)
					beaconRequests.Add(target);
				Console.WriteLine("beacon: " + target);
				Write(stream, "200 OK", "image/gif", Pixel);
				}
			else if (null != FeedFile && File.Exists(FeedFile) && Path.GetFileName(target.AbsolutePath) == Path.GetFileName(FeedFile))
				{
				Write(stream, "200 OK", "application/rss+xml", File.ReadAllBytes(FeedFile));
				}
			else
				{
				Write(stream, "404 Not Found", "text/plain", Encoding.ASCII.GetBytes("not found"));
				}
			}

		private static void Write(Stream stream, string status, string contentType, byte[] body)
			{
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(body, 0, body.Length);
			stream.Flush();
			}

		/// <summary>
		/// Usage: LorvoTix.Stubs.WebServer.exe FEED.xml [PORT]; runs until ended.
		/// </summary>
		public static void Main(string[] args)
			{
			using (LocalWebServer server = new LocalWebServer(args.Length > 0 ? Path.GetFullPath(args[0]) : null, args.Length > 1 ? int.Parse(args[1]) : 8741))
				{
				if (null != server.FeedFile)
					Console.WriteLine("feed:   " + server.FeedUrl);
				Console.WriteLine("proxy:  " + server.Address);
				Thread.Sleep(Timeout.Infinite);
				}
			}
		}
	}
