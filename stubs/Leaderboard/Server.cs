// Stand-in for the online leaderboard's server (not the real service). On 127.0.0.1 and the port it is given, it answers
// GET /lb/<code>/pipe/<start>/<count> with <count> entries from place <start> of a scores file ("name|score" a line),
// highest score first, one entry a line: name|score. The target may be a full URL, as a client sends it to a proxy.
//   dotnet run --project stubs/Leaderboard -- PORT SCORES_FILE
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class Server
{
	public static void Main(string[] args)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		Console.WriteLine("leaderboard stand-in on 127.0.0.1:" + args[0] + " with " + args[1]);
		Serve(listener, args[1]).Wait();
	}

	public static async Task Serve(TcpListener listener, string scoresFile)
	{
		while (true)
		{
			TcpClient client = await listener.AcceptTcpClientAsync();
			_ = Answer(client, scoresFile);
		}
	}

	// Asynchronous, so that waiting for a client holds no thread that the client (in the same process, in the tests) needs.
	static async Task Answer(TcpClient client, string scoresFile)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream);
			string[] request = (await reader.ReadLineAsync() ?? "").Split(' ');
			while (!string.IsNullOrEmpty(await reader.ReadLineAsync()))
			{
			}
			string body = request.Length == 3 && request[0] == "GET" ? Places(request[1], scoresFile) : null;
			byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
			string head = (body == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n";
			await stream.WriteAsync(Encoding.ASCII.GetBytes(head));
			await stream.WriteAsync(bytes);
		}
	}

	// The body for the target, or null when it is not a leaderboard request. Out of range gives an empty body.
	static string Places(string target, string scoresFile)
	{
		string[] parts = new Uri(new Uri("http://localhost"), target).AbsolutePath.Split('/');
		if (parts.Length != 6 || parts[1] != "lb" || parts[3] != "pipe" || !int.TryParse(parts[4], out int start) || !int.TryParse(parts[5], out int count) || start < 0 || count < 0)
			return null;
		return string.Join("\n", File.ReadAllLines(scoresFile).Where(line => line.Contains('|')).Select(line => line.Split('|'))
			.OrderByDescending(fields => int.Parse(fields[1])).Skip(start).Take(count).Select(fields => fields[0] + "|" + fields[1]));
	}
}
