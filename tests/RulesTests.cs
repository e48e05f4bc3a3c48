using System.Linq;
using Globals;
using Xunit;
using static QuadCardData.OWNERTYPE;

public class RulesTests
{
	// Card ids with (element: top-left, top-right, bottom-left, bottom-right):
	// 1 (Sky: 2 4 3 4), 2 (Ice: 4 3 3 2), 3 (Fire: 2 2 5 4), 4 (Sky: 5 4 2 1), 6 (Sky: 4 4 2 4),
	// 9 (Nox: 2 4 5 3), 14 (Fire: 6 5 2 5), 22 (Fire: 6 6 4 4), 30 (Nox: 6 6 6 6), 35 (Sky: 7 7 5 4).

	[Theory]
	// Wins both corners: captured, and the scores follow.
	[InlineData(1, 35, Player, Player, 11)]
	// A tie on both corners and a split: nothing changes hands.
	[InlineData(30, 22, Opponent, Player, 10)]
	[InlineData(30, 14, Opponent, Player, 10)]
	// The enemy above wins both corners: the placed card is lost.
	[InlineData(30, 1, Opponent, Opponent, 9)]
	// Fire on Ice: 2 + 1.5 beats 3 and 2.
	[InlineData(2, 3, Player, Player, 11)]
	// Sky on Nox: 5 + 1.5 and 4 + 1.5 beat 5 and 3; the Nox defender gets no bonus.
	[InlineData(9, 4, Player, Player, 11)]
	public void PlacedCardComparesWithTheEnemyAbove(int foeCard, int myCard, QuadCardData.OWNERTYPE above, QuadCardData.OWNERTYPE placed, int playerScore)
	{
		QuadGame game = Table.Match(1, 9, new[] { myCard }, new[] { foeCard });
		Table.Put(game, true, 0, 0);
		Run.Log.Clear();
		Table.Play(game, 0, 4);

		Assert.Equal(above, Table.Holder(game, 0));
		// The turn sound plays once for a flip.
		bool flipped = above == Player || placed == Opponent;
		Assert.Equal(flipped ? 1 : 0, Run.Log.Count(l => l == "[sound] Audio/Cards/CardTurn"));
		Assert.Equal(placed, Table.Holder(game, 4));
		Assert.Equal(playerScore, game.playerScore);
		Assert.Equal(20 - playerScore, game.foeScore);
	}

	[Theory]
	// Princess: the placed card cannot lose (1 against 30 above loses without it).
	[InlineData(1, 30, 0, 1, 4, Opponent, Player)]
	// Tox: the bonus on every pair, Sky on Sky: 4 + 1.5 beats 3 and 4.
	[InlineData(3, 1, 0, 6, 4, Player, Player)]
	// Lawrence: +0.5 for the one adjacent enemy: 4.5 beats 3 and 4.
	[InlineData(4, 1, 0, 6, 4, Player, Player)]
	// Sonya: the card two squares away is attacked.
	[InlineData(5, 1, 0, 35, 8, Player, Player)]
	// Vax: an enemy Fire card two and three squares away is attacked.
	[InlineData(8, 3, 0, 35, 8, Player, Player)]
	[InlineData(8, 3, 0, 35, 12, Player, Player)]
	// Syx: against Nox the placed card counts 100.
	[InlineData(7, 30, 0, 1, 4, Player, Player)]
	// Nix: nothing changes; 6 ties 4 and loses nothing.
	[InlineData(9, 1, 0, 6, 4, Opponent, Player)]
	public void EachSkillChangesItsCompare(int character, int foeCard, int foeSquare, int myCard, int mySquare, QuadCardData.OWNERTYPE foeHeld, QuadCardData.OWNERTYPE mineHeld)
	{
		QuadGame game = Table.Match(1, character, new[] { myCard }, new[] { foeCard });
		Table.Put(game, true, 0, foeSquare);
		Table.Play(game, 0, mySquare, skill: true);

		Assert.True(Global.pSkillUsed);
		Assert.Equal(foeHeld, Table.Holder(game, foeSquare));
		Assert.Equal(mineHeld, Table.Holder(game, mySquare));
	}

	[Fact]
	public void LawrenceBonusStaysOffTheFoesCounters()
	{
		int[] nox = { 30, 30, 30, 30, 30, 30, 30, 30, 30, 30 };
		QuadGame game = Table.Match(1, 4, new[] { 6, 1, 1, 1, 1, 1, 1, 1, 1, 1 }, nox);
		Table.Put(game, true, 0, 5);
		// Lawrence adds 0.5 for the Nox card beside it: 4 + 1.5 + 0.5 ties its 6.
		Table.Play(game, 0, 4, skill: true);
		for (int i = 0; i < 300 && game.compare != QuadGame.CompareState.pause; i++)
			Program.Run(1);

		// The foe's Nox corners against Sky show 6 + 1.5, with no bonus of the player's.
		string[] shown = game.fCards.SelectMany(c => new[] { "TL", "TR", "BL", "BR" }.Select(k => c.transform.Find(k).GetComponent<UnityEngine.UI.Text>().text)).ToArray();
		Assert.Contains("7.5", shown);
		Assert.DoesNotContain("8", shown);
	}

	[Fact]
	public void RikRevealsTheFoesBestCardAndLuxFreezesThePlacedOne()
	{
		QuadGame game = Table.Match(1, 2, new[] { 1 }, new[] { 3, 35, 9 });
		Run.Type("skill", "a");
		Assert.True(game.rikCard.activeSelf);
		Assert.Equal("7", Run.Text(game.rikCard, "TL"));

		game = Table.Match(1, 6, new[] { 1 }, new[] { 3 });
		Table.Play(game, 0, 5, skill: true);
		Assert.True(game.board[1][1].frozen);
		Assert.False(Global.sLux);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(4)]
	[InlineData(5)]
	public void FoePlacesOnAnEmptySquareAtEachDifficulty(int difficulty)
	{
		QuadGame game = Table.Match(1, 9, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new[] { 30, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
		game.difficulty = difficulty;
		Run.Log.Clear();
		Table.Put(game, true, 0, 5);
		Table.Play(game, 0, 4);
		for (int i = 0; i < 600 && game.quadState != QuadGame.CardGameState.playerpick; i++)
			Program.Run(1);

		Assert.Equal(3, Enumerable.Range(0, 16).Count(s => game.board[s % 4][s / 4].id != 0));
		Assert.Equal(2, game.fHand.Count(c => c.isPlaced));
		Assert.DoesNotContain(Run.Log, l => l.Contains("Exception"));
		// The scores are the real ones, not the search's.
		Assert.Equal(20, game.playerScore + game.foeScore);
		int hint = game.Hint();
		Assert.Equal(0, game.board[hint % 4][hint / 4].id);
	}

	[Theory]
	// The last card captures the foe's card above, loses to it, or ties it.
	[InlineData(1, 35, "Game has ended. Player wins!")]
	[InlineData(30, 1, "Game has ended. The Princess wins.")]
	[InlineData(30, 22, "Game has ended in a draw.")]
	public void MatchEndsWhenTheSixteenthCardIsPlaced(int foeCard, int lastCard, string state)
	{
		QuadGame game = Table.Match(1, 9, new[] { 1, 1, 1, 1, 1, 1, lastCard }, new[] { 1, 1, 1, 1, 1, 1, 1, 1, foeCard });
		// Foe cards on squares 0 to 7 and 11, the player's on 8, 9, 10, 12, 13 and 14; 15 is left.
		int[] foeSquares = { 0, 1, 2, 3, 4, 5, 6, 7, 11 }, mySquares = { 8, 9, 10, 12, 13, 14 };
		for (int i = 0; i < foeSquares.Length; i++)
			Table.Put(game, true, i, foeSquares[i]);
		for (int i = 0; i < mySquares.Length; i++)
			Table.Put(game, false, i, mySquares[i]);
		Table.Play(game, 6, 15);
		for (int i = 0; i < 100; i++)
			Program.Run(1);

		Assert.Equal(QuadGame.CardGameState.gameover, game.quadState);
		Assert.Equal(state, Run.Text(game.fullObj, "State"));
	}
}
