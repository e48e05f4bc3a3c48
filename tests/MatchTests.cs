/*
 * Plays whole matches against the computer and walks the menus that lead to them. InitState(1)
 * fixes Random, so the deal and the foe's moves repeat and the win asserts hold. Match.Start picks
 * character, opponent and deck from the title, and PlayToEnd places the player's cards until
 * gameover. The asserts check the state, panel labels, log lines, Global counters and the save
 * file that is written when the player leaves the result screen.
 */
using System.IO;
using Globals;
using UnityEngine;
using Xunit;

public class MatchTests
{
	[Fact]
	public void WholeMatchAgainstThePrincessEndsRewardsAndSaves()
	{
		// Seed 1 fixes the deal; the player's win below depends on it.
		UnityEngine.Random.InitState(1);
		QuadGame game = Run.NewGame();
		int played = Global.cardsGamesPlayed, won = Global.cardsGamesWon;
		Match.Start();
		Assert.Contains("[sound] princessOpen", Run.Log);
		Assert.Equal(played + 1, Global.cardsGamesPlayed);
		Match.PlayToEnd(game);

		Assert.Equal(QuadGame.CardGameState.gameover, game.quadState);
		Assert.Equal(-1, Match.FirstEmpty(game));
		// The two scores always add to 20 in this match.
		Assert.Equal(20, game.playerScore + game.foeScore);
		string victory = Run.Text(game.fullObj, "Victory");
		Assert.True(game.playerScore > game.foeScore, game.playerScore + " to " + game.foeScore);
		Assert.Equal("Player Wins!", victory);
		Assert.Equal(won + 1, Global.cardsGamesWon);
		// Winning this match adds card 25 to the inventory.
		Assert.True(Global.cardInventory[25]);
		// Leaving the result screen returns to the title and writes the save that is read back
		// below.
		Run.Type("a");
		Assert.Equal(QuadGame.CardGameState.title, game.quadState);
		SaveData saved = JsonUtility.FromJson<SaveData>(File.ReadAllText(Application.persistentDataPath + "/QPQ.sav"));
		Assert.Equal(played + 1, saved.cardsGamesPlayed);
		Assert.Equal(Global.cardsGamesWon, saved.cardsGamesWon);
		Assert.Equal(Global.cardInventory[25], saved.cardInventory[25]);
		// Her own deck is untouched by the practice round.
		Assert.Equal(14, Global.princessDeck[5]);
	}

	[Fact]
	public void BeatingRikUnlocksHimAtTheTitle()
	{
		UnityEngine.Random.InitState(1);
		QuadGame game = Run.NewGame();
		// Deck 1 holds cards 30 to 39, the hand this test needs to beat Rik under seed 1.
		for (int i = 0; i < 10; i++)
			Global.deck1[i] = 30 + i;
		Match.Start(opponent: 1);
		Match.PlayToEnd(game);
		Assert.True(game.playerScore > game.foeScore, game.playerScore + " to " + game.foeScore);
		Assert.Contains("Unlocked Rik the Kobold", Run.Text(game.fullObj, "Victory/Reward"));
		Run.Type("a");

		// Character slot 1, locked before the win, is now taken and sets playerChar to 2.
		Run.Type("hover 0", "a", "hover 1", "a");
		Assert.Equal(QuadGame.CardGameState.chooseOpponent, game.quadState);
		Assert.Equal(2, Global.playerChar);
	}

	[Fact]
	public void ToxPlaysHisOwnDeck()
	{
		QuadGame game = Run.NewGame();
		Match.Start(opponent: 2);
		Assert.Equal("Tox", game.foeNameLabel.GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(10, game.fHand.Count);
		Assert.All(game.fHand, card => Assert.Contains(card.id, Global.toxDeck));
	}

	[Fact]
	public void LockedCharacterAndIncompleteDeckAreRefused()
	{
		QuadGame game = Run.NewGame();
		// A zero in one slot leaves deck 2 with nine cards.
		Global.deck2[4] = 0;
		Run.Type("hover 0", "a", "hover 2", "a");
		Assert.Contains("[sound] Audio/Menu/MenuCancel", Run.Log);
		Assert.Equal(QuadGame.CardGameState.chooseCharacter, game.quadState);

		// Opponent slot 3 sets cardNPC to 4. Deck slot 1, which is deck 2, is refused, so the
		// state stays deckGame.
		Run.Type("hover 0", "a", "hover 3", "a", "hover 1", "a");
		Assert.Equal(QuadGame.CardGameState.deckGame, game.quadState);
		Assert.Equal(4, Global.cardNPC);
	}

	[Fact]
	public void ForfeitFromThePickAsksThenEndsAsALoss()
	{
		UnityEngine.Random.InitState(1);
		QuadGame game = Run.NewGame();
		Match.Start();
		// Runs at most 50 batches of 10 frames until it is the player's pick.
		for (int i = 0; i < 50 && game.quadState != QuadGame.CardGameState.playerpick; i++)
			Program.Run(10);
		Run.Type("b");
		Assert.Equal(QuadGame.CardGameState.abandon, game.quadState);
		Assert.True(game.abandonConfirm.activeSelf);
		Run.Type("b");
		Assert.Equal(QuadGame.CardGameState.playerpick, game.quadState);
		// The first b asks for confirmation again, and a then confirms the forfeit, which counts
		// as a loss.
		Run.Type("b", "a");
		Assert.Equal(QuadGame.CardGameState.gameover, game.quadState);
		Assert.Equal("Forfeited...", Run.Text(game.fullObj, "Victory"));
		Assert.Equal(Global.CARDOUTCOME.foe, Global.cardGameResult);
	}
}
