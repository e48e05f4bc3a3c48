/*
 * Refreshes the opponent-selection panel to match the current value of the cursor field, moving
 * the highlight and rewriting the child widgets under chooseOpponent. Each of the ten cursor rows
 * writes a fixed name, star rating, portrait sprite and up to four reward labels. Each filled
 * reward label is dimmed when its matching slot in the shared Globals.Global.cardInventory array
 * is true. The method keeps no state of its own, so whatever changes cursor must call it again for
 * the panel to catch up.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;

public partial class QuadGame : MonoBehaviour
{
	/// <summary>
	/// Looks up every child by its exact name with FindChild, so renaming a child in the scene
	/// hierarchy makes the lookup return null and the following GetComponent call throw. The
	/// highest inventory slot read is 40, so cardInventory must hold at least 41 entries or the
	/// rows that read it throw an index error. A cursor outside 0 to 9 matches no case and leaves
	/// every label as the previous call left it, with only the two enables below applied.
	/// </summary>
	public void UpdateOpponentChoiceCursor()
	{
		// Portrait and Skill Name are switched back on before the switch because row 9 turns both
		// off; without this, moving the cursor from row 9 to any opponent row would leave the
		// portrait and skill label hidden.
		chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().enabled = true;
		chooseOpponent.transform.FindChild ("Skill Name").GetComponent<Text> ().enabled = true;
		// Each opponent case follows the same order: move the cursor, set name, difficulty and
		// portrait, then for each reward write the text, reset the colour to white and dim it to
		// grey if that card is already owned.
		switch(cursor)
		{
		case 0:
			// The cursor keeps x at -243.6 and steps down roughly 52 to 56 units per row, for
			// example 293 here, 238 for row 1 and 183.7 for row 2; a new row needs a y that
			// continues this spacing to line up with its entry.
			chooseOpponent.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 293f);
			chooseOpponent.transform.FindChild ("Name").GetComponent<Text> ().text = "The Princess";
			// Row 0 shows one star by default and is upgraded to two stars just below once slot 25
			// is set.
			chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "Difficulty: ★ (Practice Round)";
			// Slot 25 is the same flag that dims Reward 1 further down, so owning that reward card
			// both greys its label and drops the practice-round wording.
			if (Globals.Global.cardInventory[25])
			{
				chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "Difficulty: ★★";
			}
			chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portPrin2;
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().text = "Character Card: Stalwart Princess";
			// The colour is reset to white before the ownership check because Text keeps whatever
			// colour the previous row left; without the reset, a grey label from another opponent
			// would stay grey here even when this reward is not owned.
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			// Grey 0.2 on each channel marks a reward whose inventory slot is true: with slot 25
			// false the label stays white, with it true the label turns dark grey.
			if (Globals.Global.cardInventory[25])
			{
				chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().text = "Alternate Card: Nimble Princess";
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[26])
			{
				chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().text = "Land Card: Tangled Origins";
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			// Inventory slots are not in row or label order: row 0 reads 25, 26, 13 and 20, so
			// adding a reward means pairing its label with the right slot by hand.
			if (Globals.Global.cardInventory[13])
			{
				chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().text = "Consolation Card: Power of Defense";
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			// Reward 4 holds the consolation card for rows 0 to 4, reading slots 20, 24, 23, 17
			// and 10 in that order.
			if (Globals.Global.cardInventory[20])
			{
				chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			break;
		// Rows 1 to 8 have no ownership-dependent difficulty; their star count is fixed and equals
		// the row number plus one, so row 1 shows two stars and row 8 shows nine.
		case 1:
			chooseOpponent.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 238f);
			chooseOpponent.transform.FindChild ("Name").GetComponent<Text> ().text = "Rik";
			chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "Difficulty: ★★";
			chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portRik2;
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().text = "Character Card: Watchful Kobold";
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[27])
			{
				chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().text = "Alternate Card: Daring Kobold";
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[28])
			{
				chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().text = "Land Card: Hollow Junction";
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[15])
			{
				chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().text = "Consolation Card: Power of Skill";
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[24])
			{
				chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			break;
		case 2:
			chooseOpponent.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 183.7f);
			chooseOpponent.transform.FindChild ("Name").GetComponent<Text> ().text = "Tox";
			chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "Difficulty: ★★★";
			chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portTox2;
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().text = "Character Card: Affable Dragon";
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[29])
			{
				chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().text = "Alternate Card: Vengeful Dragon";
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[30])
			{
				chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().text = "Land Card: Creaking Tines";
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[12])
			{
				chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().text = "Consolation Card: Power of Offense";
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[23])
			{
				chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			break;
		case 3:
			chooseOpponent.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 129.4f);
			chooseOpponent.transform.FindChild ("Name").GetComponent<Text> ().text = "Lawrence";
			chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "Difficulty: ★★★★";
			chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portLaw2;
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().text = "Character Card: Burly Protector";
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[31])
			{
				chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().text = "Alternate Card: Unstoppable Protector";
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[32])
			{
				chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().text = "Land Card: Buried Hamlet";
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[14])
			{
				chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().text = "Consolation Card: Power of Health";
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[17])
			{
				chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			break;
		case 4:
			chooseOpponent.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 77.4f);
			chooseOpponent.transform.FindChild ("Name").GetComponent<Text> ().text = "Sonya";
			chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "Difficulty: ★★★★★";
			chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portSonya2;
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().text = "Character Card: Wary Huntress";
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[33])
			{
				chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().text = "Alternate Card: Fatal Huntress";
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[34])
			{
				chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().text = "Land Card: Collapsed Haven";
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[11])
			{
				chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().text = "Consolation Card: Cleansing River";
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[10])
			{
				chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			break;
		// Row 5 offers only three rewards, so its consolation card sits in the Reward 3 label and
		// Reward 4 is blanked below.
		case 5:
			chooseOpponent.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 21.6f);
			chooseOpponent.transform.FindChild ("Name").GetComponent<Text> ().text = "Lux";
			chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "Difficulty: ★★★★★★";
			chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portLux2;
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().text = "Character Card: Shining Dragon";
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[39])
			{
				chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().text = "Alternate Card: White Despair";
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			// Reward 2 here reads slot 18, outside the 25 to 40 range the other character and
			// alternate cards use, so the slot has to be taken as written rather than inferred
			// from the row.
			if (Globals.Global.cardInventory[18])
			{
				chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().text = "Consolation Card: Wall of Hope";
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[22])
			{
				chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			// An unused label is given empty text and reset to white without an inventory check,
			// so it neither shows text nor carries a grey colour from the previous row.
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().text = "";
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			break;
		// Rows 6 and 7 also use three reward labels, with Reward 3 holding a land card instead of
		// a consolation card.
		case 6:
			chooseOpponent.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -32.7f);
			chooseOpponent.transform.FindChild ("Name").GetComponent<Text> ().text = "Syx";
			chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "Difficulty: ★★★★★★★";
			chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portSyx2;
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().text = "Character Card: Smelly Hermit";
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[37])
			{
				chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().text = "Alternate Card: Virulent Hermit";
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[38])
			{
				chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().text = "Land Card: Feverish Miasma";
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[16])
			{
				chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().text = "";
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			break;
		case 7:
			chooseOpponent.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -83.3f);
			chooseOpponent.transform.FindChild ("Name").GetComponent<Text> ().text = "Vax";
			chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "Difficulty: ★★★★★★★★";
			chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portVax2;
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().text = "Character Card: Smoky Traveler";
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[35])
			{
				chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().text = "Alternate Card: Billowing Traveler";
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[36])
			{
				chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().text = "Land Card: Blanketed Escape";
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[21])
			{
				chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().text = "";
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			break;
		// Row 8 has two rewards, a character card and a land card, so both Reward 3 and Reward 4
		// are blanked.
		case 8:
			chooseOpponent.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -133.9f);
			chooseOpponent.transform.FindChild ("Name").GetComponent<Text> ().text = "Nix";
			chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "Difficulty: ★★★★★★★★★";
			chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portNix2;
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().text = "Character Card: Looming Silhouette";
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[40])
			{
				chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			// The land card moves up to the Reward 2 label here, reading slot 19.
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().text = "Land Card: Silk Trespass";
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			if (Globals.Global.cardInventory[19])
			{
				chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
			}
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().text = "";
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().text = "";
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			break;
		// Row 9 is the last cursor position and shows no opponent: every text label is emptied and
		// the portrait and skill label are hidden.
		case 9:
			chooseOpponent.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -185.9f);
			chooseOpponent.transform.FindChild ("Name").GetComponent<Text> ().text = "";
			chooseOpponent.transform.FindChild ("Difficulty").GetComponent<Text> ().text = "";
			// Disabling the Image hides the sprite the previous row assigned without clearing it;
			// the enable at the top of the method is what brings it back when the cursor leaves
			// this row.
			chooseOpponent.transform.FindChild ("Portrait").GetComponent<Image> ().enabled = false;
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().text = "";
			chooseOpponent.transform.FindChild ("Reward 1").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().text = "";
			chooseOpponent.transform.FindChild ("Reward 2").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().text = "";
			chooseOpponent.transform.FindChild ("Reward 3").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().text = "";
			chooseOpponent.transform.FindChild ("Reward 4").GetComponent<Text> ().color = new Color (1f, 1f, 1f);
			// Skill Name is only enabled or disabled in this method and its text is never written
			// here, so on opponent rows it keeps whatever content it already had.
			chooseOpponent.transform.FindChild ("Skill Name").GetComponent<Text> ().enabled = false;
			break;
		}
	}
}
