/*
 * Drives a card collection and deck-building screen. It draws each collection entry from the
 * global card list and inventory flags, tints the entries already in the deck being edited, and
 * fills a row of ten chosen-deck slots. It also moves a cursor whose slot picks the caption and,
 * while browsing, a large preview card. The state field picks one of five numbered decks, the
 * manual deck, or plain browsing, and callers set it before CreateFrame draws everything and then
 * shows the frame. Deck arrays hold one-based card numbers, with zero for an empty slot, so each
 * lookup subtracts one to index cardList. The class only reads the shared deck and inventory data;
 * it writes only the hovered card id in OnPointerEnter.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// As a MonoBehaviour, its Awake runs when the instance is loaded, or on first activation if the
/// object starts inactive. Any drawing call made before then still sees unloaded icons and clips.
/// </summary>
public class QuadCardList : MonoBehaviour
{
	/// <summary>
	/// Root of the whole screen. Lookups start from its children "Cursor", "Description", "Label",
	/// "Collected", "Help", "Card Inventory" and "Chosen Cards". Transform.Find returns null for a
	/// missing name, so renaming one of them in the scene makes the next GetComponent call fail.
	/// </summary>
	public GameObject frame;
	/// <summary>
	/// Large preview card, drawn only in the browsing state by SetDeckCards. It needs children
	/// named "Gradient", "Elem Right", "TL", "TR", "BL", "BR", "Description" and "Image".
	/// ClearFrame hides it along with the frame.
	/// </summary>
	public GameObject bigCard;
	/// <summary>
	/// Card back shown instead of bigCard when the cursor slot is not in the inventory. CreateFrame
	/// hides it before SetDeckCards decides again.
	/// </summary>
	public GameObject bigBack;
	/// <summary>
	/// Zero-based slot index of the highlight. SetCursor turns it into a grid position and caption,
	/// and in browsing SetDeckCards uses it directly as the cardList and cardInventory index.
	/// </summary>
	public int cursor;
	/// <summary>
	/// Count of filled slots in the active deck. UpdateHeader recomputes it from zero on every
	/// call, and it stays 0 for the browsing and none states.
	/// </summary>
	public int cardsSet;
	public int cardCount;
	/// <summary>
	/// Copied from Globals.Global.MAXCARDS when the component is created. DrawCardInventory walks
	/// this many entries and prints it as the collection total, so "Card Inventory" needs that many
	/// "Inventory Card n" and "Deck Back n" children, numbered from 1.
	/// </summary>
	private int maxCards = Globals.Global.MAXCARDS;

	/// <summary>
	/// Selects which card data the screen reads: deck1 to deck5 map to Globals.Global.deck1 to
	/// deck5, manual maps to manualDeck, and browsing shows the collection with a preview. none
	/// matches no case in the switches, so UpdateHeader only zeroes cardsSet, and UpdateHelp and
	/// SetDeckCards write no text or slots for it.
	/// </summary>
	public enum SETSTATE
	{
		none,
		deck1,
		deck2,
		deck3,
		deck4,
		deck5,
		manual,
		browsing
	}

	/// <summary>
	/// Read afresh by CreateFrame, UpdateHeader, UpdateHelp, DrawCardInventory and SetDeckCards on
	/// every call rather than cached. Changing it and then redrawing switches which deck is shown.
	/// </summary>
	public SETSTATE state;

	/// <summary>
	/// Gradient-layer sprites: the Fire, Ice, Sky and Nox branches put fG, iG, sG and nG on each
	/// card's "Gradient" image. Awake does not load them, so they keep whatever was assigned on the
	/// component.
	/// </summary>
	public Sprite fG;
	public Sprite iG;
	public Sprite sG;
	public Sprite nG;
	public Sprite wB;
	public Sprite bB;
	/// <summary>
	/// Element icons for each card's "Elem Right" image. Awake overwrites any assigned value with
	/// the Resources sprites under Cards/, and Resources.Load gives null if an asset is missing.
	/// </summary>
	public Sprite fE;
	public Sprite iE;
	public Sprite sE;
	public Sprite nE;

	/// <summary>
	/// Awake fills these from a scene object and from Resources clips.
	/// </summary>
	public AudioSource audioSource;
	public AudioClip menuClick;
	public AudioClip menuNav;
	public AudioClip menuConfirm;
	public AudioClip menuCancel;
	public AudioClip menuFail;
	public AudioClip menuPlace;

	/// <summary>
	/// Places the "Cursor" image over slot cursor in a grid filled column by column, six rows per
	/// column, and rewrites the "Description" caption. Columns step right by 101.5 and rows step
	/// down by 100.5, so cursor 14 lands in column 2, row 2, at (-363.8, 131). Call it after every
	/// change to cursor, since nothing else here moves the highlight.
	/// </summary>
	public void SetCursor()
	{
		// The anchored position of slot 0, at the top of the first column.
		float x = -566.8f;
		float y = 332f;

		// Get X value
		x += 101.5f * (cursor / 6);
		// Row inside the column, counted downward from the top. Cursor 41 gives column 6, row 5,
		// so x = -566.8 + 609 = 42.2 and y = 332 - 502.5 = -170.5.
		y -= 100.5f * (cursor % 6);
		// Only the anchored position is set, so the cursor's anchors and pivot in the scene decide
		// what point this offset is measured from.
		frame.transform.Find("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(x, y);

		// Slots 0 to 40 are captioned as cards. Any cursor from 41 upward is captioned as the
		// return entry instead and never indexes the card data in this method.
		if (cursor < 41)
		{
			// An unowned card keeps its number but hides its name. For cursor 14 the caption reads
			// "#15 ??????" when the card is missing, and "#15 " followed by the name when owned.
			if (Globals.Global.cardInventory[cursor])
			{
				frame.transform.Find("Description").GetComponent<Text>().text = "#" + (cursor + 1) + " " + Globals.Global.cardList[cursor].Name;
			}
			else
			{
				frame.transform.Find("Description").GetComponent<Text>().text = "#" + (cursor + 1) + " ??????";
			}
		}
		else
		{
			// This branch reads no inventory or card list entry, so it works for any cursor value
			// past the card range.
			frame.transform.Find("Description").GetComponent<Text>().text = "Return.";
		}
	}

	/// <summary>
	/// Resolves the shared audio source by object name and loads menu clips and element icons from
	/// Resources. GameObject.Find only sees active objects, so an inactive or renamed "Audio
	/// Source" makes the GetComponent call here fail.
	/// </summary>
	void Awake()
	{
		audioSource = GameObject.Find("Audio Source").GetComponent<AudioSource>();
		menuClick = Resources.Load<AudioClip>("Audio/Menu/MenuClick");
		// menuNav is loaded from the MenuPowerClick clip, a different asset from menuClick.
		menuNav = Resources.Load<AudioClip>("Audio/Menu/MenuPowerClick");
		menuConfirm = Resources.Load<AudioClip>("Audio/Menu/MenuConfirm");
		menuCancel = Resources.Load<AudioClip>("Audio/Menu/MenuCancel");
		// menuFail loads the same cancel clip as menuCancel, and menuPlace below loads the same
		// confirm clip as menuConfirm, so each pair refers to one asset.
		menuFail = Resources.Load<AudioClip>("Audio/Menu/MenuCancel");
		menuPlace= Resources.Load<AudioClip>("Audio/Menu/MenuConfirm");

		// Unlike the gradient sprites, these icons replace any value set on the component each
		// time Awake runs.
		fE = Resources.Load<Sprite>("Cards/CardFire");
		iE = Resources.Load<Sprite>("Cards/CardIce");
		sE = Resources.Load<Sprite>("Cards/CardSky");
		nE = Resources.Load<Sprite>("Cards/CardNox");
	}

	/// <summary>
	/// Hides the screen and the preview card. bigBack is left as it is; CreateFrame hides it again
	/// on the next draw, and every child is redrawn there rather than restored.
	/// </summary>
	public void ClearFrame()
	{
		frame.SetActive(false);
		bigCard.SetActive(false);
	}

	/// <summary>
	/// Records which card the pointer is over by copying myID from the hovered object's
	/// CardMouseHandler into the shared mouseCardOver. It takes the GameObject itself rather than
	/// event data, so the caller must pass an object carrying that component, or the myID read
	/// fails.
	/// </summary>
	public void OnPointerEnter(GameObject cO)
	{
		Globals.Global.mouseCardOver = cO.GetComponent<CardMouseHandler>().myID;
	}

	/// <summary>
	/// Writes the "Label" title and sets cardsSet to the number of filled entries among the first
	/// ten of the active deck. A slot counts when its value is above zero. For example, deck1
	/// holding 3, 0, 12 and seven zeros shows "Building Deck #1 (2 / 10)".
	/// </summary>
	public void UpdateHeader()
	{
		// Reset first because each case only increments. Without it, counts would pile up across
		// calls.
		cardsSet = 0;
		switch (state)
		{
			// Browsing has no deck to count, so cardsSet stays 0 and the title is fixed text.
			case SETSTATE.browsing:
				frame.transform.Find("Label").GetComponent<Text>().text = "Viewing Card Collection";
				break;
			case SETSTATE.deck1:
				// Only indices 0 to 9 are read, so each deck array needs at least ten entries, and
				// any entries past the tenth are ignored.
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck1[i] > 0)
					{
						cardsSet++;
					}
				}
				frame.transform.Find("Label").GetComponent<Text>().text = "Building Deck #1 (" + cardsSet + " / 10)";
				break;
			// Same count as deck1, but over deck2. The five numbered cases differ only in the
			// array read and the number in the title.
			case SETSTATE.deck2:
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck2[i] > 0)
					{
						cardsSet++;
					}
				}
				frame.transform.Find("Label").GetComponent<Text>().text = "Building Deck #2 (" + cardsSet + " / 10)";
				break;
			case SETSTATE.deck3:
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck3[i] > 0)
					{
						cardsSet++;
					}
				}
				frame.transform.Find("Label").GetComponent<Text>().text = "Building Deck #3 (" + cardsSet + " / 10)";
				break;
			// With deck4 fully filled, this loop reaches 10 and the title reads "Building Deck #4
			// (10 / 10)".
			case SETSTATE.deck4:
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck4[i] > 0)
					{
						cardsSet++;
					}
				}
				frame.transform.Find("Label").GetComponent<Text>().text = "Building Deck #4 (" + cardsSet + " / 10)";
				break;
			case SETSTATE.deck5:
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck5[i] > 0)
					{
						cardsSet++;
					}
				}
				frame.transform.Find("Label").GetComponent<Text>().text = "Building Deck #5 (" + cardsSet + " / 10)";
				break;
			// Manual selection counts manualDeck the same way but uses its own title wording, for
			// example "Manually Choosing Cards (5 / 10)" with five filled slots.
			case SETSTATE.manual:
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.manualDeck[i] > 0)
					{
						cardsSet++;
					}
				}
				frame.transform.Find("Label").GetComponent<Text>().text = "Manually Choosing Cards (" + cardsSet + " / 10)";
				break;
		}
	}

	/// <summary>
	/// Redraws the whole screen for the current state and then shows it. The order matters:
	/// DrawCardInventory unmarks and re-marks the collection, and the deck row is switched on or
	/// off as a group before SetDeckCards picks face or back per slot. UpdateHeader runs last, so
	/// the title count matches the drawn slots. UpdateHelp and SetCursor are not called here, so
	/// the help line and the cursor keep their earlier state until those methods run.
	/// </summary>
	public void CreateFrame()
	{
		DrawCardInventory();

		// Hidden before SetDeckCards so that, in browsing, the back reappears only when the cursor
		// slot is unowned, and in deck states it stays off.
		bigBack.SetActive(false);
		
		// Browsing hides all ten chosen-deck slots. Every other state, none included, turns on
		// both the face and the back of each slot, and SetDeckCards then disables one of each
		// pair.
		if (state == SETSTATE.browsing)
		{
			HideDeckCards();
		}
		else
		{
			ShowDeckCards();
		}

		// In deck states this overrides the blanket ShowDeckCards result slot by slot; in browsing
		// it draws the preview instead.
		SetDeckCards();

		UpdateHeader();

		// Shown last. Transform.Find also finds inactive children, so all the drawing above works
		// while the frame is still hidden.
		frame.SetActive(true);
	}

	/// <summary>
	/// Turns off both the face and the back object of chosen-deck slots 1 to 10. The names are
	/// one-based, matching "Deck Card " + (i + 1) in SetDeckCards.
	/// </summary>
	public void HideDeckCards()
	{
		for (int i = 1; i <= 10; i++)
		{
			frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + i).gameObject.SetActive(false);
			frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + i).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Turns on both objects of every slot, so face and back overlap until SetDeckCards disables
	/// one of them. In a state that SetDeckCards does not handle, both stay on.
	/// </summary>
	public void ShowDeckCards()
	{
		for (int i = 1; i <= 10; i++)
		{
			frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + i).gameObject.SetActive(true);
			frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + i).gameObject.SetActive(true);
		}
	}

	public void CreateEmptyManualDeck()
	{

	}

	/// <summary>
	/// Tints the "Body" image of collection entry card dark blue. card is zero-based, so card 6
	/// finds "Inventory Card 7", and callers pass a deck value minus one.
	/// </summary>
	public void MarkCard(int card)
	{
		frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (card + 1)).transform.Find("Body").GetComponent<Image>().color = new Color(0.1f, 0.2f, 0.6f);
	}

	/// <summary>
	/// Restores the "Body" tint to white; the three-argument Color constructor gives alpha 1.
	/// DrawCardInventory calls this for every owned entry before any marking, so old marks never
	/// carry over.
	/// </summary>
	public void UnmarkCard(int card)
	{
		frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (card + 1)).transform.Find("Body").GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f);
	}

	/// <summary>
	/// Redraws every collection entry from cardInventory and cardList, counts the owned ones, then
	/// marks the entries used by the active numbered deck and fills the "Collected" line. Unowned
	/// entries show only their numbered back. Owned ones get element styling, corner values, art,
	/// and a cleared tint.
	/// </summary>
	public void DrawCardInventory()
	{
		// Counts owned entries for the browsing total. For example, 12 owned cards print
		// "Collection: 12 / " followed by maxCards.
		int colCount = 0;

		// Indices run from 0 to maxCards - 1, so cardInventory and cardList must each hold at
		// least maxCards entries.
		for (int i = 0; i < maxCards; i++)
		{
			// An unowned card's face is disabled and its back enabled. Its tint is not reset, but
			// the face is off, so that tint is not visible.
			if (!Globals.Global.cardInventory[i])
			{
				frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).gameObject.SetActive(false);
				frame.transform.Find("Card Inventory").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(true);
			}
			else
			{
				colCount++;
				// The element picks the gradient sprite, the right-side icon and one vertex2 color
				// shared by the four corner numbers. An element outside these four leaves all of
				// these as they were from this entry's previous draw.
				if (Globals.Global.cardList[i].Element == QuadCardData.CARDELEMTYPE.Fire)
				{
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = fG;
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = fE;
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
				}
				else if (Globals.Global.cardList[i].Element == QuadCardData.CARDELEMTYPE.Ice)
				{
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = iG;
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = iE;
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
				}
				else if (Globals.Global.cardList[i].Element == QuadCardData.CARDELEMTYPE.Sky)
				{
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = sG;
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = sE;
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
				}
				else if (Globals.Global.cardList[i].Element == QuadCardData.CARDELEMTYPE.Nox)
				{
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = nG;
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = nE;
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
					frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
				}
				// Corner values are the card's TopLeft, TopRight, BottomLeft and BottomRight as
				// text. The TL to BR children carry both the Text and the Gradient component set
				// above.
				frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("TL").GetComponent<Text>().text = Globals.Global.cardList[i].TopLeft.ToString();
				frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("TR").GetComponent<Text>().text = Globals.Global.cardList[i].TopRight.ToString();
				frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("BL").GetComponent<Text>().text = Globals.Global.cardList[i].BottomLeft.ToString();
				frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("BR").GetComponent<Text>().text = Globals.Global.cardList[i].BottomRight.ToString();
				// Art is loaded again on every redraw from Resources at "Cards/" plus ImageName. A
				// missing asset sets the sprite to null rather than raising an error here.
				frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[i].ImageName);
				// The face is enabled and the matching back disabled, reversing what the unowned
				// branch does for the same index.
				frame.transform.Find("Card Inventory").transform.Find("Inventory Card " + (i + 1)).gameObject.SetActive(true);
				frame.transform.Find("Card Inventory").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(false);
				// Clears any earlier blue tint, so that after the loop below only cards in the
				// current deck end up marked.
				UnmarkCard(i);
			}
		}

		// Marking runs after every owned entry was unmarked. For each filled slot, the one-based
		// value v marks entry v - 1, so a deck1 value of 7 tints "Inventory Card 7". The manual
		// and browsing states mark nothing in this loop.
		for (int i = 0; i < 10; i++)
		{
			if (state == SETSTATE.deck1)
			{
				if (Globals.Global.deck1[i] > 0)
				{
					// A deck value is marked whether or not cardInventory has it; for an unowned
					// card the tint lands on a hidden face.
					MarkCard(Globals.Global.deck1[i] - 1);
				}
			}
			else if (state == SETSTATE.deck2)
			{
				if (Globals.Global.deck2[i] > 0)
				{
					MarkCard(Globals.Global.deck2[i] - 1);
				}
			}
			else if (state == SETSTATE.deck3)
			{
				if (Globals.Global.deck3[i] > 0)
				{
					MarkCard(Globals.Global.deck3[i] - 1);
				}
			}
			else if (state == SETSTATE.deck4)
			{
				if (Globals.Global.deck4[i] > 0)
				{
					MarkCard(Globals.Global.deck4[i] - 1);
				}
			}
			else if (state == SETSTATE.deck5)
			{
				if (Globals.Global.deck5[i] > 0)
				{
					MarkCard(Globals.Global.deck5[i] - 1);
				}
			}
		}

		// Only browsing shows the total. Deck states set the line to an empty string, so no count
		// from an earlier browse remains.
		if (state == SETSTATE.browsing)
		{
			frame.transform.Find("Collected").GetComponent<Text>().text = "Collection: " + colCount + " / " + maxCards;
		}
		else
		{
			frame.transform.Find("Collected").GetComponent<Text>().text = string.Empty;
		}
	}

	/// <summary>
	/// Rewrites the "Action Text" under "Help" for the current state, then calls
	/// ButtonPrompts.Scan. For a deck, it walks the ten slots and treats an exact zero as empty.
	/// All ten filled gives the confirm message, some filled gives the add/remove message, and none
	/// filled gives the add-only message, which is checked last and so replaces either of the
	/// others.
	/// </summary>
	public void UpdateHelp()
	{
		switch (state)
		{
			// Browsing needs no count; the action shown is closing the screen.
			case SETSTATE.browsing:
				frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Close Collection Screen";
				break;
			case SETSTATE.deck1:
				frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Go Back with Full Deck";
				bool deck1Complete = true;
				int cards1 = 0;
				// deck1Complete turns false at any zero slot, while cards1 counts the non-zero
				// ones. With 4 filled slots the completeness test fails and the count is non-zero,
				// so the add/remove text stays.
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck1[i] == 0)
					{
						deck1Complete = false;
					}
					else
					{
						cards1++;
					}
				}
				if (deck1Complete)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Confirm this deck by clicking the OK card.";
				}
				else
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add/Remove Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				// Runs after the if/else, so it overrides it. An all-empty deck also fails
				// completeness, and this swaps that text for the add-only wording.
				if (cards1 == 0)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				break;
			// deck2 to deck5 and manual repeat the same three-way choice over their own arrays.
			case SETSTATE.deck2:
				bool deck2Complete = true;
				int cards2 = 0;
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck2[i] == 0)
					{
						deck2Complete = false;
					}
					else
					{
						cards2++;
					}
				}
				// With all ten deck2 slots non-zero, for example values 1 to 10, completeness
				// holds and the count is 10, so only the confirm text is written.
				if (deck2Complete)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Confirm this deck by clicking the OK card.";
				}
				else
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add/Remove Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				if (cards2 == 0)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				break;
			case SETSTATE.deck3:
				bool deck3Complete = true;
				int cards3 = 0;
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck3[i] == 0)
					{
						deck3Complete = false;
					}
					else
					{
						cards3++;
					}
				}
				// A deck holding exactly one card fails completeness and has a non-zero count, so
				// it shows the add/remove text.
				if (deck3Complete)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Confirm this deck by clicking the OK card.";
				}
				else
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add/Remove Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				if (cards3 == 0)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				break;
			case SETSTATE.deck4:
				bool deck4Complete = true;
				int cards4 = 0;
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck4[i] == 0)
					{
						deck4Complete = false;
					}
					else
					{
						cards4++;
					}
				}
				// deck4 with nine filled slots and one zero still gets the add/remove text; only a
				// full set of ten switches to the confirm wording.
				if (deck4Complete)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Confirm this deck by clicking the OK card.";
				}
				else
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add/Remove Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				if (cards4 == 0)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				break;
			case SETSTATE.deck5:
				bool deck5Complete = true;
				int cards5 = 0;
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck5[i] == 0)
					{
						deck5Complete = false;
					}
					else
					{
						cards5++;
					}
				}
				// deck5 follows the same rule: completeness picks between the first two texts, and
				// the zero-count test below can replace either one.
				if (deck5Complete)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Confirm this deck by clicking the OK card.";
				}
				else
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add/Remove Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				if (cards5 == 0)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				break;
			// manualDeck uses the same texts and the same order of tests as the numbered decks.
			case SETSTATE.manual:
				bool manualDeckComplete = true;
				int cardsM = 0;
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.manualDeck[i] == 0)
					{
						manualDeckComplete = false;
					}
					else
					{
						cardsM++;
					}
				}
				if (manualDeckComplete)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Confirm this deck by clicking the OK card.";
				}
				else
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add/Remove Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				if (cardsM == 0)
				{
					frame.transform.Find("Help").transform.Find("Action Text").GetComponent<Text>().text = "Add Selected Card to Deck. <color=#FFDD33>Completed deck must have 10 cards.</color>";
				}
				break;
		}
		// Called after the text is set, in every state including browsing and none.
		ButtonPrompts.Scan();
	}

	/// <summary>
	/// In browsing, draws the large preview for the cursor slot. In a deck state, fills the ten
	/// chosen-deck slots from that deck's card numbers. In any other state it changes nothing. It
	/// does not show or hide the deck row as a whole; CreateFrame does that first with
	/// ShowDeckCards or HideDeckCards.
	/// </summary>
	public void SetDeckCards()
	{
		switch (state)
		{
			// Browsing reads cardInventory and cardList at cursor itself, so cursor must be a
			// valid card index whenever this runs in the browsing state.
			case SETSTATE.browsing:
				if (!Globals.Global.cardInventory[cursor]) // if card is not yet obtained, display back of card and dehide it
				{
					bigCard.SetActive(false);
					bigBack.SetActive(true);
				}
				else // if obtained, draw properly
				{
					bigBack.SetActive(false);

					// Same element styling as the collection entries, applied to bigCard's own
					// children.
					if (Globals.Global.cardList[cursor].Element == QuadCardData.CARDELEMTYPE.Fire)
					{
						bigCard.transform.Find("Gradient").GetComponent<Image>().sprite = fG;
						bigCard.transform.Find("Elem Right").GetComponent<Image>().sprite = fE;
						bigCard.transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
						bigCard.transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
						bigCard.transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
						bigCard.transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
					}
					else if (Globals.Global.cardList[cursor].Element == QuadCardData.CARDELEMTYPE.Ice)
					{
						bigCard.transform.Find("Gradient").GetComponent<Image>().sprite = iG;
						bigCard.transform.Find("Elem Right").GetComponent<Image>().sprite = iE;
						bigCard.transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
						bigCard.transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
						bigCard.transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
						bigCard.transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
					}
					else if (Globals.Global.cardList[cursor].Element == QuadCardData.CARDELEMTYPE.Sky)
					{
						bigCard.transform.Find("Gradient").GetComponent<Image>().sprite = sG;
						bigCard.transform.Find("Elem Right").GetComponent<Image>().sprite = sE;
						bigCard.transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
						bigCard.transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
						bigCard.transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
						bigCard.transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
					}
					else if (Globals.Global.cardList[cursor].Element == QuadCardData.CARDELEMTYPE.Nox)
					{
						bigCard.transform.Find("Gradient").GetComponent<Image>().sprite = nG;
						bigCard.transform.Find("Elem Right").GetComponent<Image>().sprite = nE;
						bigCard.transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
						bigCard.transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
						bigCard.transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
						bigCard.transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
					}
					bigCard.transform.Find("TL").GetComponent<Text>().text = string.Empty;
					bigCard.transform.Find("TR").GetComponent<Text>().text = string.Empty;
					bigCard.transform.Find("BL").GetComponent<Text>().text = string.Empty;
					bigCard.transform.Find("BR").GetComponent<Text>().text = string.Empty;
					// The preview caption uses the same "#n Name" form as SetCursor, for example
					// "#15 " plus the name for cursor 14.
					bigCard.transform.Find("Description").GetComponent<Text>().text = "#" + (cursor + 1) + " " + Globals.Global.cardList[cursor].Name;
					bigCard.transform.Find("TL").GetComponent<Text>().text = Globals.Global.cardList[cursor].TopLeft.ToString();
					bigCard.transform.Find("TR").GetComponent<Text>().text = Globals.Global.cardList[cursor].TopRight.ToString();
					bigCard.transform.Find("BL").GetComponent<Text>().text = Globals.Global.cardList[cursor].BottomLeft.ToString();
					bigCard.transform.Find("BR").GetComponent<Text>().text = Globals.Global.cardList[cursor].BottomRight.ToString();
					// Art loads on each call from "Cards/" plus ImageName. bigCard is enabled only
					// after all of its parts are set.
					bigCard.transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[cursor].ImageName);
					bigCard.SetActive(true);
				}
				break;
			// Each of the ten slots shows only its back when zero. A value v shows the face drawn
			// from cardList[v - 1], so a slot holding 1 draws the first card into that slot.
			case SETSTATE.deck1:
				for (int i = 0; i < 10; i++)
				{
					// Deck slots are drawn from cardList without checking cardInventory, so
					// ownership is not tested again here.
					if (Globals.Global.deck1[i] == 0)
					{
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(false);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(true);
					}
					else
					{
						// Each element test indexes cardList with deck1[i] - 1, so values must
						// stay between 1 and the length of cardList.
						if (Globals.Global.cardList[Globals.Global.deck1[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = fG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = fE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck1[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = iG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = iE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck1[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = sG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = sE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck1[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox)
						{
							
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = nG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = nE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
						}
						
						// Corner numbers and art are written after the element branches whichever
						// element matched, so a filled slot always gets fresh values and image.
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck1[i] - 1].TopLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck1[i] - 1].TopRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck1[i] - 1].BottomLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck1[i] - 1].BottomRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.deck1[i] - 1].ImageName);
						// The face is enabled and the back disabled, reversing the state
						// ShowDeckCards left for this slot.
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(true);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(false);
					}
				}
				break;
			// Same slot drawing as deck1, over deck2. For example, deck2[0] holding 12 draws
			// cardList[11] into "Deck Card 1".
			case SETSTATE.deck2:
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck2[i] == 0)
					{
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(false);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(true);
					}
					else
					{
						if (Globals.Global.cardList[Globals.Global.deck2[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = fG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = fE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck2[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = iG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = iE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck2[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = sG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = sE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck2[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox)
						{

							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = nG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = nE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
						}

						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck2[i] - 1].TopLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck2[i] - 1].TopRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck2[i] - 1].BottomLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck2[i] - 1].BottomRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.deck2[i] - 1].ImageName);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(true);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(false);
					}
				}
				break;
			// deck3 slots map the same way: index 4 holding 3 fills "Deck Card 5" from
			// cardList[2].
			case SETSTATE.deck3:
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck3[i] == 0)
					{
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(false);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(true);
					}
					else
					{
						if (Globals.Global.cardList[Globals.Global.deck3[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = fG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = fE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck3[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = iG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = iE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck3[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = sG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = sE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck3[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox)
						{

							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = nG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = nE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
						}

						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck3[i] - 1].TopLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck3[i] - 1].TopRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck3[i] - 1].BottomLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck3[i] - 1].BottomRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.deck3[i] - 1].ImageName);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(true);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(false);
					}
				}
				break;
			// deck4 uses the same mapping. A zero slot only toggles SetActive, so the hidden face
			// still holds whatever card was drawn there before.
			case SETSTATE.deck4:
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck4[i] == 0)
					{
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(false);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(true);
					}
					else
					{
						if (Globals.Global.cardList[Globals.Global.deck4[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = fG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = fE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck4[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = iG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = iE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck4[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = sG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = sE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck4[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox)
						{

							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = nG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = nE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
						}
						
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck4[i] - 1].TopLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck4[i] - 1].TopRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck4[i] - 1].BottomLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck4[i] - 1].BottomRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.deck4[i] - 1].ImageName);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(true);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(false);
					}
				}
				break;
			// deck5 repeats the pattern; the gradient, icon and corner color change only when the
			// card's element matches one of the four branches.
			case SETSTATE.deck5:
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.deck5[i] == 0)
					{
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(false);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(true);
					}
					else
					{
						if (Globals.Global.cardList[Globals.Global.deck5[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = fG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = fE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck5[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = iG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = iE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck5[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = sG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = sE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
						}
						else if (Globals.Global.cardList[Globals.Global.deck5[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox)
						{

							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = nG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = nE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
						}

						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck5[i] - 1].TopLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck5[i] - 1].TopRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck5[i] - 1].BottomLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck5[i] - 1].BottomRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.deck5[i] - 1].ImageName);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(true);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(false);
					}
				}
				break;
			// manualDeck is drawn into the same "Chosen Cards" slots as the numbered decks, so
			// only one deck's cards are on screen at a time.
			case SETSTATE.manual:
				for (int i = 0; i < 10; i++)
				{
					if (Globals.Global.manualDeck[i] == 0)
					{
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(false);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(true);
					}
					else
					{
						if (Globals.Global.cardList[Globals.Global.manualDeck[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = fG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = fE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
						}
						else if (Globals.Global.cardList[Globals.Global.manualDeck[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = iG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = iE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
						}
						else if (Globals.Global.cardList[Globals.Global.manualDeck[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky)
						{
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = sG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = sE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
						}
						else if (Globals.Global.cardList[Globals.Global.manualDeck[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox)
						{

							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Gradient").GetComponent<Image>().sprite = nG;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Elem Right").GetComponent<Image>().sprite = nE;
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
						}

						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.manualDeck[i] - 1].TopLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.manualDeck[i] - 1].TopRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.manualDeck[i] - 1].BottomLeft.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.manualDeck[i] - 1].BottomRight.ToString();
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.manualDeck[i] - 1].ImageName);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Card " + (i + 1)).gameObject.SetActive(true);
						frame.transform.Find("Chosen Cards").transform.Find("Deck Back " + (i + 1)).gameObject.SetActive(false);
					}
				}
				break;
		}
	}
}
