/*
 * Card definition record: Set(q) turns an instance into the card numbered q from a hard-coded
 * table of 42 entries (0 to 41), first clearing placement and ownership state and then filling id,
 * name, element, four corner values and an image name. Placement, ownership and hand-slot members
 * are plain mutable members that Set only partly resets. Calling Set again on the same instance
 * reuses it for a different card.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuadCardData {
	public int id{get;set;}
	public string Name{get;set;}
	public string ImageName{get;set;}

	/// <summary>
	/// None is the first member, so it is the default for Claim and OriginalOwner on a new
	/// instance; Set puts Claim back to None but never touches OriginalOwner.
	/// </summary>
	public enum OWNERTYPE{None,Player,Opponent}
	/// <summary>
	/// Empty is the first member and so the default value of Element; only card 0 assigns it
	/// explicitly.
	/// </summary>
	public enum CARDELEMTYPE{Empty,Fire,Ice,Sky,Nox}

	 /// <summary>
	 /// Name and ImageName are plain strings set per row; nothing in this class loads an image from
	 /// ImageName.
	 /// </summary>
	 public OWNERTYPE Claim{get;set;}

	public OWNERTYPE OriginalOwner{get;set;}
	public bool isOwned{get;set;}
	public bool isDeployed{get;set;}
	/// <summary>
	/// frozen and HandSlot are fields, not properties, and Set resets neither, so their values
	/// carry over when an instance is reused for another card.
	/// </summary>
	public bool frozen;
	public bool isPlaced{get;set;}
	public int HandSlot;
	/// <summary>
	/// Set makes both -1 together with isPlaced false, so -1 pairs with an unplaced card.
	/// </summary>
	public int rowPlaced{get;set;}
	public int colPlaced{get;set;}

	public CARDELEMTYPE Element{get;set;}

	/// <summary>
	/// Corner values in the table run from 0 (card 0 only) to 8; cards 1 to 10 total 12 to 14 over
	/// their four corners, while cards 11 and up total 18 to 26.
	/// </summary>
	public int TopLeft{get;set;}
	public int TopRight{get;set;}
	public int BottomLeft{get;set;}
	public int BottomRight{get;set;}

	/// <summary>
	/// Resets the state members first, then the switch copies one table row. id is assigned inside
	/// each case rather than from q up front, so a q outside 0 to 41 matches no case: the reset
	/// still happens, but id, Name, Element, corners and ImageName keep whatever the instance held,
	/// which for a new instance means id 0, null Name and ImageName, Element Empty and zero
	/// corners.
	/// </summary>
	public void Set(int q){
		rowPlaced = -1;
		colPlaced = -1;
		isOwned = false;
		isDeployed = false;
		isPlaced = false;
		Claim = OWNERTYPE.None;
		switch(q){
		// BLANK
		case 0: 
			id = q;
			Name = string.Empty;
			Element = CARDELEMTYPE.Empty;
			TopLeft = 0; 
			TopRight = 0; 
			BottomLeft = 0; 
			BottomRight = 0; 
			ImageName = string.Empty; 
			break;
		// Line 1
		case 1: 
			id = q;
			Name = "Aspect of Presence";
			Element = CARDELEMTYPE.Sky;
			TopLeft = 2; 
			TopRight = 4; 
			BottomLeft = 3; 
			BottomRight = 4; 
			ImageName = "QCardLine1"; 
			break;
		// Line 2
		case 2: 
			id = q;
			Name = "Aspect of Clarity";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 4; 
			TopRight = 3; 
			BottomLeft = 3; 
			BottomRight = 2; 
			ImageName = "QCardLine2"; 
			break;
		// Line 3
		case 3: 
			id = q;
			Name = "Aspect of Warmth";
			Element = CARDELEMTYPE.Fire;
			TopLeft = 2; 
			TopRight = 2; 
			BottomLeft = 5; 
			BottomRight = 4; 
			ImageName = "QCardLine3"; 
			break;
		// Line 4
		case 4: 
			id = q;
			Name = "Aspect of Illumination";
			Element = CARDELEMTYPE.Sky;
			TopLeft = 5; 
			TopRight = 4; 
			BottomLeft = 2; 
			BottomRight = 1; 
			ImageName = "QCardLine4"; 
			break;
		// Line 5
		case 5: 
			id = q;
			Name = "Aspect of Change";
			Element = CARDELEMTYPE.Nox;
			TopLeft = 3; 
			TopRight = 4; 
			BottomLeft = 2; 
			BottomRight = 5; 
			ImageName = "QCardLine5"; 
			break;
		// Line 6
		case 6: 
			id = q;
			Name = "Vice of Cowardice";
			Element = CARDELEMTYPE.Sky;
			TopLeft = 4; 
			TopRight = 4; 
			BottomLeft = 2; 
			BottomRight = 4; 
			ImageName = "QCardLine6"; 
			break;
		// Line 7
		case 7: 
			id = q;
			Name = "Vice of Deception";
			Element = CARDELEMTYPE.Nox;
			TopLeft = 4; 
			TopRight = 3; 
			BottomLeft = 3; 
			BottomRight = 4; 
			ImageName = "QCardLine7"; 
			break;
		// Line 8
		case 8: 
			id = q;
			Name = "Vice of Wrath";
			Element = CARDELEMTYPE.Fire;
			TopLeft = 5; 
			TopRight = 3; 
			BottomLeft = 2; 
			BottomRight = 4; 
			ImageName = "QCardLine8"; 
			break;
		// Line 9
		case 9: 
			id = q;
			Name = "Vice of Prejudice";
			Element = CARDELEMTYPE.Nox;
			TopLeft = 2; 
			TopRight = 4; 
			BottomLeft = 5; 
			BottomRight = 3; 
			ImageName = "QCardLine9"; 
			break;
		// Line 10
		case 10: 
			id = q;
			Name = "Vice of Revenge";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 3; 
			TopRight = 5; 
			BottomLeft = 4; 
			BottomRight = 2; 
			ImageName = "QCardLine10"; 
			break;
		// First row without a Line comment; from here the corner totals rise, e.g. 5 + 3 + 4 + 6 =
		// 18 here against 12 to 14 for cards 1 to 10.
		case 11: 
			id = q;
			Name = "Cleansing River";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 5; 
			TopRight = 3; 
			BottomLeft = 4; 
			BottomRight = 6; 
			ImageName = "QCardRiver"; 
			break;
		case 12: 
			id = q;
			Name = "Collapsed Haven";
			Element = CARDELEMTYPE.Sky;
			TopLeft = 5; 
			TopRight = 6; 
			BottomLeft = 5; 
			BottomRight = 4; 
			ImageName = "QCardHavenbrook"; 
			break;
		case 13: 
			id = q;
			Name = "Creaking Tines";
			Element = CARDELEMTYPE.Nox;
			TopLeft = 4; 
			TopRight = 3; 
			BottomLeft = 6; 
			BottomRight = 5; 
			ImageName = "QCardIndigo"; 
			break;
		case 14: 
			id = q;
			Name = "Tangled Origins";
			Element = CARDELEMTYPE.Fire;
			TopLeft = 6; 
			TopRight = 5; 
			BottomLeft = 2; 
			BottomRight = 5; 
			ImageName = "QCardTangle"; 
			break;
		case 15: 
			id = q;
			Name = "Buried Hamlet";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 5; 
			TopRight = 3; 
			BottomLeft = 6; 
			BottomRight = 4; 
			ImageName = "QCardShivbury"; 
			break;
		case 16: 
			id = q;
			Name = "Hollow Junction";
			Element = CARDELEMTYPE.Sky;
			TopLeft = 4; 
			TopRight = 6; 
			BottomLeft = 4; 
			BottomRight = 5; 
			ImageName = "QCardHollowford"; 
			break;
		case 17: 
			id = q;
			Name = "Feverish Miasma";
			Element = CARDELEMTYPE.Nox;
			TopLeft = 6; 
			TopRight = 3; 
			BottomLeft = 6; 
			BottomRight = 4; 
			ImageName = "QCardFeverlands"; 
			break;
		// Same corner values as card 25 (5, 4, 5, 4); the two differ only in name, element and
		// image.
		case 18: 
			id = q;
			Name = "Power of Health";
			Element = CARDELEMTYPE.Nox;
			TopLeft = 5; 
			TopRight = 4; 
			BottomLeft = 5; 
			BottomRight = 4; 
			ImageName = "QCardHealth"; 
			break;
		// Same corners as card 12 (5, 6, 5, 4), total 20; only the name, element and image tell
		// them apart.
		case 19: 
			id = q;
			Name = "White Despair";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 5; 
			TopRight = 6; 
			BottomLeft = 5; 
			BottomRight = 4; 
			ImageName = "QCardWhiteCliffs"; 
			break;
		case 20: 
			id=q;
			Name = "Silk Trespass";
			Element = CARDELEMTYPE.Nox;
			TopLeft = 7; 
			TopRight = 3; 
			BottomLeft = 5; 
			BottomRight = 5; 
			ImageName = "QCardSilkwind"; 
			break;
		case 21: 
			id=q;
			Name = "Power of Defense";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 5; 
			TopRight = 4; 
			BottomLeft = 4; 
			BottomRight = 5; 
			ImageName = "QCardDef"; 
			break;
		case 22: 
			id=q;
			Name = "Blanketed Escape";
			Element = CARDELEMTYPE.Fire;
			TopLeft = 6; 
			TopRight = 6; 
			BottomLeft = 4; 
			BottomRight = 4; 
			ImageName = "QCardBlanket"; 
			break;
		case 23: 
			id=q;
			Name = "Wall of Hope";
			Element = CARDELEMTYPE.Fire;
			TopLeft = 5; 
			TopRight = 5; 
			BottomLeft = 6; 
			BottomRight = 6; 
			ImageName = "QCardFangmire"; 
			break;
		case 24: 
			id=q;
			Name = "Power of Offense";
			Element = CARDELEMTYPE.Fire;
			TopLeft = 5; 
			TopRight = 5; 
			BottomLeft = 4; 
			BottomRight = 4; 
			ImageName = "QCardOff"; 
			break;
		case 25: 
			id=q;
			Name = "Power of Skill";
			Element = CARDELEMTYPE.Sky;
			TopLeft = 5; 
			TopRight = 4; 
			BottomLeft = 5; 
			BottomRight = 4; 
			ImageName = "QCardSkill"; 
			break;
		case 26: 
			id=q;
			Name = "Stalwart Princess";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 6; 
			TopRight = 5; 
			BottomLeft = 5; 
			BottomRight = 4; 
			ImageName = "QCardPrin1"; 
			break;
		case 27: 
			id=q;
			Name = "Nimble Princess";
			Element = CARDELEMTYPE.Sky;
			TopLeft = 5; 
			TopRight = 5; 
			BottomLeft = 3; 
			BottomRight = 7; 
			ImageName = "QCardPrin2"; 
			break;
		case 28: 
			id=q;
			Name = "Watchful Kobold";
			Element = CARDELEMTYPE.Sky;
			TopLeft = 4; 
			TopRight = 5; 
			BottomLeft = 5; 
			BottomRight = 6; 
			ImageName = "QCardRik1"; 
			break;
		// Corner total 6 + 5 + 6 + 7 = 24, the same as cards 30, 34, 36, 37, 39 and 40.
		case 29: 
			id=q;
			Name = "Daring Kobold";
			Element = CARDELEMTYPE.Fire;
			TopLeft = 6; 
			TopRight = 5; 
			BottomLeft = 6; 
			BottomRight = 7; 
			ImageName = "QCardRik2"; 
			break;
		case 30: 
			id=q;
			Name = "Affable Dragon";
			Element = CARDELEMTYPE.Nox;
			TopLeft = 6; 
			TopRight = 6; 
			BottomLeft = 6; 
			BottomRight = 6; 
			ImageName = "QCardTox1"; 
			break;
		case 31: 
			id=q;
			Name = "Vengeful Dragon";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 4; 
			TopRight = 7; 
			BottomLeft = 5; 
			BottomRight = 6; 
			ImageName = "QCardTox2"; 
			break;
		case 32: 
			id=q;
			Name = "Burly Protector";
			Element = CARDELEMTYPE.Sky;
			TopLeft = 6; 
			TopRight = 4; 
			BottomLeft = 6; 
			BottomRight = 5; 
			ImageName = "QCardLawrence1"; 
			break;
		case 33: 
			id=q;
			Name = "Unstoppable Protector";
			Element = CARDELEMTYPE.Fire;
			TopLeft = 7; 
			TopRight = 4; 
			BottomLeft = 7; 
			BottomRight = 5; 
			ImageName = "QCardLawrence2"; 
			break;
		case 34: 
			id=q;
			Name = "Wary Huntress";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 7; 
			TopRight = 6; 
			BottomLeft = 6; 
			BottomRight = 5; 
			ImageName = "QCardSonya1"; 
			break;
		case 35: 
			id=q;
			Name = "Fatal Huntress";
			Element = CARDELEMTYPE.Sky;
			TopLeft = 7; 
			TopRight = 7; 
			BottomLeft = 5; 
			BottomRight = 4; 
			ImageName = "QCardSonya2"; 
			break;
		case 36: 
			id=q;
			Name = "Smoky Traveler";
			Element = CARDELEMTYPE.Fire;
			TopLeft = 5; 
			TopRight = 6; 
			BottomLeft = 7; 
			BottomRight = 6; 
			ImageName = "QCardVax1"; 
			break;
		// BottomRight 8 is the first 8 in the table; cards 39, 40 and 41 each hold one more.
		case 37: 
			id=q;
			Name = "Billowing Traveler";
			Element = CARDELEMTYPE.Fire;
			TopLeft = 6; 
			TopRight = 5; 
			BottomLeft = 5; 
			BottomRight = 8; 
			ImageName = "QCardVax2"; 
			break;
		case 38: 
			id=q;
			Name = "Smelly Hermit";
			Element = CARDELEMTYPE.Nox;
			TopLeft = 4; 
			TopRight = 7; 
			BottomLeft = 5; 
			BottomRight = 6; 
			ImageName = "QCardSyx1"; 
			break;
		case 39: 
			id=q;
			Name = "Virulent Hermit";
			Element = CARDELEMTYPE.Nox;
			TopLeft = 8; 
			TopRight = 6; 
			BottomLeft = 5; 
			BottomRight = 5; 
			ImageName = "QCardSyx2"; 
			break;
		case 40: 
			id=q;
			Name = "Shining Dragon";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 7; 
			TopRight = 8; 
			BottomLeft = 4; 
			BottomRight = 5; 
			ImageName = "QCardLux1"; 
			break;
		// Last row; its corners add to 7 + 6 + 8 + 5 = 26, the highest total, and any q above 41
		// falls through the switch.
		case 41: 
			id=q;
			Name = "Looming Silhouette";
			Element = CARDELEMTYPE.Ice;
			TopLeft = 7; 
			TopRight = 6; 
			BottomLeft = 8; 
			BottomRight = 5; 
			ImageName = "QCardNix1"; 
			break;
		}
	}
}
