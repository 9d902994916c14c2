// Stand-in for the game's web server (Create_Pseudo.php and PlayerPrefs.php). It listens on
// 127.0.0.1, port SERVER_PORT (default 8080), and takes requests as a proxy receives them, with the
// whole address in the request line. Each POST's fields are appended to the file SERVER_FILE
// (default server-posts.txt), a line each: the script's name, a tab, the fields url-encoded.
// A GET of Create_Pseudo.php answers the pseudos the file holds, one a line.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class Server
{
	public static void Main()
	{
		int port = int.Parse(Environment.GetEnvironmentVariable("SERVER_PORT") ?? "8080");
		string file = Environment.GetEnvironmentVariable("SERVER_FILE") ?? "server-posts.txt";
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("listening on 127.0.0.1:" + port + ", posts go to " + Path.GetFullPath(file));
		while (true)
		{
			using TcpClient client = listener.AcceptTcpClient();
			using NetworkStream stream = client.GetStream();
			try
			{
				Answer(stream, file);
			}
			catch (IOException e)
			{
				Console.WriteLine("dropped: " + e.Message);
			}
		}
	}

	private static void Answer(NetworkStream stream, string file)
	{
		string[] request = ReadLine(stream).Split(' ');
		int length = 0;
		for (string header = ReadLine(stream); header != ""; header = ReadLine(stream))
			if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
				length = int.Parse(header.Substring(15).Trim());
		byte[] body = new byte[length];
		for (int read = 0; read < length;)
			read += stream.Read(body, read, length - read);
		string script = request[1].Split('?')[0].Split('/').Last();
		string reply = "";
		if (request[0] == "POST")
		{
			File.AppendAllText(file, script + "\t" + Encoding.UTF8.GetString(body) + "\n");
			Console.WriteLine("POST " + script + " " + Encoding.UTF8.GetString(body));
		}
		else if (script == "Create_Pseudo.php" && File.Exists(file))
			reply = string.Concat(File.ReadAllLines(file)
				.Where(l => l.StartsWith("Create_Pseudo.php\t"))
				.SelectMany(l => l.Split('\t')[1].Split('&'))
				.Where(f => f.StartsWith("Pseudo="))
				.Select(f => WebUtility.UrlDecode(f.Substring(7)) + "\n"));
		byte[] content = Encoding.UTF8.GetBytes(reply);
		byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
			+ content.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(head);
		stream.Write(content);
	}

	private static string ReadLine(NetworkStream stream)
	{
		var line = new StringBuilder();
		for (int b = stream.ReadByte(); b != -1 && b != '\n'; b = stream.ReadByte())
			if (b != '\r')
				line.Append((char)b);
		return line.ToString();
	}
}
