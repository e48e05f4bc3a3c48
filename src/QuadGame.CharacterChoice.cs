/*
 * Fills two character-selection screens from the shared cursor index. UpdateBioChoice fills the
 * bio screen under charactersScreen, and UpdateCharChoiceCursor fills the avatar and skill picker
 * under chooseChar. Both methods look up named children by name, move the Cursor child to a fixed
 * slot, and write the name and portrait. Both treat index 9 as an empty slot that blanks the
 * panel. Each method reads cursor but never changes it, so the caller must update cursor before
 * calling. UpdateCharChoiceCursor also reads Globals.Global.skillsAllowed and, after its switch,
 * replaces the skill text with a cosmetic-avatar note when skills are off.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class QuadGame : MonoBehaviour
{
	/// <summary>
	/// Re-enables the portrait first because the slot-9 branch turns it off; without this, moving
	/// the cursor back from slot 9 would leave the portrait hidden. An index outside 0 to 9 matches
	/// no case, so only this enable runs and the cursor, name and portrait keep whatever the
	/// previous call set.
	/// </summary>
	public void UpdateBioChoice(){
		// FindChild searches only direct children by exact name, so renaming or nesting a child in
		// the scene makes the lookup return null and the chained GetComponent call fails.
		charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().enabled = true;
		switch (cursor) {
		case 0:
			// All slots share x = -243.6 and step down the list by about 52 to 55 units per row
			// (293.0, 238, 183.7, 129.4 ... -185.9). UpdateCharChoiceCursor repeats the same
			// coordinates, so a layout change must edit both methods.
			charactersScreen.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 293.0f);
			charactersScreen.transform.FindChild ("Name").GetComponent<Text> ().text = "The Princess";
			// Bio panels are only enabled here; the callers hide every bio text first.
			charactersScreen.transform.FindChild ("PrincessBio").GetComponent<Text> ().enabled = true;
			// Each slot uses the same portrait field as its case in UpdateCharChoiceCursor, so
			// both screens show the same art for a given index.
			charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portPrin1;
			break;
		case 1:
			charactersScreen.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 238f);
			charactersScreen.transform.FindChild ("Name").GetComponent<Text> ().text = "Rik";
			charactersScreen.transform.FindChild ("RikBio").GetComponent<Text> ().enabled = true;
			charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portRik1;
			break;
		case 2:
			charactersScreen.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 183.7f);
			charactersScreen.transform.FindChild ("Name").GetComponent<Text> ().text = "Tox";
			charactersScreen.transform.FindChild ("ToxBio").GetComponent<Text> ().enabled = true;
			charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portTox1;
			break;
		case 3:
			charactersScreen.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 129.4f);
			charactersScreen.transform.FindChild ("Name").GetComponent<Text> ().text = "Lawrence";
			charactersScreen.transform.FindChild ("LawrenceBio").GetComponent<Text> ().enabled = true;
			charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portLaw1;
			break;
		case 4:
			charactersScreen.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 77.4f);
			charactersScreen.transform.FindChild ("Name").GetComponent<Text> ().text = "Sonya";
			charactersScreen.transform.FindChild ("SonyaBio").GetComponent<Text> ().enabled = true;
			charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portSonya1;
			break;
		case 5:
			charactersScreen.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 21.6f);
			charactersScreen.transform.FindChild ("Name").GetComponent<Text> ().text = "Lux";
			charactersScreen.transform.FindChild ("LuxBio").GetComponent<Text> ().enabled = true;
			charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portLux1;
			break;
		case 6:
			charactersScreen.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -32.7f);
			charactersScreen.transform.FindChild ("Name").GetComponent<Text> ().text = "Syx";
			charactersScreen.transform.FindChild ("SyxBio").GetComponent<Text> ().enabled = true;
			charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portSyx1;
			break;
		case 7:
			charactersScreen.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -83.3f);
			charactersScreen.transform.FindChild ("Name").GetComponent<Text> ().text = "Vax";
			charactersScreen.transform.FindChild ("VaxBio").GetComponent<Text> ().enabled = true;
			charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portVax1;
			break;
		case 8:
			charactersScreen.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -133.9f);
			charactersScreen.transform.FindChild ("Name").GetComponent<Text> ().text = "Nix";
			charactersScreen.transform.FindChild ("NixBio").GetComponent<Text> ().enabled = true;
			charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portNix1;
			break;
		case 9:
			charactersScreen.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -185.9f);
			// Slot 9 enables no bio panel and hides the portrait, which leaves only the cursor and
			// an empty name on screen.
			charactersScreen.transform.FindChild ("Name").GetComponent<Text> ().text = "";
			charactersScreen.transform.FindChild ("Portrait").GetComponent<Image> ().enabled = false;
			break;
		}
	}
	/// <summary>
	/// Enables both the portrait and the skill icon up front because slot 9 and the skills-off
	/// branch below can disable them, and the next call must restore them for a character slot. An
	/// index outside 0 to 9 matches no case, but it still gets the skills-off override below.
	/// </summary>
	public void UpdateCharChoiceCursor(){
		chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().enabled = true;
		chooseChar.transform.FindChild ("Player Skill Icon").GetComponent<Image> ().enabled = true;
		switch (cursor) {
		case 0:
			chooseChar.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 293.0f);
			chooseChar.transform.FindChild ("Name").GetComponent<Text> ().text = "The Princess";
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "En Garde";
			// Each case overwrites the name, skill name and description. The previous slot's text
			// therefore never lingers, unlike the bio panels, which are only ever enabled here.
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "Next placed card cannot lose to a neighboring card immediately.";
			chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portPrin1;
			break;
		case 1:
			chooseChar.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 238f);
			chooseChar.transform.FindChild ("Name").GetComponent<Text> ().text = "Rik";
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "Sneak a Peek";
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "See your opponent's highest-level card.";
			chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portRik1;
			break;
		case 2:
			chooseChar.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 183.7f);
			chooseChar.transform.FindChild ("Name").GetComponent<Text> ().text = "Tox";
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "Dracon Affinity";
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "Next placed card automatically gains elemental supremacy for this turn.";
			chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portTox1;
			break;
		case 3:
			chooseChar.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 129.4f);
			chooseChar.transform.FindChild ("Name").GetComponent<Text> ().text = "Lawrence";
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "Power Overwhelming";
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "Next placed card gains +0.5 to all numbers for each card it is attacking for this turn.";
			chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portLaw1;
			break;
		case 4:
			chooseChar.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 77.4f);
			chooseChar.transform.FindChild ("Name").GetComponent<Text> ().text = "Sonya";
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "Arrow's Sting";
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "Next placed card will also attack any opponent's cards one square away on each side.";
			chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portSonya1;
			break;
		case 5:
			chooseChar.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, 21.6f);
			chooseChar.transform.FindChild ("Name").GetComponent<Text> ().text = "Lux";
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "Deep Freeze";
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "Next card played cannot be captured by the opponent.";
			chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portLux1;
			break;
		case 6:
			chooseChar.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -32.7f);
			chooseChar.transform.FindChild ("Name").GetComponent<Text> ().text = "Syx";
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "Noxious Flood";
			// This description uses rich-text color tags, which the Text component renders only
			// when its rich text option is on; otherwise the tags appear literally.
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "Any <color=lime>Nox</color>-elemental cards touching the placed card will automatically be captured.";
			chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portSyx1;
			break;
		case 7:
			chooseChar.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -83.3f);
			chooseChar.transform.FindChild ("Name").GetComponent<Text> ().text = "Vax";
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "Reign of Fire";
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "Any <color=red>Fire</color>-elemental cards in the same row or column of the next placed card will also be attacked.";
			chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portVax1;
			break;
		case 8:
			chooseChar.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -133.9f);
			chooseChar.transform.FindChild ("Name").GetComponent<Text> ().text = "Nix";
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "Look Imposing";
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "Glower at your opponent. That's all.";
			chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().sprite = portNix1;
			break;
		case 9:
			chooseChar.transform.FindChild ("Cursor").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-243.6f, -185.9f);
			chooseChar.transform.FindChild ("Name").GetComponent<Text> ().text = "";
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "";
			// Slot 9 blanks all three text fields and hides both images, so no character text or
			// art carries over from the slot the cursor left.
			chooseChar.transform.FindChild ("Player Skill Icon").GetComponent<Image> ().enabled = false;
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "";
			chooseChar.transform.FindChild ("Portrait").GetComponent<Image> ().enabled = false;
			break;
		}
		// Runs after the switch so it overwrites the skill name and description that the switch
		// just wrote; slot 9 is excluded so the empty slot stays blank. For example, with cursor 3
		// and skills off, the screen shows Lawrence's name and portrait, Choose Avatar in place of
		// Power Overwhelming, and no skill icon.
		if (cursor != 9 && !Globals.Global.skillsAllowed) {
			chooseChar.transform.FindChild ("Skill Name").GetComponent<Text> ().text = "Choose Avatar";
			// Turns off the icon that was enabled at the top of the method, so the icon never
			// shows while skills are off.
			chooseChar.transform.FindChild ("Player Skill Icon").GetComponent<Image> ().enabled = false;
			chooseChar.transform.FindChild ("Description").GetComponent<Text> ().text = "Choose this character as your avatar. Cosmetic.";
		}
	}
}
