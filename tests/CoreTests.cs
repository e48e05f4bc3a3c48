/*
 * Tests of saving and loading, network message round trips and the vertical gradient. FreshSave
 * points Application.persistentDataPath at a new folder under the temp path and calls
 * Global.ResetAll, so each save test starts with no save file and reset values. The message tests
 * write through a NetworkWriter and read the bytes back into a fresh object, so every asserted
 * value must come from the bytes.
 */
using System;
using System.IO;
using Globals;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CoreTests
{
	static void FreshSave()
	{
		// A new Guid per call keeps each test's QPQ.sav apart from every other test's.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "qpq-" + Guid.NewGuid());
		Global.ResetAll();
	}

	[Fact]
	public void SaveThenLoadRestoresDecksInventoryAndSwitches()
	{
		FreshSave();
		Global.deck2[3] = 17;
		Global.cardInventory[16] = true;
		Global.switches[4] = true;
		Global.cardsGamesWon = 6;
		SaveLoad.Save();
		// Zeroing after the save means the asserts below can only pass if Load brings the saved
		// values back.
		Global.deck2[3] = 0;
		Global.cardInventory[16] = false;
		Global.switches[4] = false;
		Global.cardsGamesWon = 0;

		SaveLoad.Load();

		Assert.Equal(17, Global.deck2[3]);
		Assert.True(Global.cardInventory[16]);
		Assert.True(Global.switches[4]);
		Assert.Equal(6, Global.cardsGamesWon);
		// 11 cards owned, switch 4, 6 wins / 5.
		Assert.Equal(-10 + 11 + 4 + 1, Global.playerLevel);
	}

	[Fact]
	public void SaveFileThatIsNotJsonLeavesLiveValues()
	{
		FreshSave();
		Global.deck3[0] = 9;
		File.WriteAllText(Application.persistentDataPath + "/QPQ.sav", "not a save");

		// Load and SlotPeek both meet a file that is not JSON; Load must leave deck3's value as it
		// was set just above.
		SaveLoad.Load();
		SaveLoad.SlotPeek();

		Assert.Equal(9, Global.deck3[0]);
		Assert.NotEqual(-1f, SaveLoad.slot1.playTime);
	}

	[Fact]
	public void CardsMessageReadsBackEqual()
	{
		var sent = new MessageData.CardsMessage { score = 300, scorePos = new Vector3(1.5f, -2f, 3f), cardSlot = 7, cardPos = 15, cardID = 41, isReady = true, card1Update = true };
		var writer = new NetworkWriter();
		sent.Serialize(writer);

		var read = new MessageData.CardsMessage();
		// Reading into a new message means every field checked below comes from the written bytes
		// alone.
		read.Deserialize(new NetworkReader(writer.ToArray()));

		Assert.Equal(300, read.score);
		Assert.Equal(-2f, read.scorePos.y);
		Assert.Equal((7, 15, 41), (read.cardSlot, read.cardPos, read.cardID));
		// foeChar, actor and timer are not set on the sent message; they read back as -1, -1 and
		// Global.netTime.
		Assert.Equal(-1, read.foeChar);
		Assert.Equal(-1, read.actor);
		Assert.Equal(Global.netTime, read.timer);
		Assert.True(read.isReady && read.card1Update && !read.card0Update);
	}

	[Fact]
	public void CardListReadsBackEqual()
	{
		// c1 = 200 and c4 = -1 check that a larger value and a negative value both survive the
		// round trip.
		var sent = new NetworkData.cardList { c0 = 1, c1 = 200, c4 = -1, c9 = 41 };
		var writer = new NetworkWriter();
		Unity.GeneratedNetworkCode._WritecardList_NetworkData(writer, sent);

		var read = Unity.GeneratedNetworkCode._ReadcardList_NetworkData(new NetworkReader(writer.ToArray()));

		Assert.Equal(sent, read);
	}

	[Fact]
	public void VerticalGradientColoursTopVertex1AndBottomVertex2()
	{
		var gradient = new GameObject("Label").GetComponent<Gradient>();
		gradient.vertex1 = new Color(1, 0, 0);
		gradient.vertex2 = new Color(0, 0, 1);
		var vh = new VertexHelper();
		// Index 0 is at y 0 and index 1 at y 10. All four start white, so any other colour comes
		// from ModifyMesh.
		foreach (var (x, y) in new[] { (0, 0), (0, 10), (10, 10), (10, 0) })
			vh.AddVert(new UIVertex { position = new Vector3(x, y, 0), color = Color.white });

		gradient.ModifyMesh(vh);

		var v = new UIVertex();
		// Index 1 is the top vertex, with y 10, and takes vertex1; index 0, at y 0, takes vertex2.
		vh.PopulateUIVertex(ref v, 1);
		Assert.Equal(gradient.vertex1, v.color);
		vh.PopulateUIVertex(ref v, 0);
		Assert.Equal(gradient.vertex2, v.color);
	}
}
