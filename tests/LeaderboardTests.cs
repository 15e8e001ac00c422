/*
 * Checks the leaderboard's five places: they stay "-" while requests hit a closed port, and after
 * a restart with a local server as proxy they list the file's highest five scores, highest first.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class LeaderboardTests : GameTest
{
	[Fact]
	public void TopFiveShowsTheStandInsPlacesAndFramesGoOnWithoutIt()
	{
		// Started with no server there: the replies are empty, the score labels keep their text, the frames go on.
		foreach (string place in new[] { "First", "Second", "Third", "Fourth", "Fifth" })
			Assert.Equal("-", Text(place + "Score"));
		Tap("Shop");
		Assert.True(PlayerMain.Shop);

		string scores = Path.GetTempFileName();
		// Six entries, so the lowest, Ed with 100, is expected to drop out of the five places.
		File.WriteAllLines(scores, new[] { "Di|700", "Ann Lee|300", "Bob Ray|900", "Ed|100", "Cy|500", "Flo|200" });
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		_ = Server.Serve(listener, scores);
		// The default proxy now points at this listener, so the game's requests reach the local
		// server.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		PlayerMain.Dss = true;
		Game.Start();
		listener.Stop();
		File.Delete(scores);
		Assert.Equal("Bob", Text("FirstName"));
		Assert.Equal("900", Text("FirstScore"));
		Assert.Equal("Di", Text("SecondName"));
		Assert.Equal("700", Text("SecondScore"));
		Assert.Equal("Cy", Text("ThirdName"));
		Assert.Equal("500", Text("ThirdScore"));
		Assert.Equal("Ann Lee", Text("FourthName"));
		Assert.Equal("300", Text("FourthScore"));
		Assert.Equal("Flo", Text("FifthName"));
		Assert.Equal("200", Text("FifthScore"));
	}
}
