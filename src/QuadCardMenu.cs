/*
 * Drives a card grid for browsing the card list and for editing ten-slot decks (manualDeck and
 * deck1 to deck5 in Globals.Global), while Globals.Global.navState holds a card state. Update
 * reads axes, buttons and mouse hover, moves list.cursor, and writes card ids into the deck chosen
 * by navState. LateUpdate tracks how long the left mouse button is held, and builds the frame once
 * per entry into a card state through StartCardBrowser. FixedUpdate counts inputTime down, so each
 * accepted input blocks the next for a few fixed steps. Each exit path calls ClearFrame and clears
 * isUpdated, so the next entry rebuilds the frame. A slot holding 0 is empty, and a deck is
 * finished by confirming once no slot is 0.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every input path reads list, its cursor and its audio clips, so list must be assigned before any
/// card state is entered.
/// </summary>
public class QuadCardMenu : MonoBehaviour
{
	/// <summary>
	/// Debounce length in fixed steps after each accepted input.
	/// </summary>
	private const int inputTimeStop = 10;
	/// <summary>
	/// Number of frames the left button may be held before its release stops counting as a confirm.
	/// LateUpdate restores touchTime to this value on every frame the button is up.
	/// </summary>
	private const int touchTimeStop = 5;
	public GameObject screen; //holds deck cards and card info

	/// <summary>
	/// Grid shared with Update and LateUpdate: the menu sets its cursor and state, then calls its
	/// drawing methods and plays its clips.
	/// </summary>
	public QuadCardList list;

	/// <summary>
	/// Falls by one per frame in LateUpdate while the left button is held, stopping at 0. A left
	/// release confirms only while this is above 0. Example: a 3-frame hold leaves 5 - 3 = 2, so
	/// the release is accepted; a hold of 5 or more frames leaves 0, so it is ignored.
	/// </summary>
	private int touchTime;
	/// <summary>
	/// Debounce counter. Each handler in Update acts only when this is 0 and then sets it up again.
	/// FixedUpdate lowers it by one per fixed step, but only while navState is a card state, so
	/// outside those states it keeps its value.
	/// </summary>
	public int inputTime = inputTimeStop;

	/// <summary>
	/// False tells LateUpdate to run StartCardBrowser for the current card state. StartCardBrowser
	/// sets it true, and the exit paths set it back to false.
	/// </summary>
	public bool isUpdated;

	public QuadCardMenu()
	{
		//set-up anything needed for menu start
	}//QuadCardMenu

	/// <summary>
	/// Builds the frame and help for whatever list.state LateUpdate has just set, then marks the
	/// menu as set up. It doubles the debounce to 20 fixed steps, so the first input after opening
	/// waits longer than later ones.
	/// </summary>
	public void StartCardBrowser()
	{
		list.CreateFrame();
		list.UpdateHelp();
		isUpdated = true;
		inputTime = inputTimeStop * 2;
	}//StartCardBrowser

	/// <summary>
	/// Polls input once per frame, with each branch matching a group of navState values. Inside a
	/// branch, every step checks inputTime == 0 on its own, in this order: mouse-over, vertical,
	/// horizontal, back, confirm. The first step that fires sets inputTime, which blocks the later
	/// steps in the same frame.
	/// </summary>
	private void Update()
	{
		// Grid editing for the five deck states and the manual pick. The cursor walks columns of
		// six, and confirm adds, removes or finishes against the deck array picked by navState.
		if (Globals.Global.navState == Globals.Global.NAVSTATE.cardManualPick || Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck1 ||
			Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck2 || Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck3 ||
			Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck4 || Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck5)
		{
			//select cards
			float horizontal = Input.GetAxis("Horizontal");
			float vertical = Input.GetAxis("Vertical");

			// A slot under the mouse, reported through Globals.Global.mouseSlotOver, moves the
			// cursor straight there. Setting the value back to -1 consumes the report, so it acts
			// once, and the 3-step wait is shorter than the 10 steps used for buttons.
			if (Globals.Global.mouseSlotOver > -1 && inputTime == 0)
			{
				list.cursor = Globals.Global.mouseSlotOver;
				list.SetCursor();

				if (Globals.Global.soundsOn)
				{
					list.audioSource.PlayOneShot(list.menuClick);
				}

				inputTime = 3;
				Globals.Global.mouseSlotOver = -1;
			}//mouseover

			// Vertical input moves by one inside a column of six and stops at the column ends; 0.3
			// is the dead zone. From 7 (7 % 6 = 1) a negative axis goes to 6, and at 6 (6 % 6 = 0)
			// it stops. From 10 a positive axis goes to 11, which stops there because 11 % 6 = 5.
			if (vertical < -0.3f && inputTime == 0)
			{
				if (list.cursor % 6 != 0)
				{
					list.cursor--;
					list.SetCursor();
					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}
					inputTime = inputTimeStop;
				}//cursor up one
			}//select up and down
			else if (vertical > 0.3f && inputTime == 0)
			{
				if (list.cursor % 6 != 5)
				{
					list.cursor++;
					list.SetCursor();
					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}
					inputTime = inputTimeStop;
				}//cursor down one
			}//select down
			// Horizontal input jumps a whole column of six. Left needs a cursor above 5, so the
			// result stays at 0 or more. Right is allowed for any cursor up to 48; for example, 43
			// goes to 49.
			if (horizontal < -0.3f && inputTime == 0)
			{
				if (list.cursor > 5)
				{
					list.cursor = list.cursor - 6;
					list.SetCursor();
					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}
					inputTime = inputTimeStop;
				}//cursor back 6
			}//select right and left
			else if (horizontal > 0.3f && inputTime == 0)
			{
				if (list.cursor < 49)
				{
					list.cursor = list.cursor + 6;
					list.SetCursor();
					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}
					inputTime = inputTimeStop;
				}//cursor forward 6
			}//select right
			// Back in a deck state plays the cancel sound and refreshes help, header and deck
			// cards. A saved deck stays on the screen until confirm once it is full; the manual
			// pick leaves it, back to the deck choice.
			if (Input.GetButtonUp("btnB") || Input.GetMouseButtonUp(1))
			{
				if (inputTime == 0)
				{
					// Here ClearFrame is called and isUpdated is set false. LateUpdate starts no
					// browser for cancelManual, so the frame stays closed.
					if (Globals.Global.navState == Globals.Global.NAVSTATE.cardManualPick)
					{
						bool deckComplete = true;
						int emptySpots = 0;

						for (int i = 0; i < 10; i++)
						{
							if (Globals.Global.manualDeck[i] == 0)
							{
								deckComplete = false;
								emptySpots++;
							}
						}

						if (Globals.Global.soundsOn)
						{
							list.audioSource.PlayOneShot(list.menuCancel);
						}

						list.UpdateHelp();
						list.UpdateHeader();
						list.SetDeckCards();

						inputTime = inputTimeStop;
						list.ClearFrame();
						isUpdated = false;
						Globals.Global.navState = Globals.Global.NAVSTATE.cancelManual;
					}//card manual
					else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck1)
					{
						bool deckComplete = true;
						int emptySpots = 0;

						for (int i = 0; i < 10; i++)
						{
							if (Globals.Global.deck1[i] == 0)
							{
								deckComplete = false;
								emptySpots++;
							}
						}

						if (Globals.Global.soundsOn)
						{
							list.audioSource.PlayOneShot(list.menuCancel);
						}

						// In a deck state, back only plays the sound and redraws. navState,
						// isUpdated and the deck contents all keep their values.
						list.UpdateHelp();
						list.UpdateHeader();
						list.SetDeckCards();

						inputTime = inputTimeStop;
					}//deck 1
					else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck2)
					{
						bool deckComplete = true;
						int emptySpots = 0;

						for (int i = 0; i < 10; i++)
						{
							if (Globals.Global.deck2[i] == 0)
							{
								deckComplete = false;
								emptySpots++;
							}
						}
						if (Globals.Global.soundsOn)
						{
							list.audioSource.PlayOneShot(list.menuCancel);
						}

						list.UpdateHelp();
						list.UpdateHeader();
						list.SetDeckCards();

						inputTime = inputTimeStop;
					}//deck 2
					else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck3)
					{
						bool deckComplete = true;
						int emptySpots = 0;

						for (int i = 0; i < 10; i++)
						{
							if (Globals.Global.deck3[i] == 0)
							{
								deckComplete = false;
								emptySpots++;
							}
						}
						if (Globals.Global.soundsOn)
						{
							list.audioSource.PlayOneShot(list.menuCancel);
						}

						list.UpdateHelp();
						list.UpdateHeader();
						list.SetDeckCards();

						inputTime = inputTimeStop;
					}//deck 3
					else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck4)
					{
						bool deckComplete = true;
						int emptySpots = 0;

						for (int i = 0; i < 10; i++)
						{
							if (Globals.Global.deck4[i] == 0)
							{
								deckComplete = false;
								emptySpots++;
							}
						}
						if (Globals.Global.soundsOn)
						{
							list.audioSource.PlayOneShot(list.menuCancel);
						}

						list.UpdateHelp();
						list.UpdateHeader();
						list.SetDeckCards();

						inputTime = inputTimeStop;
					}//deck 4
					else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck5)
					{
						bool deckComplete = true;
						int emptySpots = 0;

						for (int i = 0; i < 10; i++)
						{
							if (Globals.Global.deck5[i] == 0)
							{
								deckComplete = false;
								emptySpots++;
							}
						}
						if (Globals.Global.soundsOn)
						{
							list.audioSource.PlayOneShot(list.menuCancel);
						}

						list.UpdateHelp();
						list.UpdateHeader();
						list.SetDeckCards();

						inputTime = inputTimeStop;
					}//deck 5
				}//input check
			}//back
			// A left mouse release counts only while touchTime is above 0, so a long hold is
			// ignored. btnA always counts.
			if (Input.GetButtonUp("btnA") || (Input.GetMouseButtonUp(0) && touchTime > 0))
			{
				if (inputTime == 0)
				{
					if (Globals.Global.navState == Globals.Global.NAVSTATE.cardManualPick)
					{
						// selectable stays true only when no slot is 0 and the card under the
						// cursor is not already in the deck. With cursor 42 the scan is skipped,
						// so cardList is never indexed at 42.
						bool selectable = true;

						if (list.cursor != 42)
						{
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.manualDeck[i] == 0)
								{
									selectable = false;
								}
								if (Globals.Global.manualDeck[i] == Globals.Global.cardList[list.cursor].id)
								{
									selectable = false;
								}
							}
						}

						//accept
						if (selectable && list.cursor != 42)
						{
							// Finishing path. Example: all ten slots are filled and the cursor is
							// on a card not in the deck, so selectable is true and confirm moves
							// to cardManualDone. Confirm on a card already in a full deck takes
							// the removal path below instead.
							inputTime = inputTimeStop;
							list.ClearFrame();
							Globals.Global.navState = Globals.Global.NAVSTATE.cardManualDone;

							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuConfirm);
							}

							isUpdated = false; 
							inputTime = inputTimeStop;
						}//select done
						else if (list.cursor != 42)
						{
							// Finds the first slot holding 0, or uses 9 if none of slots 0 to 8 is
							// 0. Example: slots 0 to 2 filled and slot 3 empty gives 3. The loop
							// stops by index 9 at the latest, so it reads only indices 0 to 9.
							int cursorSlot = -1;
							int checkDeck = 0;

							//establish shown selection is available to add
							while (cursorSlot == -1)
							{
								if (Globals.Global.manualDeck[checkDeck] == 0)
								{
									cursorSlot = checkDeck;
								}
								if (checkDeck == 9)
								{
									cursorSlot = 9;
								}
								checkDeck++;
							}

							//make sure card is not previously chosen, or not owned, prior to adding
							bool invalidSelection = false;
							// The pick is invalid if the card's id is already in the deck, or if
							// cardInventory is false at the cursor index; an invalid pick goes to
							// removal instead of being added. cardInventory is indexed by cursor
							// position, while the deck stores cardList ids.
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.manualDeck[i] == Globals.Global.cardList[list.cursor].id)
								{
									invalidSelection = true;
								}
								if (Globals.Global.cardInventory[list.cursor] == false)
								{
									invalidSelection = true;
								}
							}

							//add
							if (!invalidSelection)
							{
								// Stores the cardList id, not the cursor index. Then it marks the
								// cell and redraws help, header and deck cards, so they show the
								// new slot.
								Globals.Global.manualDeck[cursorSlot] = Globals.Global.cardList[list.cursor].id;
								list.MarkCard(list.cursor);
								if (Globals.Global.soundsOn)
								{
									list.audioSource.PlayOneShot(list.menuConfirm);
								}

								list.UpdateHelp();
								list.UpdateHeader();
								list.SetDeckCards();
							}//can add
							//remove 
							else
							{
								// Clears every slot that holds the card's id and unmarks the cell,
								// playing the fail sound once per match. For an unowned card that
								// is not in the deck, no slot matches, so only the debounce
								// changes.
								for (int i = 0; i < 10; i++)
								{
									if (Globals.Global.manualDeck[i] == Globals.Global.cardList[list.cursor].id)
									{
										Globals.Global.manualDeck[i] = 0;
										list.UnmarkCard(list.cursor);
										if (Globals.Global.soundsOn)
										{
											list.audioSource.PlayOneShot(list.menuFail);
										}

										list.UpdateHelp();
										list.UpdateHeader();
										list.SetDeckCards();
									}
								}

								inputTime = inputTimeStop;
							}//must remove
						}//done selection
						else
						{
							// Reached whenever the cursor is 42: only the fail sound plays and the
							// debounce is set, with no change to the deck or navState.
							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuFail);
							}

							inputTime = inputTimeStop;
						}//bad cursor
					}//manual
					else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck1)
					{
						// Same flow as the manual pick, but against deck1. It differs only in the
						// array it reads and in finishing at mainmenu.
						bool selectable = true;

						if (list.cursor != 42)
						{
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.deck1[i] == 0)
								{
									selectable = false;
								}
								if (Globals.Global.deck1[i] == Globals.Global.cardList[list.cursor].id)
								{
									selectable = false;
								}
							}
						}

						//accept
						if (selectable && list.cursor != 42)
						{
							inputTime = inputTimeStop;
							list.ClearFrame();
							// Finishing a numbered deck returns to mainmenu. isUpdated false lets
							// the next entry rebuild the frame for the new state.
							Globals.Global.navState = Globals.Global.NAVSTATE.mainmenu;

							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuConfirm);
							}

							isUpdated = false;
							inputTime = inputTimeStop;
						}//select done
						else if (list.cursor != 42)
						{
							int cursorSlot = -1;
							int checkDeck = 0;

							//establish shown selection is available to add
							while (cursorSlot == -1)
							{
								if (Globals.Global.deck1[checkDeck] == 0)
								{
									cursorSlot = checkDeck;
								}
								if (checkDeck == 9)
								{
									cursorSlot = 9;
								}
								checkDeck++;
							}

							//make sure card is not previously chosen, or not owned, prior to adding
							bool invalidSelection = false;
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.deck1[i] == Globals.Global.cardList[list.cursor].id)
								{
									invalidSelection = true;
								}
								if (Globals.Global.cardInventory[list.cursor] == false)
								{
									invalidSelection = true;
								}
							}

							//add
							if (!invalidSelection)
							{
								// The slot index comes from the first-empty scan above, so a new
								// card fills the lowest empty slot of deck1.
								Globals.Global.deck1[cursorSlot] = Globals.Global.cardList[list.cursor].id;
								list.MarkCard(list.cursor);
								if (Globals.Global.soundsOn)
								{
									list.audioSource.PlayOneShot(list.menuConfirm);
								}

								list.UpdateHelp();
								list.UpdateHeader();
								list.SetDeckCards();
							}//can add
							//remove 
							else
							{
								for (int i = 0; i < 10; i++)
								{
									if (Globals.Global.deck1[i] == Globals.Global.cardList[list.cursor].id)
									{
										// A removal leaves a 0 gap in place. The next add refills
										// the lowest gap first, so the slot order does not
										// compact.
										Globals.Global.deck1[i] = 0;
										list.UnmarkCard(list.cursor);
										if (Globals.Global.soundsOn)
										{
											list.audioSource.PlayOneShot(list.menuFail);
										}

										list.UpdateHelp();
										list.UpdateHeader();
										list.SetDeckCards();
									}
								}

								inputTime = inputTimeStop;
							}//must remove
						}//done selection
						else
						{
							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuFail);
							}

							inputTime = inputTimeStop;
						}//bad cursor
					}//deck 1
					else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck2)
					{
						// deck2 repeats the deck1 flow step for step. A change to one deck branch
						// needs the same change in the other four and in the manual branch.
						bool selectable = true;

						if (list.cursor != 42)
						{
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.deck2[i] == 0)
								{
									selectable = false;
								}
								if (Globals.Global.deck2[i] == Globals.Global.cardList[list.cursor].id)
								{
									selectable = false;
								}
							}
						}

						//accept
						if (selectable && list.cursor != 42)
						{
							inputTime = inputTimeStop;
							list.ClearFrame();
							Globals.Global.navState = Globals.Global.NAVSTATE.mainmenu;

							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuConfirm);
							}

							isUpdated = false;
							inputTime = inputTimeStop;
						}//select done
						else if (list.cursor != 42)
						{
							int cursorSlot = -1;
							int checkDeck = 0;

							//establish shown selection is available to add
							while (cursorSlot == -1)
							{
								if (Globals.Global.deck2[checkDeck] == 0)
								{
									cursorSlot = checkDeck;
								}
								if (checkDeck == 9)
								{
									cursorSlot = 9;
								}
								checkDeck++;
							}

							//make sure card is not previously chosen, or not owned, prior to adding
							bool invalidSelection = false;
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.deck2[i] == Globals.Global.cardList[list.cursor].id)
								{
									invalidSelection = true;
								}
								if (Globals.Global.cardInventory[list.cursor] == false)
								{
									invalidSelection = true;
								}
							}

							//add
							if (!invalidSelection)
							{
								// Writes into deck2 at the first empty slot found above; the id
								// comes from cardList at the cursor.
								Globals.Global.deck2[cursorSlot] = Globals.Global.cardList[list.cursor].id;
								list.MarkCard(list.cursor);
								if (Globals.Global.soundsOn)
								{
									list.audioSource.PlayOneShot(list.menuConfirm);
								}

								list.UpdateHelp();
								list.UpdateHeader();
								list.SetDeckCards();
							}//can add
							//remove 
							else
							{
								for (int i = 0; i < 10; i++)
								{
									if (Globals.Global.deck2[i] == Globals.Global.cardList[list.cursor].id)
									{
										Globals.Global.deck2[i] = 0;
										list.UnmarkCard(list.cursor);
										if (Globals.Global.soundsOn)
										{
											list.audioSource.PlayOneShot(list.menuFail);
										}

										list.UpdateHelp();
										list.UpdateHeader();
										list.SetDeckCards();
									}
								}

								inputTime = inputTimeStop;
							}//must remove
						}//done selection
						else
						{
							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuFail);
							}

							inputTime = inputTimeStop;
						}//bad cursor
					}//deck 2
					else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck3)
					{
						// deck3 uses the same selectable test: all ten slots nonzero and the
						// cursor card absent before confirm can finish.
						bool selectable = true;

						if (list.cursor != 42)
						{
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.deck3[i] == 0)
								{
									selectable = false;
								}
								if (Globals.Global.deck3[i] == Globals.Global.cardList[list.cursor].id)
								{
									selectable = false;
								}
							}
						}

						//accept
						if (selectable && list.cursor != 42)
						{
							inputTime = inputTimeStop;
							list.ClearFrame();
							Globals.Global.navState = Globals.Global.NAVSTATE.mainmenu;

							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuConfirm);
							}

							isUpdated = false;
							inputTime = inputTimeStop;
						}//select done
						else if (list.cursor != 42)
						{
							int cursorSlot = -1;
							int checkDeck = 0;

							//establish shown selection is available to add
							while (cursorSlot == -1)
							{
								if (Globals.Global.deck3[checkDeck] == 0)
								{
									cursorSlot = checkDeck;
								}
								if (checkDeck == 9)
								{
									cursorSlot = 9;
								}
								checkDeck++;
							}

							//make sure card is not previously chosen, or not owned, prior to adding
							bool invalidSelection = false;
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.deck3[i] == Globals.Global.cardList[list.cursor].id)
								{
									invalidSelection = true;
								}
								if (Globals.Global.cardInventory[list.cursor] == false)
								{
									invalidSelection = true;
								}
							}

							//add
							if (!invalidSelection)
							{
								// Adds the id to deck3 and marks the cell; the redraw calls follow
								// in the same order as the other branches.
								Globals.Global.deck3[cursorSlot] = Globals.Global.cardList[list.cursor].id;
								list.MarkCard(list.cursor);
								if (Globals.Global.soundsOn)
								{
									list.audioSource.PlayOneShot(list.menuConfirm);
								}

								list.UpdateHelp();
								list.UpdateHeader();
								list.SetDeckCards();
							}//can add
							//remove 
							else
							{
								for (int i = 0; i < 10; i++)
								{
									if (Globals.Global.deck3[i] == Globals.Global.cardList[list.cursor].id)
									{
										Globals.Global.deck3[i] = 0;
										list.UnmarkCard(list.cursor);
										if (Globals.Global.soundsOn)
										{
											list.audioSource.PlayOneShot(list.menuFail);
										}

										list.UpdateHelp();
										list.UpdateHeader();
										list.SetDeckCards();
									}
								}

								inputTime = inputTimeStop;
							}//must remove
						}//done selection
						else
						{
							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuFail);
							}

							inputTime = inputTimeStop;
						}//bad cursor
					}//deck 3
					else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck4)
					{
						// deck4 follows the same add, remove and finish rules as deck1.
						bool selectable = true;

						if (list.cursor != 42)
						{
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.deck4[i] == 0)
								{
									selectable = false;
								}
								if (Globals.Global.deck4[i] == Globals.Global.cardList[list.cursor].id)
								{
									selectable = false;
								}
							}
						}

						//accept
						if (selectable && list.cursor != 42)
						{
							inputTime = inputTimeStop;
							list.ClearFrame();
							Globals.Global.navState = Globals.Global.NAVSTATE.mainmenu;

							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuConfirm);
							}

							isUpdated = false;
							inputTime = inputTimeStop;
						}//select done
						else if (list.cursor != 42)
						{
							int cursorSlot = -1;
							int checkDeck = 0;

							//establish shown selection is available to add
							while (cursorSlot == -1)
							{
								if (Globals.Global.deck4[checkDeck] == 0)
								{
									cursorSlot = checkDeck;
								}
								if (checkDeck == 9)
								{
									cursorSlot = 9;
								}
								checkDeck++;
							}

							//make sure card is not previously chosen, or not owned, prior to adding
							bool invalidSelection = false;
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.deck4[i] == Globals.Global.cardList[list.cursor].id)
								{
									invalidSelection = true;
								}
								if (Globals.Global.cardInventory[list.cursor] == false)
								{
									invalidSelection = true;
								}
							}

							//add
							if (!invalidSelection)
							{
								// Adds the id to deck4 at the lowest empty slot.
								Globals.Global.deck4[cursorSlot] = Globals.Global.cardList[list.cursor].id;
								list.MarkCard(list.cursor);
								if (Globals.Global.soundsOn)
								{
									list.audioSource.PlayOneShot(list.menuConfirm);
								}

								list.UpdateHelp();
								list.UpdateHeader();
								list.SetDeckCards();
							}//can add
							//remove 
							else
							{
								for (int i = 0; i < 10; i++)
								{
									if (Globals.Global.deck4[i] == Globals.Global.cardList[list.cursor].id)
									{
										Globals.Global.deck4[i] = 0;
										list.UnmarkCard(list.cursor);
										if (Globals.Global.soundsOn)
										{
											list.audioSource.PlayOneShot(list.menuFail);
										}

										list.UpdateHelp();
										list.UpdateHeader();
										list.SetDeckCards();
									}
								}

								inputTime = inputTimeStop;
							}//must remove
						}//done selection
						else
						{
							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuFail);
							}

							inputTime = inputTimeStop;
						}//bad cursor
					}//deck 4
					else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck5)
					{
						// deck5 follows the same add, remove and finish rules as deck1.
						bool selectable = true;

						if (list.cursor != 42)
						{
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.deck5[i] == 0)
								{
									selectable = false;
								}
								if (Globals.Global.deck5[i] == Globals.Global.cardList[list.cursor].id)
								{
									selectable = false;
								}
							}
						}

						//accept
						if (selectable && list.cursor != 42)
						{
							inputTime = inputTimeStop;
							list.ClearFrame();
							Globals.Global.navState = Globals.Global.NAVSTATE.mainmenu;

							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuConfirm);
							}

							isUpdated = false;
							inputTime = inputTimeStop;
						}//select done
						else if (list.cursor != 42)
						{
							int cursorSlot = -1;
							int checkDeck = 0;

							//establish shown selection is available to add
							while (cursorSlot == -1)
							{
								if (Globals.Global.deck5[checkDeck] == 0)
								{
									cursorSlot = checkDeck;
								}
								if (checkDeck == 9)
								{
									cursorSlot = 9;
								}
								checkDeck++;
							}

							//make sure card is not previously chosen, or not owned, prior to adding
							bool invalidSelection = false;
							for (int i = 0; i < 10; i++)
							{
								if (Globals.Global.deck5[i] == Globals.Global.cardList[list.cursor].id)
								{
									invalidSelection = true;
								}
								if (Globals.Global.cardInventory[list.cursor] == false)
								{
									invalidSelection = true;
								}
							}

							//add
							if (!invalidSelection)
							{
								// Adds the id to deck5 at the lowest empty slot.
								Globals.Global.deck5[cursorSlot] = Globals.Global.cardList[list.cursor].id;
								list.MarkCard(list.cursor);
								if (Globals.Global.soundsOn)
								{
									list.audioSource.PlayOneShot(list.menuConfirm);
								}

								list.UpdateHelp();
								list.UpdateHeader();
								list.SetDeckCards();
							}//can add
							//remove 
							else
							{
								for (int i = 0; i < 10; i++)
								{
									if (Globals.Global.deck5[i] == Globals.Global.cardList[list.cursor].id)
									{
										Globals.Global.deck5[i] = 0;
										list.UnmarkCard(list.cursor);
										if (Globals.Global.soundsOn)
										{
											list.audioSource.PlayOneShot(list.menuFail);
										}

										list.UpdateHelp();
										list.UpdateHeader();
										list.SetDeckCards();
									}
								}

								inputTime = inputTimeStop;
							}//must remove
						}//done selection
						else
						{
							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuFail);
							}

							inputTime = inputTimeStop;
						}//bad cursor
					}//deck 5
				}//input check
			}//confirm/accept
		}//manual pick
		else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardBrowsing)
		{
			// Browsing changes no deck. Each move also calls SetDeckCards, so the shown cards
			// follow the cursor.
			float horizontal = Input.GetAxis("Horizontal");
			float vertical = Input.GetAxis("Vertical");

			if (Globals.Global.mouseSlotOver > -1 && inputTime == 0)
			{
				list.cursor = Globals.Global.mouseSlotOver;
				list.SetCursor();
				list.SetDeckCards();

				if (Globals.Global.soundsOn)
				{
					list.audioSource.PlayOneShot(list.menuClick);
				}

				inputTime = 3;
				Globals.Global.mouseSlotOver = -1;
			}//mouseover

			// Here vertical input steps across column ends and is held within 0 to 42. For
			// example, from 6 a negative axis goes to 5, which the editing branch does not allow.
			if (vertical < -0.3f && inputTime == 0)
			{
				if (list.cursor > 0)
				{
					list.cursor = list.cursor - 1;
					list.SetCursor();

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}

					list.SetDeckCards();

					inputTime = inputTimeStop;
				}//cursor back one
			}//select Up
			else if (vertical > 0.3f && inputTime == 0)
			{
				if (list.cursor < 42)
				{
					list.cursor = list.cursor + 1;
					list.SetCursor();

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}

					list.SetDeckCards();

					inputTime = inputTimeStop;
				}//cursor forward one
			}//down
			// Horizontal input uses the same six-step jumps and limits as the editing branch.
			if (horizontal < -0.3f && inputTime == 0)
			{
				if (list.cursor > 5)
				{
					list.cursor = list.cursor - 6;
					list.SetCursor();

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}

					list.SetDeckCards();

					inputTime = inputTimeStop;
				}//cursor back 6
			}//select left
			else if (horizontal > 0.3f && inputTime == 0)
			{
				if (list.cursor < 49)
				{
					list.cursor = list.cursor + 6;
					list.SetCursor();

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}

					list.SetDeckCards();

					inputTime = inputTimeStop;
				}//cursor forward 6
			}//right
			// Back leaves for mainmenu and clears isUpdated, so a later return to browsing
			// rebuilds the frame.
			if (Input.GetButtonUp("btnB") || Input.GetMouseButtonUp(1))
			{
				if (inputTime == 0)
				{
					inputTime = inputTimeStop;
					list.ClearFrame();
					Globals.Global.navState = Globals.Global.NAVSTATE.mainmenu;

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuCancel);
					}

					isUpdated = false;
				}//check input
			}//back
			// Confirm in browsing behaves like back: it goes to mainmenu and plays the cancel
			// sound, not the confirm sound.
			if (Input.GetButtonUp("btnA") || (Input.GetMouseButtonUp(0) && touchTime > 0))
			{
				if (inputTime == 0)
				{
					inputTime = inputTimeStop;
					list.ClearFrame();
					Globals.Global.navState = Globals.Global.NAVSTATE.mainmenu;

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuCancel);
					}

					isUpdated = false;
				}//check input
			}//confirm/accept
		}//browser
		else if (Globals.Global.navState == Globals.Global.NAVSTATE.cardManualPick)
		{
			//check select and cancel
			float horizontal = Input.GetAxis("Horizontal");
			// In this manual pick handling, back empties the last filled slot instead of leaving,
			// and confirm only adds or finishes.
			float vertical = Input.GetAxis("Vertical");

			if (Globals.Global.mouseSlotOver > -1 && inputTime == 0)
			{
				list.cursor = Globals.Global.mouseSlotOver;
				list.SetCursor();
				list.SetDeckCards();

				if (Globals.Global.soundsOn)
				{
					list.audioSource.PlayOneShot(list.menuClick);
				}

				inputTime = 3;
				Globals.Global.mouseSlotOver = -1;
			}//mouseover

			if (vertical < -0.3f && inputTime == 0)
			{
				if (list.cursor > 0)
				{
					list.cursor = list.cursor - 1;
					list.SetCursor();

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}

					list.SetDeckCards();

					inputTime = inputTimeStop;
				}//cursor back one
			}//select Up
			else if (vertical > 0.3f && inputTime == 0)
			{
				if (list.cursor < 42)
				{
					list.cursor = list.cursor + 1;
					list.SetCursor();

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}

					list.SetDeckCards();

					inputTime = inputTimeStop;
				}//cursor forward one
			}//down
			if (horizontal < -0.3f && inputTime == 0)
			{
				if (list.cursor > 5)
				{
					list.cursor = list.cursor - 6;
					list.SetCursor();

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}

					list.SetDeckCards();

					inputTime = inputTimeStop;
				}//cursor back 6
			}//select left
			else if (horizontal > 0.3f && inputTime == 0)
			{
				if (list.cursor < 49)
				{
					list.cursor = list.cursor + 6;
					list.SetCursor();

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuClick);
					}

					list.SetDeckCards();

					inputTime = inputTimeStop;
				}//cursor forward 6
			}//right
			if (Input.GetButtonUp("btnB") || Input.GetMouseButtonUp(1))
			{
				if (inputTime == 0)
				{
					//remove last marked
					bool deckComplete = true;
					int emptySpots = 0;

					for (int i = 0; i < 10; i++)
					{
						if (Globals.Global.manualDeck[i] == 0)
						{
							deckComplete = false;
							emptySpots++;
						}
					}

					// Scans from slot 9 down to the first slot above 0, falling back to 0.
					// Example: slots 0 to 3 filled gives 3, so the card added most recently at the
					// end is the one removed.
					int cursorSlot = -1;
					int checkSlot = 9;

					//find the last filled slot
					while (cursorSlot == -1)
					{
						if (Globals.Global.manualDeck[checkSlot] > 0)
						{
							cursorSlot = checkSlot;
						}
						if (checkSlot == 0)
						{
							cursorSlot = 0;
						}
						checkSlot--;
					}

					// Passes the stored id minus one to UnmarkCard as the card index, then empties
					// the slot.
					list.UnmarkCard(Globals.Global.manualDeck[cursorSlot] - 1);
					Globals.Global.manualDeck[cursorSlot] = 0;

					if (Globals.Global.soundsOn)
					{
						list.audioSource.PlayOneShot(list.menuCancel);
					}

					list.UpdateHelp();
					list.UpdateHeader();
					list.SetDeckCards();

					inputTime = inputTimeStop;
				}//input check
			}//back
			if (Input.GetButtonUp("btnA") || (Input.GetMouseButtonUp(0) && touchTime > 0))
			{
				if (inputTime == 0)
				{
					bool selectable = true;

					if (list.cursor != 42)
					{
						for (int i = 0; i < 10; i++)
						{
							if (Globals.Global.manualDeck[i] == 0)
							{
								selectable = false;
							}
							if (Globals.Global.manualDeck[i] == Globals.Global.cardList[list.cursor].id)
							{
								selectable = false;
							}
						}
					}

					//accept
					if (selectable && list.cursor != 42)
					{
						inputTime = inputTimeStop;
						list.ClearFrame();
						if (Globals.Global.soundsOn)
						{
							list.audioSource.PlayOneShot(list.menuConfirm);
						}

						isUpdated = false;
						inputTime = inputTimeStop;
						// Finishing here sets cardManualDone after the sound. cardManualDone is
						// not a state LateUpdate starts, so the grid stays closed.
						Globals.Global.navState = Globals.Global.NAVSTATE.cardManualDone;
					}//select done
					else if (list.cursor != 42)
					{
						int cursorSlot = -1;
						int checkDeck = 0;

						//establish shown selection is available to add
						while (cursorSlot == -1)
						{
							if (Globals.Global.manualDeck[checkDeck] == 0)
							{
								cursorSlot = checkDeck;
							}
							if (checkDeck == 9)
							{
								cursorSlot = 9;
							}
							checkDeck++;
						}

						//make sure card is not previously chosen, or not owned, prior to adding
						bool invalidSelection = false;
						for (int i = 0; i < 9; i++)
						{
							if (Globals.Global.manualDeck[i] == Globals.Global.cardList[list.cursor].id)
							{
								invalidSelection = true;
							}
							if (Globals.Global.cardInventory[list.cursor] == false)
							{
								invalidSelection = true;
							}
						}

						//add
						if (!invalidSelection)
						{
							// Adds the card when valid. An invalid pick only plays the fail sound,
							// with no removal as in the editing branch.
							Globals.Global.manualDeck[cursorSlot] = Globals.Global.cardList[list.cursor].id;
							list.MarkCard(list.cursor);
							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuConfirm);
							}

							list.UpdateHelp();
							list.UpdateHeader();
							list.SetDeckCards();
						}//can add
						else
						{
							if (Globals.Global.soundsOn)
							{
								list.audioSource.PlayOneShot(list.menuFail);
							}

							inputTime = inputTimeStop;
						}
					}//done selection
					else
					{
						if (Globals.Global.soundsOn)
						{
							list.audioSource.PlayOneShot(list.menuFail);
						}

						inputTime = inputTimeStop;
					}
				}//input
			}//confirm/accept
		}//manual pick
	}//Update

	/// <summary>
	/// Runs after Update in each frame. It first updates touchTime, then starts the grid once for a
	/// newly entered card state.
	/// </summary>
	private void LateUpdate()
	{
		// On the frame of a release the button already reads as up. Update has run earlier in that
		// frame, so it still sees the count kept while the button was held.
		if (Input.GetMouseButton(0))
		{
			if (touchTime > 0)
				touchTime--;
		}
		else
			touchTime = touchTimeStop;

		// Sets list.state before StartCardBrowser, so that state is in place when CreateFrame and
		// UpdateHelp run. Because StartCardBrowser sets isUpdated true, none of these branches
		// runs again until an exit clears it.
		if (!isUpdated && Globals.Global.navState == Globals.Global.NAVSTATE.cardBrowsing)
		{
			list.state = QuadCardList.SETSTATE.browsing;
			StartCardBrowser();
		}//start browsing
		else if (!isUpdated && Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck1)
		{
			list.state = QuadCardList.SETSTATE.deck1;
			StartCardBrowser();
		}//start deck 1
		else if (!isUpdated && Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck2)
		{
			list.state = QuadCardList.SETSTATE.deck2;
			StartCardBrowser();
		}//start deck 2
		else if (!isUpdated && Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck3)
		{
			list.state = QuadCardList.SETSTATE.deck3;
			StartCardBrowser();
		}//start deck 3
		else if (!isUpdated && Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck4)
		{
			list.state = QuadCardList.SETSTATE.deck4;
			StartCardBrowser();
		}//start deck 4
		else if (!isUpdated && Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck5)
		{
			list.state = QuadCardList.SETSTATE.deck5;
			StartCardBrowser();
		}//start deck 5
		else if (!isUpdated && Globals.Global.navState == Globals.Global.NAVSTATE.cardManualPick)
		{
			list.state = QuadCardList.SETSTATE.manual;
			StartCardBrowser();
		}//start manual pick
	}//LateUpdate

	/// <summary>
	/// Counts the debounce in fixed steps, so it follows physics time rather than frame rate. At
	/// Unity's default fixed step of 0.02 s, 10 steps last 0.2 s and the opening 20 steps last 0.4
	/// s.
	/// </summary>
	private void FixedUpdate()
	{
		if (inputTime > 0)
		{
			if (Globals.Global.navState == Globals.Global.NAVSTATE.cardBrowsing || Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck1 ||
			Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck2 || Globals.Global.navState == Globals.Global.NAVSTATE.cardManualPick ||
			Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck3 || Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck4 ||
			Globals.Global.navState == Globals.Global.NAVSTATE.cardDeck5)
			{
				inputTime--;
			}
		}//inputTime
	}//FixedUpdate
}//QuadCardMenu
