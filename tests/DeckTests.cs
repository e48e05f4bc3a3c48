/*
 * Card menu tests, driven through the same typed commands as a player: browsing the collection,
 * building and saving deck 2, and backing out of the manual pick. Each test begins with
 * Run.NewGame on a new save folder, so only starting cards are owned. Labels are read by their
 * child paths under the menu frame.
 */
using System.IO;
using Globals;
using UnityEngine;
using Xunit;

public class DeckTests
{
	[Fact]
	public void BrowseShowsOwnedAndUnknownCardsThenCloses()
	{
		QuadGame game = Run.NewGame();
		GameObject frame = game.cardMenu.list.frame;
		Run.Type("hover 2", "a", "hover 5", "a");
		Assert.True(frame.activeSelf);
		Assert.Equal("Viewing Card Collection", Run.Text(frame, "Label"));
		Run.Type("hover 1");
		Assert.Equal("#2 Aspect of Clarity", Run.Text(frame, "Description"));
		Run.Type("down");
		Assert.Equal("#3 Aspect of Warmth", Run.Text(frame, "Description"));
		Run.Type("right");
		Assert.Equal("#9 Vice of Prejudice", Run.Text(frame, "Description"));
		Run.Type("right");
		// A fresh save does not own card 15, so its name shows as question marks.
		Assert.Equal("#15 ??????", Run.Text(frame, "Description"));
		Run.Type("b");
		Assert.False(frame.activeSelf);
		Assert.Equal(QuadGame.CardGameState.title, game.quadState);
		// Closing the menu writes the save file.
		Assert.True(File.Exists(Application.persistentDataPath + "/QPQ.sav"));
	}

	[Fact]
	public void DeckTwoIsBuiltEditedConfirmedAndSaved()
	{
		QuadGame game = Run.NewGame();
		GameObject frame = game.cardMenu.list.frame;
		Run.Type("hover 2", "a", "hover 1", "a");
		Assert.Equal("Building Deck #2 (0 / 10)", Run.Text(frame, "Label"));
		// Hovering slot i adds card i + 1, so going from 9 down to 0 builds the deck 10, 9, … 1
		// that is asserted after the reload.
		for (int i = 9; i >= 0; i--)
			Run.Type("hover " + i, "a");
		Assert.Equal("Building Deck #2 (10 / 10)", Run.Text(frame, "Label"));
		// Removing a card, then trying one not owned: neither fills the slot.
		Run.Type("hover 4", "a", "hover 12", "a");
		Assert.Equal("Building Deck #2 (9 / 10)", Run.Text(frame, "Label"));
		Assert.DoesNotContain(13, Global.deck2);
		// Putting card 5 back makes ten cards again. After this pair the menu is closed and the
		// state is back at title.
		Run.Type("hover 4", "a", "hover 12", "a");
		Assert.False(frame.activeSelf);
		Assert.Equal(QuadGame.CardGameState.title, game.quadState);

		// Passing the same folder reloads the save written when the menu closed.
		game = Run.NewGame(Application.persistentDataPath);
		Assert.Equal(new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2, 1 }, Global.deck2.ToArray());
		// The match then deals deck 2.
		Match.Start(deck: 1);
		Assert.Equal(Global.deck2, game.pHand.ConvertAll(c => c.id));
	}

	[Fact]
	public void BackInTheManualPickReturnsToTheDeckChoice()
	{
		QuadGame game = Run.NewGame();
		Run.Type("a", "a", "a", "hover 5", "a", "hover 3", "a");
		Assert.Equal(Global.NAVSTATE.cardManualPick, Global.navState);
		Run.Type("b");
		Assert.False(game.cardMenu.list.frame.activeSelf);
		Assert.True(game.deckChooseInterface.activeSelf);
		Assert.Equal(QuadGame.CardGameState.deckGame, game.quadState);
		// The cursor comes back on slot 5, the deck slot chosen before the manual pick.
		Assert.Equal(5, game.cursor);
	}
}
