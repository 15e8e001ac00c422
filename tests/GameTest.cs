using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game's scene as on a new install, with the leaderboard's requests sent to a closed local port.
public abstract class GameTest
{
	static readonly int closedPort = ClosedPort();

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Engine.played.Clear();
		PlayerMain.TotalCoin = PlayerMain.currentCoin = 0;
		PlayerMain.Pause = PlayerMain.Dss = PlayerMain.SafeCol = false;
		PlayerMain.EMP = PlayerMain.Freezer = PlayerMain.Shocker = PlayerMain.Stealth = false;
		Range.Record = 0;
		Shop.NEC = Shop.Sold = false;
		Sliding.isMoved = true;
		SlotText.NullText = false;
		Rage.Rageactive = Freezer.Freezeractive = false;
		StealthShop.StealthLevel = 0;
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + closedPort);
		Game.Start();
	}

	static int ClosedPort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	protected static GameObject Find(string name)
	{
		return Game.Find(name);
	}

	protected static Transform Place(string name)
	{
		return Find(name).transform;
	}

	protected static string Text(string name)
	{
		return Find(name).GetComponent<TextMesh>().text;
	}

	protected static void Tap(string name)
	{
		Assert.True(Game.Tap(name), name + " is not on the screen");
	}
}
