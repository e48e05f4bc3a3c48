/*
 * Title screen tests: the opening music, falling cards, cursor descriptions, the audio and music
 * style options kept across a restart, the help and characters screens, and quit. Each test starts
 * with Run.NewGame, and the settings test reuses its folder to restart with the saved choices.
 * Screen text is read by child path and sounds by log line.
 */
using System.Linq;
using Globals;
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void TitlePlaysMusicTurnsCardsAndCursorShowsDescriptions()
	{
		QuadGame game = Run.NewGame();
		Assert.Contains("[music] Audio/Music/SongA", Run.Log);
		Transform falling = game.fallingCards.transform.Children.First();
		// The rotation is kept so the assert can show the card turned while the input ran.
		Quaternion before = falling.localRotation;
		Run.Type("down");
		Assert.NotEqual(before.eulerAngles.z, falling.localRotation.eulerAngles.z);
		Assert.Equal("Play online in internet or LAN matches.", Run.Text(game.cardChoose, "Description"));
		// From slot 1, two ups pass slot 0 and wrap to the last slot, 7, the one
		// QuitEndsTheProgram takes.
		Run.Type("up", "up");
		Assert.Equal("Close the application.", Run.Text(game.cardChoose, "Description"));
		Run.Type("hover 4");
		Assert.Equal("View game instructions, controls, and credits.", Run.Text(game.cardChoose, "Description"));
	}

	[Fact]
	public void AudioAndMusicStyleCycleAreSavedAndShownAfterRestart()
	{
		QuadGame game = Run.NewGame();
		string folder = Application.persistentDataPath;
		// Each a on slot 5 steps the audio setting. Going from Effects Only back to All On takes
		// two steps.
		Run.Type("hover 5", "a");
		Assert.Equal("Audio: Music Only", Run.Text(game.cardChoose, "Array/Slot5/Name"));
		Run.Type("a");
		Assert.Equal("Audio: Effects Only", Run.Text(game.cardChoose, "Array/Slot5/Name"));
		Assert.Contains("[music stops]", Run.Log);
		// Two steps on slot 6 move the music style from A, whose song plays at start, to C.
		Run.Type("hover 6", "a", "a");
		Assert.Equal("Music Style: C", Run.Text(game.cardChoose, "Array/Slot6/Name"));

		// Restarting on the same folder loads both settings. With effects only, no music line is
		// logged.
		game = Run.NewGame(folder);

		Assert.Equal("Audio: Effects Only", Run.Text(game.cardChoose, "Array/Slot5/Name"));
		Assert.Equal("Music Style: C", Run.Text(game.cardChoose, "Array/Slot6/Name"));
		Assert.DoesNotContain(Run.Log, l => l.StartsWith("[music] "));
		Run.Type("hover 5", "a", "a");
		Assert.Equal("Audio: All On", Run.Text(game.cardChoose, "Array/Slot5/Name"));
		// Turning music back on plays the saved style's song.
		Assert.Contains("[music] Audio/Music/SongC", Run.Log);
		// The no-music track stops the music and starts nothing, even with music on.
		Run.Log.Clear();
		MusicManager.instance.PlayMusic(Global.M_NONE);
		Assert.Equal(new[] { "[music stops]" }, Run.Log);
	}

	[Fact]
	public void HelpAndCharactersOpenWrapAndReturn()
	{
		QuadGame game = Run.NewGame();
		Run.Type("hover 4", "a");
		Assert.True(game.helpScreen.activeSelf);
		Run.Type("b");
		Assert.False(game.helpScreen.activeSelf);
		Assert.Equal(QuadGame.CardGameState.title, game.quadState);

		Run.Type("hover 3", "a");
		Assert.Equal("The Princess", Run.Text(game.charactersScreen, "Name"));
		// The list wraps both ways: two ups reach Nix, and two downs come back to The Princess.
		Run.Type("up", "up");
		Assert.Equal("Nix", Run.Text(game.charactersScreen, "Name"));
		Run.Type("down", "down");
		Assert.Equal("The Princess", Run.Text(game.charactersScreen, "Name"));
		Run.Type("a");
		Assert.False(game.charactersScreen.activeSelf);
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		Run.NewGame();
		Run.Type("hover 7", "a");
		// Quitting sets Engine.quitRequested.
		Assert.True(Engine.quitRequested);
	}
}
