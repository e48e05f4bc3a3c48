/*
 * Online play tests. StartWithVersionFile serves one HTTP answer with a version string on the
 * loopback interface and starts a game whose version check reads it. One string opens online play
 * and the other opens the version screen. The typed peer deck and peer play commands give the
 * other side's deck and moves. The host's NetworkData fields are checked after each move the
 * player makes.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Globals;
using UnityEngine;
using Xunit;

public class OnlineTests
{
	/// <summary>Serves the version file on this machine and starts the game against it.</summary>
	static QuadGame StartWithVersionFile(string version)
	{
		// Binding to port 0 lets the system choose a free port. The listener is stopped at once so
		// HttpListener can take that port.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		var http = new HttpListener();
		http.Prefixes.Add("http://127.0.0.1:" + port + "/");
		http.Start();
		// The task answers a single request and then stops the listener.
		Task.Run(async () =>
		{
			HttpListenerContext ctx = await http.GetContextAsync();
			byte[] body = Encoding.ASCII.GetBytes(version);
			await ctx.Response.OutputStream.WriteAsync(body);
			ctx.Response.Close();
			http.Stop();
		});
		// verC points the game's version check at this server.
		return Run.NewGame(verC: "http://127.0.0.1:" + port + "/ver.txt");
	}

	[Fact]
	public void VersionFileOpensOnlinePlayOrTheVersionScreen()
	{
		QuadGame game = StartWithVersionFile("10900");
		Run.Type("hover 1", "a");
		Assert.Equal(QuadGame.CardGameState.chooseCharacter, game.quadState);
		Assert.True(Global.playingOnline);

		game = StartWithVersionFile("10800");
		Run.Type("hover 1", "a");
		Assert.True(game.versionInfo.activeSelf);
		// a on the version screen logs an OpenURL line, which is asserted below.
		Run.Type("a");
		Assert.Contains("OpenURL http://games.example/quad/downloads/", Run.Log);
		Run.Type("hover 1", "a", "b");
		Assert.False(game.versionInfo.activeSelf);
		Assert.Equal(QuadGame.CardGameState.title, game.quadState);
	}

	[Fact]
	public void HostMatchExchangesDecksAndMovesThroughNetworkData()
	{
		QuadGame game = StartWithVersionFile("10900");
		// After online is chosen, three a presses reach matchwaiting. The host's cards_0 is
		// already filled at that point.
		Run.Type("hover 1", "a", "a", "a");
		Assert.Equal(QuadGame.CardGameState.matchwaiting, game.quadState);
		NetworkData host = game.netController.GetComponent<NetworkData>();
		Assert.Equal(5, host.cards_0.c4);

		// Ten card ids and one more number. The foe's deck becomes 11 to 20, and the foe is then
		// shown as Tox.
		Run.Type("peer deck 11 12 13 14 15 16 17 18 19 20 3");
		Assert.Equal("Tox", game.foeNameLabel.GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(QuadGame.CardGameState.playerpick, game.quadState);
		Assert.Equal(11, Global.onlineFoeDeck[0]);
		// Eight turns each fill the sixteen squares. Each turn the player places a card, frames
		// run until foeWaiting, then the peer plays card 11 + turn into the first empty square.
		for (int turn = 0; turn < 8; turn++)
		{
			Run.Type("a", "hover " + Match.FirstEmpty(game), "a");
			// The host's fields hold the move just made: a board square, and the id of the hand
			// card at cardSlot.
			Assert.True(host.cardPos >= 0 && host.cardID == game.pHand[host.cardSlot].id);
			for (int i = 0; i < 100 && game.quadState != QuadGame.CardGameState.foeWaiting; i++)
				Program.Run(1);
			Run.Type("peer play " + turn + " " + Match.FirstEmpty(game) + " " + (11 + turn));
			Assert.Contains(game.board.SelectMany(c => c), c => c.id == 11 + turn && c.OriginalOwner == QuadCardData.OWNERTYPE.Opponent);
			for (int i = 0; i < 300 && game.quadState != QuadGame.CardGameState.playerpick && game.quadState != QuadGame.CardGameState.gameover; i++)
				Program.Run(1);
		}
		Assert.Equal(QuadGame.CardGameState.gameover, game.quadState);
		Run.Type("a");
		SaveData saved = JsonUtility.FromJson<SaveData>(System.IO.File.ReadAllText(Application.persistentDataPath + "/QPQ.sav"));
		Assert.Equal(1, saved.onlineGamesPlayed);
		// A win is counted only when the player's score is higher.
		Assert.Equal(game.playerScore > game.foeScore ? 1 : 0, saved.onlineGamesWon);
	}

	[Fact]
	public void BackWhileWaitingReloadsTheSceneToTheTitle()
	{
		QuadGame game = StartWithVersionFile("10900");
		// b while waiting, then five waits, reloads the scene. SceneBuilder.Game is then a new
		// game at the title, and online play is off.
		Run.Type("hover 1", "a", "a", "a", "b", "wait 5");
		Assert.NotSame(game, SceneBuilder.Game);
		Assert.Equal(QuadGame.CardGameState.title, SceneBuilder.Game.quadState);
		Assert.False(Global.playingOnline);
	}

	[Fact]
	public void MessageDataConnectsAndReadsBackATurn()
	{
		Run.NewGame();
		MessageData data = new GameObject("net").AddComponent<MessageData>();
		data.SetupClient();
		Assert.Contains("Connected to server", Run.Log);
		// The turn sent reaches the score handler, which logs it with 0.
		data.SendTurn(0, 3, 6, 41);
		Assert.Contains("OnScoreMessage 0", Run.Log);
	}
}
