/*
 * Handles the card game's input once per frame as a state machine keyed on quadState. Each frame
 * it reads the Vertical and Horizontal axes, the btnA and btnB buttons and mouse clicks, and moves
 * between the title menu, character, opponent and deck selection, card picking, placement on a 4
 * by 4 board, the forfeit prompt and game over. Screens change by activating or deactivating UI
 * objects and setting quadState, while navState values in Globals.Global carry requests between
 * this code and other screens. The shared inputTime counter gates almost every branch: an action
 * fires only when it is 0 and then sets it to a delay, so a held button or stick acts once per
 * delay. Mouse hover arrives through Globals.Global.mouseSlotOver and mouseCardOver, and each is
 * reset to -1 once used.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class QuadGame : MonoBehaviour
{
		/// <summary>
		/// The two navState checks at the top run before the playingCards guard, so requests posted
		/// by other screens are answered even while card input is paused. After the guard, the
		/// quadState blocks are tested in turn with plain ifs rather than else-ifs. A block that
		/// changes quadState can therefore let a later block see the new state in the same frame.
		/// The inputTimeStop delay set on most transitions keeps that later block from acting until
		/// inputTime is 0 again.
		/// </summary>
		private void Update ()
		{
			// A main-menu request is used up by setting navState back to none, so this runs only
			// once per request. Any pending hover index is discarded so it cannot move the title
			// cursor. SaveLoad.Save is called with 1 before the title screen and the falling-card
			// backdrop return.
			if (Globals.Global.navState == Globals.Global.NAVSTATE.mainmenu) {
				Globals.Global.navState = Globals.Global.NAVSTATE.none;
				Globals.Global.mouseSlotOver = -1;
				SaveLoad.Save (1);	

				quadState = CardGameState.title;
				inputTime = inputTimeStop;
				fallingCards.SetActive (true);
				

			} else if (Globals.Global.navState == Globals.Global.NAVSTATE.cancelManual) {
				// Leaving the manual card picker without finishing brings back the deck list for
				// play, with the cursor on entry 5. That entry is relabelled Manual here because
				// the same interface reads Browse when it is opened from the title's deck setup.
				Globals.Global.navState = Globals.Global.NAVSTATE.none;
				Globals.Global.mouseSlotOver = -1;
				deckChooseInterface.SetActive (true);				
				quadState = CardGameState.deckGame;
				cursor = 5;
				inputTime = inputTimeStop;
				SetDeckSelectionCards ();
				deckChooseInterface.transform.FindChild ("Main Label").GetComponent<Text> ().text = "Select Deck";
				deckChooseInterface.transform.FindChild ("Slot5").transform.FindChild ("Name").GetComponent<Text> ().text = "Manual";
			}

		// Everything below handles input only while the exploration state is playingCards.
		if (Globals.Global.exploreState == Globals.Global.EXPLORESTATE.playingCards) {


				// While pauseTime is positive or pauseForCompare is set, the method returns before
				// any menu or card input is read. Buttons pressed during that time have no effect,
				// because the checks below poll the current button state rather than storing
				// presses.
				if (pauseTime > 0) {
					return;
				}

				if (pauseForCompare) {
					return;
				}




				// After a reward, releasing A, B or the left mouse button starts another round
				// against the foe that LookUpFoeName returns, but only once inputTime is 0.
				// Cleanup runs before SetupGame, and scores are reset afterwards, the same order
				// the game-over branch uses for a win.
				if (quadState == CardGameState.gettingreward) {

					if (Input.GetButtonUp ("btnA") || Input.GetButtonUp ("btnB") || Input.GetMouseButtonUp (0)) {

					if (inputTime == 0) {
							Cleanup ();
							SetupGame (LookUpFoeName (), 1, 0, 0, 0, 0, 0);
							ResetScores ();
						}

					}


				}




				if (quadState == CardGameState.matchwaiting) {
				// While waiting for an online match, B or a right click backs out. It clears
				// playingOnline and reloads the active scene through Application.LoadLevel, so the
				// scene's objects are rebuilt rather than hidden one at a time. This branch does
				// not wait for inputTime to reach 0.
				if (Input.GetButton ("btnB") || Input.GetMouseButtonUp (1)) {
					if (Globals.Global.soundsOn) {
						audioSource.PlayOneShot (menuCancel);
					}
					inputTime = 20;
				onlineHelp.SetActive (false);
					Globals.Global.playingOnline = false;
					quadState = CardGameState.title;
					Application.LoadLevel (Application.loadedLevel);
					}
				}


				// The forfeit prompt: A confirms and B returns to card picking. Both need
				// inputTime at 0, and opening the prompt set it to inputTimeStop, so an answer is
				// accepted no sooner than one delay after the prompt appears.
				if (quadState == CardGameState.abandon) {
					if (Input.GetButton ("btnA") && inputTime == 0) {
						if (Globals.Global.soundsOn) {
							audioSource.PlayOneShot (menuConfirm);
						}
											abandonConfirm.SetActive (false);
											// A confirmed forfeit ends the game as a loss.
											// cardGameResult is set to the foe, and pauseTime 50
											// makes the early return above ignore input for that
											// time before the game-over screen takes a click.
											quadState = CardGameState.gameover;
										pauseTime = 50;
										fullObj.transform.FindChild ("State").GetComponent<Text> ().text = "Game has ended. Player forfeits.";
										fullObj.transform.FindChild ("State").GetComponent<Gradient> ().vertex2 = new Color (0.95f, 0.95f, 0.95f);
										fullObj.transform.FindChild ("Victory").GetComponent<Text> ().text = "Forfeited...";
										fullObj.transform.FindChild ("Victory").GetComponent<Gradient> ().vertex2 = new Color (1, 0.45f, 0.45f);
										// SetAsLastSibling moves the shadow and then the banner to
										// the end of their parent's children. Unity UI draws later
										// siblings over earlier ones, so the banner ends up above
										// the shadow and both end up above the rest of the full
										// view.
										fullObj.transform.FindChild ("Shadow").gameObject.SetActive (true);
										fullObj.transform.FindChild ("Shadow").transform.SetAsLastSibling ();
										fullObj.transform.FindChild ("Victory").gameObject.SetActive (true);
										fullObj.transform.FindChild ("Victory").transform.SetAsLastSibling ();
										Globals.Global.cardGameResult = Globals.Global.CARDOUTCOME.foe;
										inputTime = inputTimeStop;
									}
					if (Input.GetButton ("btnB") && inputTime == 0) {
						if (Globals.Global.soundsOn) {
							audioSource.PlayOneShot (menuCancel);
						}
						inputTime = inputTimeStop;
						abandonConfirm.SetActive (false);
						quadState = CardGameState.playerpick;
					}
				}

				// On game over, releasing A or clicking always restarts against the same foe, and
				// this branch does not wait for inputTime. Scores are reset only after a player
				// win, so they carry over after a loss. A win against a foe whose cardsWin entry
				// is still false also sets resetAfterWin. The entry is indexed by foeID % 100, so
				// foeID 105 and foeID 5 both use index 5.
				if (quadState == CardGameState.gameover) {
					if (Input.GetButtonUp ("btnA") || Input.GetMouseButtonUp (0)) {
						if (Globals.Global.soundsOn) {
							audioSource.PlayOneShot (menuCancel);
						}
						if (Globals.Global.cardGameResult == Globals.Global.CARDOUTCOME.player) {

							if (Globals.Global.cardsWin [foeID % 100] == false) {
								Cleanup ();
								SetupGame (LookUpFoeName (), 1, 0, 0, 0, 0, 0);
								Globals.Global.resetAfterWin = true;
								ResetScores ();
							} else {
								Cleanup ();
								SetupGame (LookUpFoeName (), 1, 0, 0, 0, 0, 0);
								ResetScores ();
							}
						} else {
							Cleanup ();
							SetupGame (LookUpFoeName (), 1, 0, 0, 0, 0, 0);
						}
					}
				}

				// The manual deck picker signals it has finished through navState. The deck counts
				// as complete when its last slot, manualDeck[9], is above zero. A complete deck
				// closes the picker and clears navState. In manualCards the match then starts; in
				// any other state the title menu returns.
				if (Globals.Global.navState == Globals.Global.NAVSTATE.cardManualDone) {
					if (Globals.Global.manualDeck [9] > 0) {
						cardPicker.SetActive (false);
						inputTime = inputTimeStop;
						Globals.Global.navState = Globals.Global.NAVSTATE.none;
						
						cursor = 0;
						
						if (quadState == CardGameState.manualCards) {
							// Online, a complete manual deck goes to the matchmaking screen with
							// AILevel fixed at 9. Offline, the opponent and deck screens close and
							// StartGame runs at once against foeName, using the character,
							// opponent and card settings held in Globals.Global.
							if (Globals.Global.playingOnline) {
												if (Globals.Global.soundsOn) {
													audioSource.PlayOneShot (menuConfirm);
												}	
												deckChooseInterface.SetActive (false);
												cardChoose.SetActive (false);
												inputTime = inputTimeStop;
												netController.SetActive (true);
												ResetScores ();
												quadState = CardGameState.matchwaiting;
												Globals.Global.AILevel = 9;
											
							} else {
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuConfirm);
								}
								chooseOpponent.SetActive (false);
								deckChooseInterface.SetActive (false);
								cardChoose.SetActive (false);
								inputTime = inputTimeStop;
							
								ResetScores ();
								fullObj.SetActive (true);
								StartGame (foeName, 1, Globals.Global.AILevel, Globals.Global.cardNPC, Globals.Global.playerChar, Globals.Global.cardsCarried, Globals.Global.cardsCanUse, 0, 0, 0, 0, 0, 0);
							}


						} else {
							quadState = CardGameState.title;
							fallingCards.SetActive (true);
							UpdateDeckCursor ();
						}

				} else {
					// An incomplete deck reopens the picker and moves to the deck setup list.
					// navState is cleared so this block does not fire again on the next frame.
					cardPicker.SetActive (true);
					quadState = CardGameState.deckchoose;
					Globals.Global.navState = Globals.Global.NAVSTATE.none;
					inputTime = inputTimeStop;
				}

				}


				// Help screen: A, a left click, B or a right click all close it and return to the
				// title with the cursor on the first entry. The falling-card backdrop is switched
				// back on.
				if (quadState == CardGameState.credits) {
					if (inputTime == 0) {
						if (Input.GetButton ("btnA") || Input.GetMouseButtonUp (0)) {
							if (inputTime == 0) {
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuCancel);
								}
								cursor = 0;
								inputTime = inputTimeStop;
								quadState = CardGameState.title;
								fallingCards.SetActive (true);
								UpdateDeckCursor ();
								helpScreen.SetActive (false);
							}
						}

						if (Input.GetButton ("btnB") || Input.GetMouseButtonUp (1)) {
							if (inputTime == 0) {
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuCancel);
								}
								cursor = 0;
								inputTime = inputTimeStop;
								quadState = CardGameState.title;
								fallingCards.SetActive (true);
								UpdateDeckCursor ();
								helpScreen.SetActive (false);
							}
						}

					}
				}

				// Character bios: the cursor wraps over ten positions, 0 to 9. Every move hides
				// all nine bio texts before UpdateBioChoice runs, so only what UpdateBioChoice
				// enables for the new cursor is left showing.
				if (quadState == CardGameState.charBrowse) {
					if (inputTime == 0) {
						float vert = Input.GetAxis ("Vertical");


						// A hover index from the mouse sets the cursor directly. Hover moves set
						// inputTime to only 3, a shorter delay than stick moves use. The index is
						// then reset to -1 so the same hover is not applied again on the next
						// frame.
						if (Globals.Global.mouseSlotOver > -1) {
							cursor = Globals.Global.mouseSlotOver;
							charactersScreen.transform.FindChild("PrincessBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("RikBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("ToxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("LawrenceBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("SonyaBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("LuxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("SyxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("VaxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("NixBio").GetComponent<Text>().enabled = false;
							UpdateBioChoice ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = 3;
							Globals.Global.mouseSlotOver = -1;
						}


						// A stick pushed past -0.3 steps the cursor back one place and wraps from
						// 0 to 9. Past +0.3 it steps forward and wraps from 9 to 0. Values between
						// -0.3 and 0.3 count as a centred stick, and nothing moves.
						if (vert < -0.3f) {
							cursor--;
							if (cursor < 0) {
								cursor = 9;
							}

							charactersScreen.transform.FindChild("PrincessBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("RikBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("ToxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("LawrenceBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("SonyaBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("LuxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("SyxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("VaxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("NixBio").GetComponent<Text>().enabled = false;



							UpdateBioChoice ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
						}

						if (vert > 0.3f) {
							cursor++;
							if (cursor > 9) {
								cursor = 0;
							}
							charactersScreen.transform.FindChild("PrincessBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("RikBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("ToxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("LawrenceBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("SonyaBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("LuxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("SyxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("VaxBio").GetComponent<Text>().enabled = false;
							charactersScreen.transform.FindChild("NixBio").GetComponent<Text>().enabled = false;

							UpdateBioChoice ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
						}

						// && binds tighter than ||, so touchTime > 0 only gates the mouse release;
						// pressing A works without it. Confirm and cancel both leave the bio
						// screen for the title with every bio hidden, and both play the cancel
						// sound.
						if (Input.GetButton ("btnA") || Input.GetMouseButtonUp (0) && touchTime > 0) {
							if (inputTime == 0) {
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuCancel);
								}
								charactersScreen.transform.FindChild("PrincessBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("RikBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("ToxBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("LawrenceBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("SonyaBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("LuxBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("SyxBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("VaxBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("NixBio").GetComponent<Text>().enabled = false;
								cursor = 0;
								inputTime = inputTimeStop;
								quadState = CardGameState.title;
								fallingCards.SetActive (true);
								UpdateDeckCursor ();
								charactersScreen.SetActive (false);
							}
						}

						if (Input.GetButton ("btnB") || Input.GetMouseButtonUp (1)) {
							if (inputTime == 0) {
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuCancel);
								}
								charactersScreen.transform.FindChild("PrincessBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("RikBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("ToxBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("LawrenceBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("SonyaBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("LuxBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("SyxBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("VaxBio").GetComponent<Text>().enabled = false;
								charactersScreen.transform.FindChild("NixBio").GetComponent<Text>().enabled = false;
								cursor = 0;
								inputTime = inputTimeStop;
								quadState = CardGameState.title;
								fallingCards.SetActive (true);
								UpdateDeckCursor ();
								charactersScreen.SetActive (false);
							}
						}
					}
				}


				// Deck setup list, reached from the title: seven entries, 0 to 6, with
				// wrap-around. Entries 0 to 4 pick one of the five stored decks and entry 5 opens
				// browsing. Each of these is passed on by posting the matching navState and moving
				// to manualchoose. Entry 6 returns to the title.
				if (quadState == CardGameState.deckchoose) {	

					if (inputTime == 0) {
						float vert = Input.GetAxis ("Vertical");
						if (Globals.Global.mouseSlotOver > -1) {
							cursor = Globals.Global.mouseSlotOver;
							SetDeckSelectionCards ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							// As in every menu here, hover input uses the short delay of 3 and
							// then clears mouseSlotOver.
							inputTime = 3;
							Globals.Global.mouseSlotOver = -1;
						}
						

						if (vert < -0.3f) {
							cursor--;
							if (cursor < 0) {
								cursor = 6;
							}
							SetDeckSelectionCards ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
						}

						if (vert > 0.3f) {
							cursor++;
							if (cursor > 6) {
								cursor = 0;
							}
							SetDeckSelectionCards ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
						}

						// Entry 6 is the back option. Entries 0 to 5 differ only in the navState
						// they post: cursor 0 maps to cardDeck1, through cursor 4 to cardDeck5,
						// and cursor 5 to cardBrowsing. UpdateDeckCursor, the same refresh the
						// title menu calls after moving its cursor, runs after the cursor is reset
						// to 0.
						if (Input.GetButton ("btnA") || Input.GetMouseButtonUp (0)) {
							if (inputTime == 0) {
								if (cursor == 6) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									cursor = 0;
									inputTime = inputTimeStop;
									quadState = CardGameState.title;
									fallingCards.SetActive (true);
									deckChooseInterface.SetActive (false);
								} else if (cursor == 0) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}
									inputTime = inputTimeStop;
									deckChooseInterface.SetActive (false);
									cursor = 0;
									UpdateDeckCursor ();
									Globals.Global.navState = Globals.Global.NAVSTATE.cardDeck1;
									quadState = CardGameState.manualchoose;
									

								} else if (cursor == 1) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}
									inputTime = inputTimeStop;
									deckChooseInterface.SetActive (false);
									cursor = 0;
									UpdateDeckCursor ();
									Globals.Global.navState = Globals.Global.NAVSTATE.cardDeck2;
									quadState = CardGameState.manualchoose;
									

								} else if (cursor == 2) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}
									inputTime = inputTimeStop;
									deckChooseInterface.SetActive (false);
									cursor = 0;
									UpdateDeckCursor ();
									Globals.Global.navState = Globals.Global.NAVSTATE.cardDeck3;
									quadState = CardGameState.manualchoose;
									

								} else if (cursor == 3) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}
									inputTime = inputTimeStop;
									deckChooseInterface.SetActive (false);
									cursor = 0;
									UpdateDeckCursor ();
									Globals.Global.navState = Globals.Global.NAVSTATE.cardDeck4;
									quadState = CardGameState.manualchoose;
									

								} else if (cursor == 4) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}
									inputTime = inputTimeStop;
									deckChooseInterface.SetActive (false);
									cursor = 0;
									UpdateDeckCursor ();
									Globals.Global.navState = Globals.Global.NAVSTATE.cardDeck5;
									quadState = CardGameState.manualchoose;
									

								} else if (cursor == 5) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}
									inputTime = inputTimeStop;
									deckChooseInterface.SetActive (false);
									cursor = 0;
									UpdateDeckCursor ();
									Globals.Global.navState = Globals.Global.NAVSTATE.cardBrowsing;
									quadState = CardGameState.manualchoose;
									

								}
							}
						}

						// B or a right click closes the deck setup list and returns to the title
						// with the cursor on the first entry.
						if (Input.GetButton ("btnB")|| Input.GetMouseButtonUp (1)) {
						if (inputTime == 0) {
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuCancel);
							}
							cursor = 0;
							inputTime = inputTimeStop;
							quadState = CardGameState.title;
							fallingCards.SetActive (true);
							UpdateDeckCursor ();
							deckChooseInterface.SetActive (false);
					}
					}



					}
				}


				// Character select: all ten names are first drawn dark grey. Then each set switch
				// from 1 to 10 turns slot i-1 white, so switches[3] lights Slot2. Slot9 is always
				// white because it is the back entry, not a character.
				if (quadState == CardGameState.chooseCharacter) {


					if (inputTime == 0) {
						float vert = Input.GetAxis ("Vertical");
						for (int i = 1; i <= 10; i++) {
							chooseChar.transform.FindChild ("Slot" + (i - 1).ToString ()).transform.FindChild ("Name").GetComponent<Text> ().color = new Color (0.2f, 0.2f, 0.2f);
						}
						int maxChoice = 10;
						
						for (int i = 1; i <= 10; i++) {
							if (Globals.Global.switches [i]) {
								chooseChar.transform.FindChild ("Slot" + (i - 1).ToString ()).transform.FindChild ("Name").GetComponent<Text> ().color = new Color (1, 1, 1);
							}
						}
						chooseChar.transform.FindChild ("Slot9").transform.FindChild ("Name").GetComponent<Text> ().color = new Color (1, 1, 1);



						// Hover and stick moves both call UpdateCharChoiceCursor after changing
						// the cursor, and the stick wraps over maxChoice entries, 0 to 9.
						if (Globals.Global.mouseSlotOver > -1) {
							cursor = Globals.Global.mouseSlotOver;
							UpdateCharChoiceCursor ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = 3;
							Globals.Global.mouseSlotOver = -1;
						}
						

						if (vert < -0.3f) {
							cursor--;
							if (cursor < 0) {
								cursor = maxChoice - 1;
							}
							UpdateCharChoiceCursor ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
						}

						if (vert > 0.3f) {
							cursor++;
							if (cursor > maxChoice - 1) {
								cursor = 0;
							}
							UpdateCharChoiceCursor ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
						}

						if (Input.GetButton ("btnA") || Input.GetMouseButtonUp (0) && touchTime > 0) {
							if (inputTime == 0) {
								
								

										// Cursor 9 leaves for the title. Any other slot is checked
										// against switches[cursor + 1], the same switch that lit
										// its name above.
										if (cursor == 9) {
											if (Globals.Global.soundsOn) {
												audioSource.PlayOneShot (menuCancel);
											}
											cursor = 0;
											inputTime = inputTimeStop;
											quadState = CardGameState.title;
											fallingCards.SetActive (true);
											chooseChar.SetActive (false);
										} else {
											// Confirming a slot whose switch is not set only plays
											// the cancel sound and restarts the delay, so a locked
											// character cannot be chosen.
											if (!Globals.Global.switches [cursor + 1]) {
												if (Globals.Global.soundsOn) {
													audioSource.PlayOneShot (menuCancel);
												}
												inputTime = inputTimeStop;
											} else {
												// A chosen slot gives playerChar = cursor + 1, with
												// 100 added when fv is 1. Cursor 2, for example,
												// gives 3, or 103 when fv is 1.
												Globals.Global.playerChar = cursor + 1;
												if (Globals.Global.fv == 1) {
													Globals.Global.playerChar += 100;
												}	

												if (Globals.Global.soundsOn) {
													audioSource.PlayOneShot (menuConfirm);
												}
												inputTime = inputTimeStop;

												// Online, cardNPC copies the player's own choice,
												// the opponent list is skipped and the deck list
												// opens relabelled for play. Offline, the opponent
												// list opens next with its cursor reset.
												if (Globals.Global.playingOnline) {
													Globals.Global.cardNPC = cursor + 1;
													cursor = 0;
													chooseChar.SetActive (false);
													deckChooseInterface.SetActive (true);
												quadState = CardGameState.deckGame;
												SetDeckSelectionCards ();
												deckChooseInterface.transform.FindChild ("Main Label").GetComponent<Text> ().text = "Select Deck";
												deckChooseInterface.transform.FindChild ("Slot5").transform.FindChild ("Name").GetComponent<Text> ().text = "Manual";
													inputTime = inputTimeStop;
												} else {
													chooseChar.SetActive (false);
													chooseOpponent.SetActive (true);
													cursor = 0;
													UpdateOpponentChoiceCursor ();
													quadState = CardGameState.chooseOpponent;
												}
										}
						}

									

							}
						}

						// B or a right click leaves character select for the title screen and
						// hides the character list.
						if (Input.GetButton ("btnB") || Input.GetMouseButtonUp (1)) {
							if (inputTime == 0) {
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuCancel);
							}
							cursor = 0;
							inputTime = inputTimeStop;
							quadState = CardGameState.title;
							fallingCards.SetActive (true);
							UpdateDeckCursor ();
								chooseChar.SetActive (false);

						}
						}



					}
				}


				// Deck selection before a match: seven entries with wrap-around. Online and
				// offline both use entries 0 to 4 for the stored decks and entry 5 to build a
				// manual deck. Entry 6 and B lead back to character select online and to opponent
				// select offline, the screen each mode comes from.
				if (quadState == CardGameState.deckGame) {	
				if (inputTime == 0) {
					float vert = Input.GetAxis ("Vertical");
					if (Globals.Global.mouseSlotOver > -1) {
						cursor = Globals.Global.mouseSlotOver;
						SetDeckSelectionCards ();
						if (Globals.Global.soundsOn) {
							audioSource.PlayOneShot (menuClick);
						}
						inputTime = 3;
						Globals.Global.mouseSlotOver = -1;
					}

					if (vert < -0.3f) {
						cursor--;
						if (cursor < 0) {
							cursor = 6;
						}
						SetDeckSelectionCards ();
						if (Globals.Global.soundsOn) {
							audioSource.PlayOneShot (menuClick);
						}
						inputTime = inputTimeStop;
					}

					if (vert > 0.3f) {
						cursor++;
						if (cursor > 6) {
							cursor = 0;
						}
						SetDeckSelectionCards ();
						if (Globals.Global.soundsOn) {
							audioSource.PlayOneShot (menuClick);
						}
						inputTime = inputTimeStop;
					}

					if (Input.GetButton ("btnA") || Input.GetMouseButtonUp (0) && touchTime > 0) {
						if (inputTime == 0) {
							// The online branch is tested first. The offline entries follow as
							// else-if cases on cursor, so each press runs only one branch.
							if (Globals.Global.playingOnline) {
								if (cursor == 6) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									cursor = 0;
									deckChooseInterface.SetActive (false);
									quadState = CardGameState.chooseCharacter;
									UpdateDeckCursor ();

									inputTime = inputTimeStop;
									chooseChar.SetActive (true);
									UpdateCharChoiceCursor ();

								} else if (cursor == 0) {
									// A stored deck is usable only if all ten of its slots are
									// non-zero. A single empty slot, as in deck1 = {4, 9, 0, ...},
									// rejects the deck with the cancel sound and changes nothing
									// else. A usable deck is copied slot by slot into manualDeck,
									// the same array the manual picker fills.
									bool notEmpty = true;
									for (int i = 0; i < 10; i++) {
										if (Globals.Global.deck1 [i] == 0) {
											notEmpty = false;
										}
									}
									if (notEmpty) {
										if (Globals.Global.soundsOn) {
											audioSource.PlayOneShot (menuConfirm);
										}	
										deckChooseInterface.SetActive (false);
										cardChoose.SetActive (false);
										inputTime = inputTimeStop;
										// Online, choosing a usable deck switches on netController
										// and waits in matchwaiting with scores reset. AILevel is
										// set to 9, as on every online path.
										netController.SetActive (true);
										quadState = CardGameState.matchwaiting;
										ResetScores ();
										for (int i = 0; i < 10; i++) {
											Globals.Global.manualDeck [i] = Globals.Global.deck1 [i];
										}
											Globals.Global.AILevel = 9;
										

									} else {
										if (Globals.Global.soundsOn) {
											audioSource.PlayOneShot (menuCancel);
										}
										inputTime = inputTimeStop;
									}
							} else if (cursor == 1) {
									bool workingDeck = true;
									for (int i = 0; i < 10; i++) {
										if (Globals.Global.deck2 [i] == 0) {
											workingDeck = false;
										}
									}
								if (workingDeck) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}	
									deckChooseInterface.SetActive (false);
									cardChoose.SetActive (false);
									inputTime = inputTimeStop;
									netController.SetActive (true);
									quadState = CardGameState.matchwaiting;
									ResetScores ();
									for (int i = 0; i < 10; i++) {
										Globals.Global.manualDeck [i] = Globals.Global.deck2 [i];
									}
										Globals.Global.AILevel = 9;
									

								} else {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;
								}
								} else if (cursor == 2) {
									bool workingDeck = true;
									for (int i = 0; i < 10; i++) {
										if (Globals.Global.deck3 [i] == 0) {
											workingDeck = false;
										}
									}
								if (workingDeck) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}	
									deckChooseInterface.SetActive (false);
									cardChoose.SetActive (false);
									inputTime = inputTimeStop;
									netController.SetActive (true);
									quadState = CardGameState.matchwaiting;
									ResetScores ();
									for (int i = 0; i < 10; i++) {
										Globals.Global.manualDeck [i] = Globals.Global.deck3 [i];
									}
										Globals.Global.AILevel = 9;
									

								} else {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;
								}
								} else if (cursor == 3) {
									bool workingDeck = true;
									for (int i = 0; i < 10; i++) {
										if (Globals.Global.deck4 [i] == 0) {
											workingDeck = false;
										}
									}
								if (workingDeck) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}	
									deckChooseInterface.SetActive (false);
									cardChoose.SetActive (false);
									inputTime = inputTimeStop;
									netController.SetActive (true);
									quadState = CardGameState.matchwaiting;
									ResetScores ();
									for (int i = 0; i < 10; i++) {
										Globals.Global.manualDeck [i] = Globals.Global.deck4 [i];
									}
										Globals.Global.AILevel = 9;
									

								} else {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;
								}
								} else if (cursor == 4) {
									bool workingDeck = true;
									for (int i = 0; i < 10; i++) {
										if (Globals.Global.deck5 [i] == 0) {
											workingDeck = false;
										}
									}
								if (workingDeck) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}	
									deckChooseInterface.SetActive (false);
									cardChoose.SetActive (false);
									inputTime = inputTimeStop;
									netController.SetActive (true);
									quadState = CardGameState.matchwaiting;
									ResetScores ();
									for (int i = 0; i < 10; i++) {
										Globals.Global.manualDeck [i] = Globals.Global.deck5 [i];
									}
										Globals.Global.AILevel = 9;
									

								} else {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;
								}
								} else if (cursor == 5) {
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuConfirm);
								}
								inputTime = inputTimeStop;
								deckChooseInterface.SetActive (false);
								cursor = 0;
								UpdateDeckCursor ();
								Globals.Global.navState = Globals.Global.NAVSTATE.cardManualPick;
								for (int i = 0; i < 10; i++) {
									Globals.Global.manualDeck [i] = 0;
								}
								quadState = CardGameState.manualCards;
							}
						
							} else if (cursor == 6) {
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuCancel);
								}
								cursor = 0;
								inputTime = inputTimeStop;
								quadState = CardGameState.chooseOpponent;
								UpdateDeckCursor ();
								chooseOpponent.SetActive (true);
								UpdateOpponentChoiceCursor ();
								deckChooseInterface.SetActive (false);
							} else if (cursor == 0) {
								// Offline, the same ten-slot check applies. A usable deck hides
								// the opponent, deck and card screens and starts the game directly
								// with StartGame instead of waiting for a network match.
								bool notEmpty = true;
								for (int i = 0; i < 10; i++) {
									if (Globals.Global.deck1 [i] == 0) {
										notEmpty = false;
									}
								}
								if (notEmpty) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}	
									chooseOpponent.SetActive (false);
									deckChooseInterface.SetActive (false);
									cardChoose.SetActive (false);
									inputTime = inputTimeStop;
									
									
									ResetScores ();
									for (int i = 0; i < 10; i++) {
										Globals.Global.manualDeck [i] = Globals.Global.deck1 [i];
									}
									if (Globals.Global.playingOnline) {
												Globals.Global.AILevel = 9;
												Globals.Global.pushOnlineCards = true;
									}
									StartGame (foeName, 1, Globals.Global.AILevel, Globals.Global.cardNPC, Globals.Global.playerChar, Globals.Global.cardsCarried, Globals.Global.cardsCanUse, 0, 0, 0, 0, 0, 0);
									

								} else {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;
								}
					} else if (cursor == 1) {
								bool workingDeck = true;
								for (int i = 0; i < 10; i++) {
									if (Globals.Global.deck2 [i] == 0) {
										workingDeck = false;
									}
								}
								if (workingDeck) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}	
									chooseOpponent.SetActive (false);
									deckChooseInterface.SetActive (false);
									cardChoose.SetActive (false);
									inputTime = inputTimeStop;
									
									
									ResetScores ();
									for (int i = 0; i < 10; i++) {
										Globals.Global.manualDeck [i] = Globals.Global.deck2 [i];
									}
									if (Globals.Global.playingOnline) {
										Globals.Global.AILevel = 9;
										Globals.Global.pushOnlineCards = true;
									}
									StartGame (foeName, 1, Globals.Global.AILevel, Globals.Global.cardNPC, Globals.Global.playerChar, Globals.Global.cardsCarried, Globals.Global.cardsCanUse, 0, 0, 0, 0, 0, 0);
									

								} else {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;
								}
					} else if (cursor == 2) {
								bool workingDeck = true;
								for (int i = 0; i < 10; i++) {
									if (Globals.Global.deck3 [i] == 0) {
										workingDeck = false;
									}
								}
								if (workingDeck) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}	
									chooseOpponent.SetActive (false);
									deckChooseInterface.SetActive (false);
									cardChoose.SetActive (false);
									inputTime = inputTimeStop;
									
									
									ResetScores ();
									for (int i = 0; i < 10; i++) {
										Globals.Global.manualDeck [i] = Globals.Global.deck3 [i];
									}
									if (Globals.Global.playingOnline) {
										Globals.Global.AILevel = 9;
										Globals.Global.pushOnlineCards = true;
									}
									StartGame (foeName, 1, Globals.Global.AILevel, Globals.Global.cardNPC, Globals.Global.playerChar, Globals.Global.cardsCarried, Globals.Global.cardsCanUse, 0, 0, 0, 0, 0, 0);
									

								} else {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;
								}
					} else if (cursor == 3) {
								bool workingDeck = true;
								for (int i = 0; i < 10; i++) {
									if (Globals.Global.deck4 [i] == 0) {
										workingDeck = false;
									}
								}
								if (workingDeck) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}	
									chooseOpponent.SetActive (false);
									deckChooseInterface.SetActive (false);
									cardChoose.SetActive (false);
									inputTime = inputTimeStop;
									
									
									ResetScores ();
									for (int i = 0; i < 10; i++) {
										Globals.Global.manualDeck [i] = Globals.Global.deck4 [i];
									}
									if (Globals.Global.playingOnline) {
										Globals.Global.AILevel = 9;
										Globals.Global.pushOnlineCards = true;
									}
									StartGame (foeName, 1, Globals.Global.AILevel, Globals.Global.cardNPC, Globals.Global.playerChar, Globals.Global.cardsCarried, Globals.Global.cardsCanUse, 0, 0, 0, 0, 0, 0);
									

								} else {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;
								}
					} else if (cursor == 4) {
								bool workingDeck = true;
								for (int i = 0; i < 10; i++) {
									if (Globals.Global.deck5 [i] == 0) {
										workingDeck = false;
									}
								}
								if (workingDeck) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}	
									chooseOpponent.SetActive (false);
									deckChooseInterface.SetActive (false);
									cardChoose.SetActive (false);
									inputTime = inputTimeStop;
									
									
									ResetScores ();
									for (int i = 0; i < 10; i++) {
										Globals.Global.manualDeck [i] = Globals.Global.deck5 [i];
									}
									if (Globals.Global.playingOnline) {
										Globals.Global.AILevel = 9;
										Globals.Global.pushOnlineCards = true;
									}
									StartGame (foeName, 1, Globals.Global.AILevel, Globals.Global.cardNPC, Globals.Global.playerChar, Globals.Global.cardsCarried, Globals.Global.cardsCanUse, 0, 0, 0, 0, 0, 0);
									

								} else {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;
								}
					} else if (cursor == 5) {
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuConfirm);
								}
								inputTime = inputTimeStop;
								deckChooseInterface.SetActive (false);
								cursor = 0;
								UpdateDeckCursor ();
								Globals.Global.navState = Globals.Global.NAVSTATE.cardManualPick;
								for (int i = 0; i < 10; i++) {
									Globals.Global.manualDeck [i] = 0;
								}
								quadState = CardGameState.manualCards;
							}
						}
					}

					// B or a right click mirrors entry 6: online it goes back to character select,
					// and offline it goes back to opponent select with its cursor refreshed.
					if (Input.GetButton ("btnB") || Input.GetMouseButtonUp (1)) {
						if (inputTime == 0) {
							if (Globals.Global.playingOnline) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									deckChooseInterface.SetActive (false);
									cursor = 0;
									quadState = CardGameState.chooseCharacter;
									UpdateDeckCursor ();

									inputTime = inputTimeStop;
									chooseChar.SetActive (true);
									chooseOpponent.SetActive (false);
									UpdateCharChoiceCursor ();
							} else {
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuCancel);
								}
								cursor = 0;
								inputTime = inputTimeStop;
								quadState = CardGameState.chooseOpponent;
								UpdateDeckCursor ();
								chooseOpponent.SetActive (true);
								UpdateOpponentChoiceCursor ();
								deckChooseInterface.SetActive (false);
														}
													}
												}

					 


				}
				}

				// Opponent select: all names start white, and each one whose switch is set is
				// tinted light blue. This uses the same switches[i] to Slot(i-1) mapping as
				// character select. Unlike character select, an unset switch does not block the
				// choice.
				if (quadState == CardGameState.chooseOpponent) {


					if (inputTime == 0) {
						float vert = Input.GetAxis ("Vertical");
						for (int i = 1; i <= 10; i++) {
							chooseOpponent.transform.FindChild ("Slot" + (i - 1).ToString ()).transform.FindChild ("Name").GetComponent<Text> ().color = new Color (1, 1, 1);
						}
						int maxChoice = 10;
						
						for (int i = 1; i <= 10; i++) {
							if (Globals.Global.switches [i]) {
								chooseOpponent.transform.FindChild ("Slot" + (i - 1).ToString ()).transform.FindChild ("Name").GetComponent<Text> ().color = new Color (0.3f,0.8f,1f);
							}
						}


						if (Globals.Global.mouseSlotOver > -1) {
							cursor = Globals.Global.mouseSlotOver;
							UpdateOpponentChoiceCursor ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = 3;
							Globals.Global.mouseSlotOver = -1;
						}

						if (vert < -0.3f) {
							cursor--;
							if (cursor < 0) {
								cursor = maxChoice - 1;
							}
							UpdateOpponentChoiceCursor ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
						}

						if (vert > 0.3f) {
							cursor++;
							if (cursor > maxChoice - 1) {
								cursor = 0;
							}
							UpdateOpponentChoiceCursor ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
						}

						if (Input.GetButton ("btnA") || Input.GetMouseButtonUp (0) && touchTime > 0) {
							if (inputTime == 0) {
								// Cursor 9 returns to character select. Any other slot sets
								// cardNPC = cursor + 1, so Slot0 gives 1 and Slot8 gives 9.
								if (cursor == 9) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									cursor = 0;
			
									inputTime = inputTimeStop;
										quadState = CardGameState.chooseCharacter;
										chooseChar.SetActive (true);
										chooseOpponent.SetActive (false);

										UpdateCharChoiceCursor ();
										

									} else {

									Globals.Global.cardNPC = cursor + 1;
									
									cursor = 0;

									// Each opponent in the switch plays its opening voice line
									// through voiceSource, separate from the menu audioSource. An
									// id that matches none of the cases plays nothing.
									switch (Globals.Global.cardNPC) {
									case Globals.Global.PRINCESS:
										if (Globals.Global.soundsOn) {
											voiceSource.PlayOneShot (princessOpen);
										}
										break;
									case Globals.Global.RIK:
										if (Globals.Global.soundsOn) {
											voiceSource.PlayOneShot (rikOpen);
										}
										break;
									case Globals.Global.TOX:
										if (Globals.Global.soundsOn) {
											voiceSource.PlayOneShot (toxOpen);
										}
										break;
									case Globals.Global.LAWRENCE:
										if (Globals.Global.soundsOn) {
											voiceSource.PlayOneShot (lawrenceOpen);
										}
										break;
									case Globals.Global.SONYA:
										if (Globals.Global.soundsOn) {
											voiceSource.PlayOneShot (sonyaOpen);
										}
										break;
									case Globals.Global.LUX:
										if (Globals.Global.soundsOn) {
											voiceSource.PlayOneShot (luxOpen);
										}
										break;
									case Globals.Global.SYX:
										if (Globals.Global.soundsOn) {
											voiceSource.PlayOneShot (syxOpen);
										}
										break;
									case Globals.Global.VAX:
										if (Globals.Global.soundsOn) {
											voiceSource.PlayOneShot (vaxOpen);
										}
										break;
									case Globals.Global.NIX:
										if (Globals.Global.soundsOn) {
											voiceSource.PlayOneShot (nixOpen);
										}
										break;
									}

									// The deck interface is shared with deck setup, so its heading
									// and entry 5 are relabelled for play every time it opens from
									// here.
									chooseOpponent.SetActive (false);
									deckChooseInterface.SetActive (true);
									quadState = CardGameState.deckGame;
									SetDeckSelectionCards ();
									deckChooseInterface.transform.FindChild ("Main Label").GetComponent<Text> ().text = "Select Deck";
									deckChooseInterface.transform.FindChild ("Slot5").transform.FindChild ("Name").GetComponent<Text> ().text = "Manual";

									inputTime = inputTimeStop;
								
									

									}
				

								}
							}
						}

					if (Input.GetButton ("btnB") || Input.GetMouseButtonUp (1)) {
						if (inputTime == 0) {
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuCancel);
							}
							cursor = 0;
							inputTime = inputTimeStop;
							quadState = CardGameState.chooseCharacter;
							chooseChar.SetActive (true);
							chooseOpponent.SetActive (false);
							UpdateCharChoiceCursor ();
								

						}
						}



					}



		// Shown when the online entry is chosen with a version mismatch. A opens the download
		// through OnDownloadClick, and B only dismisses. Both hide the version screen, return to
		// the title and set inputTime to 20.
		if (quadState == CardGameState.verFail) {
			if (inputTime == 0) {
						if (Input.GetButton ("btnA") || Input.GetMouseButtonUp (0) && touchTime > 0) {
							if (inputTime == 0) {
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuConfirm);
								}
								inputTime = 20;
								versionInfo.SetActive (false);
								quadState = CardGameState.title;
						OnDownloadClick ();
							}
						}
						if (Input.GetButton ("btnB") || Input.GetMouseButtonUp (1) && inputTime == 0) {
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuCancel);
							}
							inputTime = 20;
							versionInfo.SetActive (false);
							quadState = CardGameState.title;
						}
					}
				}
				// Title menu with eight entries, 0 to 7, that wrap: 0 local play, 1 online play, 2
				// deck setup, 3 character bios, 4 help, 5 audio mode, 6 music style, 7 quit.
				if (quadState == CardGameState.title) {

					if (inputTime == 0) {
						float vert = Input.GetAxis ("Vertical");
						if (Globals.Global.mouseSlotOver > -1) {
							cursor = Globals.Global.mouseSlotOver;
							UpdateDeckCursor ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = 3;
							Globals.Global.mouseSlotOver = -1;
						}
						

						if (vert < -0.3f) {
							cursor--;
							if (cursor < 0) {
								cursor = 7;
							}
							UpdateDeckCursor ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
						}

						if (vert > 0.3f) {
							cursor++;
							if (cursor > 7) {
								cursor = 0;
							}
							UpdateDeckCursor ();
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
						}

						if (Input.GetButton ("btnA") || Input.GetMouseButtonUp (0) && touchTime > 0) {
							if (inputTime == 0) {
								if (cursor == 0) {
									// Both play entries start with PRINCESS as player and opponent
									// before the character list opens. playingOnline is set just
									// before skillsAllowed is derived from it, so skills end up
									// allowed for local play and disallowed online.
									Globals.Global.playerChar = Globals.Global.PRINCESS;
									Globals.Global.cardNPC = Globals.Global.PRINCESS;
									cursor = 0;
									Globals.Global.playingOnline = false;
									if (Globals.Global.playingOnline) {
										Globals.Global.skillsAllowed = false;
									} else {
										Globals.Global.skillsAllowed = true;
									}
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}
									inputTime = inputTimeStop;
									chooseChar.SetActive (true);
									UpdateCharChoiceCursor ();
									quadState = CardGameState.chooseCharacter;
								} else if (cursor == 1) {
								// Online play is offered only when readVer equals thisVer.
								// Otherwise playingOnline is cleared, the cancel sound plays and
								// the version screen opens in the verFail state.
								if (Globals.Global.readVer == Globals.Global.thisVer) {

										Globals.Global.playerChar = Globals.Global.PRINCESS;
										Globals.Global.cardNPC = Globals.Global.PRINCESS;
										Globals.Global.playingOnline = true;
										if (Globals.Global.playingOnline) {
											Globals.Global.skillsAllowed = false;
										} else {
											Globals.Global.skillsAllowed = true;
										}
										cursor = 0;
										if (Globals.Global.soundsOn) {
											audioSource.PlayOneShot (menuConfirm);
										}
										inputTime = inputTimeStop;
										chooseChar.SetActive (true);
										UpdateCharChoiceCursor ();
										quadState = CardGameState.chooseCharacter;

								} else {
									Globals.Global.playingOnline = false;
									cursor = 0;
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;

									
									versionInfo.SetActive(true);
									quadState = CardGameState.verFail;
								}
}					else 	if (cursor == 2) {
									cursor = 0;
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}
									deckChooseInterface.SetActive (true);
									inputTime = inputTimeStop;
									// Opened from the title, the deck interface is headed Deck
									// Setup, entry 5 reads Browse and navState becomes
									// cardActionChoice. The play paths relabel the same interface
									// when they open it.
									deckChooseInterface.transform.FindChild ("Main Label").GetComponent<Text> ().text = "Deck Setup";
									deckChooseInterface.transform.FindChild ("Slot5").transform.FindChild ("Name").GetComponent<Text> ().text = "Browse";
									quadState = CardGameState.deckchoose;
									Globals.Global.navState = Globals.Global.NAVSTATE.cardActionChoice;
									SetDeckSelectionCards ();
								} else if (cursor == 3) {
								cursor = 0;
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuConfirm);
								}
								inputTime = inputTimeStop;
								charactersScreen.SetActive (true);
								UpdateBioChoice ();
								quadState = CardGameState.charBrowse;
								

							} else if (cursor == 4) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}
									inputTime = inputTimeStop;
									helpScreen.SetActive (true);
									quadState = CardGameState.credits;
								} else if (cursor == 5) {
									// The audio entry cycles four modes, chosen from the current
									// pair of flags: All On goes to Music Only, then Effects Only,
									// then None, then back to All On. PlayMusic is called on every
									// step except the first, where music stays on. The confirm
									// sound is checked after the change, so it is heard only on
									// entering Effects Only or All On.
									if (Globals.Global.soundsOn && Globals.Global.musicOn == true) {
										Globals.Global.soundsOn = false;
										
										cardChoose.transform.FindChild ("Array").transform.FindChild ("Slot5").transform.FindChild ("Name").GetComponent<Text> ().text = "Audio: Music Only";
										inputTime = inputTimeStop;
										if (Globals.Global.soundsOn) {
											audioSource.PlayOneShot (menuConfirm);
										}
									} else if (Globals.Global.musicOn == true) {
										Globals.Global.soundsOn = true;
										Globals.Global.musicOn = false;
										MusicManager.instance.PlayMusic (Globals.Global.CURRMUSIC, 0);
										cardChoose.transform.FindChild ("Array").transform.FindChild ("Slot5").transform.FindChild ("Name").GetComponent<Text> ().text = "Audio: Effects Only";
										inputTime = inputTimeStop;
										if (Globals.Global.soundsOn) {
											audioSource.PlayOneShot (menuConfirm);
										}
									} else if (Globals.Global.soundsOn == true) {

										Globals.Global.soundsOn = false;
										Globals.Global.musicOn = false;
										MusicManager.instance.PlayMusic (Globals.Global.CURRMUSIC, 0);
										cardChoose.transform.FindChild ("Array").transform.FindChild ("Slot5").transform.FindChild ("Name").GetComponent<Text> ().text = "Audio: None";
										inputTime = inputTimeStop;
										if (Globals.Global.soundsOn) {
											audioSource.PlayOneShot (menuConfirm);
										}
									} else {
										Globals.Global.soundsOn = true;
										Globals.Global.musicOn = true;
										MusicManager.instance.PlayMusic (Globals.Global.CURRMUSIC, 0);
										cardChoose.transform.FindChild ("Array").transform.FindChild ("Slot5").transform.FindChild ("Name").GetComponent<Text> ().text = "Audio: All On";
										inputTime = inputTimeStop;
										if (Globals.Global.soundsOn) {
											audioSource.PlayOneShot (menuConfirm);
										}
									}
					// The new audio mode is saved at once with SaveLoad.Save(1).
					SaveLoad.Save (1);
								} else if (cursor == 6) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuConfirm);
									}
									// Music style steps through switches 90, 91, 92 and 93,
									// labelled A to D, and back to 90. Each step leaves exactly
									// one of the four set and restarts the current track through
									// PlayMusic. If none of the four is set, nothing changes, but
									// the save below still runs.
									if (Globals.Global.switches [90]) {
										Globals.Global.switches [90] = false;
										Globals.Global.switches [91] = true;
										Globals.Global.switches [92] = false;
										Globals.Global.switches [93] = false;
										
										cardChoose.transform.FindChild ("Array").transform.FindChild ("Slot6").transform.FindChild ("Name").GetComponent<Text> ().text = "Music Style: B";
										MusicManager.instance.PlayMusic (Globals.Global.CURRMUSIC, 0);
									} else if (Globals.Global.switches [91]) {
										Globals.Global.switches [90] = false;
										Globals.Global.switches [91] = false;
										Globals.Global.switches [92] = true;
										Globals.Global.switches [93] = false;
										
										cardChoose.transform.FindChild ("Array").transform.FindChild ("Slot6").transform.FindChild ("Name").GetComponent<Text> ().text = "Music Style: C";
										MusicManager.instance.PlayMusic (Globals.Global.CURRMUSIC, 0);
									} else if (Globals.Global.switches [92]) {
										Globals.Global.switches [90] = false;
										Globals.Global.switches [91] = false;
										Globals.Global.switches [92] = false;
										Globals.Global.switches [93] = true;
										
										cardChoose.transform.FindChild ("Array").transform.FindChild ("Slot6").transform.FindChild ("Name").GetComponent<Text> ().text = "Music Style: D";
										MusicManager.instance.PlayMusic (Globals.Global.CURRMUSIC, 0);
									} else if (Globals.Global.switches [93]) {
										Globals.Global.switches [90] = true;
										Globals.Global.switches [91] = false;
										Globals.Global.switches [92] = false;
										Globals.Global.switches [93] = false;
										
										cardChoose.transform.FindChild ("Array").transform.FindChild ("Slot6").transform.FindChild ("Name").GetComponent<Text> ().text = "Music Style: A";
										MusicManager.instance.PlayMusic (Globals.Global.CURRMUSIC, 0);
									}
					SaveLoad.Save (1);
							inputTime = inputTimeStop;
									
									} else if (cursor == 7) {
									if (Globals.Global.soundsOn) {
										audioSource.PlayOneShot (menuCancel);
									}
									inputTime = inputTimeStop;
									// On Android the process is killed outright; other platforms
									// use Application.Quit.
									if (Application.platform == RuntimePlatform.Android) {
										System.Diagnostics.Process.GetCurrentProcess().Kill ();
							} else {
										Application.Quit ();
									}
								}
							}
						}
					}
				}

				// Card picking on the player's turn. currCard indexes pHand, and the value 10 is
				// reserved for the character skill entry rather than a card.
				if (quadState == CardGameState.playerpick) {

					if (inputTime == 0) {
						float vert = Input.GetAxis ("Vertical");
						// A hovered card is taken only when the skill entry is selected, or when
						// the current card is still unplaced and differs from the hovered one.
						// mouseCardOver is reset to -1 either way, so each hover is used once.
						if (Globals.Global.mouseCardOver > -1) {
							if (currCard == 10) {
								currCard = Globals.Global.mouseCardOver;
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuClick);
								}
								inputTime = 3;

								UpdatePlayerCardList ();
							} else if (!pHand [currCard].isPlaced && currCard != Globals.Global.mouseCardOver) {
						currCard = Globals.Global.mouseCardOver;
						if (Globals.Global.soundsOn) {
							audioSource.PlayOneShot (menuClick);
						}
						inputTime = 3;

						UpdatePlayerCardList ();
					}
					Globals.Global.mouseCardOver = -1;
				}
				

				// Moving back steps to the previous unplaced card. From card 0 it goes to the
				// skill entry when skills are allowed, the skill is unused and eVortex is 0.
				// Otherwise, and from the skill entry, it wraps to the last card. Example with
				// five cards where card 3 is placed: from 4 it skips 3 and stops at 2; from 10 it
				// goes to 4.
				if (vert < -0.3f) {
							bool cycled = false;
							while (cycled == false) {
								if (currCard == 0 && Globals.Global.skillsAllowed && !Globals.Global.pSkillUsed && Globals.Global.eVortex == 0) {
									currCard = 10;
								} else if (currCard == 10 || currCard == 0) {
									currCard = pHand.Count - 1;
								} else {
									currCard--;
								}
						if (currCard == 10) {
							cycled = true;
						} else {
							if (!pHand [currCard].isPlaced) {
								cycled = true;
							}
						}
					}
					if (Globals.Global.soundsOn) {
						audioSource.PlayOneShot (menuClick);
					}
					inputTime = inputTimeStop;

					UpdatePlayerCardList ();
				}

				// Moving forward wraps from the last card, or from the skill entry, to card 0, and
				// skips placed cards the same way. The skill entry can only be reached by moving
				// back from card 0 or through the mouse.
				if (vert > 0.3f) {
							bool cycled=false;
							while (cycled == false) {
								if (currCard == pHand.Count - 1 || currCard == 10) {
									currCard = 0;
								} else {
									currCard++;
								}
								 if (!pHand [currCard].isPlaced ) {
									cycled = true;
								}
							}



					if (Globals.Global.soundsOn) {
						audioSource.PlayOneShot (menuClick);
					}
					inputTime = inputTimeStop;

					UpdatePlayerCardList ();
				}

					if (Input.GetButton ("btnA") || Input.GetMouseButtonUp (0) && touchTime > 0) {
						if (inputTime == 0) {
								// Confirming restarts the hint countdown from hintTimerMax and
								// hides the hint square before either the skill or a card is
								// handled.
								hintTimer = hintTimerMax;
												HideHintSquare();
								// Using the skill moves the selection on to the next unplaced
								// card. It sets pSkillUsed, so the skill entry drops out of the
								// back-cycle above, and sets the flag that matches playerChar. RIK
								// also calls SetRikCard at once. The turn stays in playerpick, so
								// a card must still be chosen.
								if (currCard == 10) {
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (gameWin);
							}
									skillName.GetComponent<Text> ().color = new Color (0.6f, 1f, 1f);
							bool cycled = false;



							while (cycled == false) {
								if (currCard == pHand.Count - 1 || currCard == 10) {
									currCard = 0;
								} else {
									currCard++;
								}
								if (!pHand [currCard].isPlaced) {
									cycled = true;
								}
							}
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							inputTime = inputTimeStop;
							UpdatePlayerCardList ();
							Globals.Global.pSkillUsed = true;
									switch (Globals.Global.playerChar) {
										
										case Globals.Global.PRINCESS:
											Globals.Global.sPrincess = true;
											
											break;
										case Globals.Global.RIK:
											Globals.Global.sRik = true;
											SetRikCard ();
											break;
										case Globals.Global.TOX:
											Globals.Global.sTox = true;
											
											break;
										case Globals.Global.LAWRENCE:
											Globals.Global.sLaw = true;
											
											break;
										case Globals.Global.SONYA:
											Globals.Global.sSonya = true;
											
											break;
										case Globals.Global.LUX:
											Globals.Global.sLux = true;
											
											break;
										case Globals.Global.SYX:
											Globals.Global.sSyx = true;
											
											break;
										case Globals.Global.VAX:
											Globals.Global.sVax = true;
											
											break;
										case Globals.Global.NIX:
											Globals.Global.sNix = true;
											
											break;
						
									}
									
									// Enabling RotateIcon on the skill icon starts its animation
									// once the skill has been spent.
									skillIcon.GetComponent<RotateIcon> ().enabled = true;

						} else {
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuConfirm);
							}
							// Choosing a card enlarges it to 1.1 scale, runs FindFirstEmpty and
							// then MoveCard, and switches off its hover glow. A hovered board slot
							// is applied after that, so it takes priority over the first empty
							// slot. The later inputTime = 20 overrides the 3 set in that branch
							// before the turn moves on to playerplace.
							FindFirstEmpty ();
							pCards [currCard].transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.1f, 1.1f, 1);
							MoveCard ();
									pCards[currCard].transform.FindChild("Hover").GetComponent<HoverGlow>().SetInactive();



							if (Globals.Global.mouseSlotOver > -1) {
								// A slot index is split into row index / 4 and column index % 4,
								// so slot 6 is row 1, column 2.
								currRow = Globals.Global.mouseSlotOver / 4;
								currCol = Globals.Global.mouseSlotOver % 4;
								MoveCard ();
								inputTime = 3;
								Globals.Global.mouseSlotOver = -1;
							}


							inputTime = 20;
							quadState = CardGameState.playerplace;
						}
				}
			}
					// B or a right click asks to forfeit; the abandon state handles the answer.
					if (Input.GetButton ("btnB") || Input.GetMouseButtonUp (1)) {
						abandonConfirm.SetActive (true);
						quadState = CardGameState.abandon;
						inputTime = inputTimeStop;
					}
				}
				}

				// Placement on the 4 by 4 board: currRow and currCol stay between 0 and 3 and,
				// unlike the menus, stop at the edges instead of wrapping. Every accepted move
				// calls MoveCard so the card follows the cursor, and the click sound plays only
				// when the cursor actually moves.
				if (quadState == CardGameState.playerplace) {
					if (inputTime == 0) {
						float vert = Input.GetAxis ("Vertical");
						float horz = Input.GetAxis ("Horizontal");

						if (Globals.Global.mouseSlotOver > -1) {
							// The same slot mapping as in card picking applies: slot 13 gives row
							// 3, column 1.
							currRow = Globals.Global.mouseSlotOver / 4;
							currCol = Globals.Global.mouseSlotOver % 4;
							MoveCard ();
							inputTime = 3;
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuClick);
							}
							Globals.Global.mouseSlotOver = -1;
						}
						

						if (vert < -0.3f) {
							if (currRow > 0) {
								currRow--;
								MoveCard ();
								inputTime = inputTimeStop;
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuClick);
								}
							}
						}

						if (vert > 0.3f) {
							if (currRow < 3) {
								currRow++;
								MoveCard ();
								inputTime = inputTimeStop;
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuClick);
								}
							}
						}

						if (horz > 0.3f) {
							if (currCol < 3) {
								currCol++;
								MoveCard ();
								inputTime = inputTimeStop;
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuClick);
								}
							}
						}

						if (horz < -0.3f) {
							if (currCol > 0) {
								currCol--;
								MoveCard ();
								inputTime = inputTimeStop;
								if (Globals.Global.soundsOn) {
									audioSource.PlayOneShot (menuClick);
								}
							}
						}





				// Cancelling undoes what the pick step did to the card, setting its scale back to
				// 1 and its hover glow on. It then returns to playerpick with the same card still
				// selected and redraws its description.
				if (Input.GetButton ("btnB") || Input.GetMouseButtonUp (1)) {
					if (inputTime == 0) {
						if (Globals.Global.soundsOn) {
							audioSource.PlayOneShot (menuCancel);
						}
						pCards [currCard].transform.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
						pCards[currCard].transform.FindChild("Hover").GetComponent<HoverGlow>().SetActive();
						UpdatePlayerCardList ();
						inputTime = inputTimeStop;
						quadState = CardGameState.playerpick;
						DrawDescription ();
					}
				}



				if (Input.GetButton ("btnA") || Input.GetMouseButtonUp (0) && touchTime > 0) {
					if (inputTime == 0) {
						// board is indexed by column first, then row, and a cell whose id is 0 is
						// empty. Only an empty cell accepts the card. An occupied cell plays the
						// fail sound, and the player stays in placement.
						if (board [currCol] [currRow].id == 0) {
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (cardLay);
							}

							PlaceCard ();
							inputTime = inputTimeStop;

							// The comparison state is reset before the attack: currTesting starts
							// at 1, no comparison is pending and compare is none.
							currTesting = 1;
							pauseForCompare = false;
							compare = CompareState.none;


							// lawBonus is recomputed on every placement and stays 0 unless sLaw is
							// set. With sLaw, each of the up to four orthogonal neighbours that
							// holds a card claimed by the opponent adds 0.5, so two such
							// neighbours give 1.0 and the most possible is 2.0. The bounds checks
							// keep edge and corner cells from reading outside the board.
							lawBonus = 0;

							if (Globals.Global.sLaw) { //if LAWRENCE is playing
								if (currRow > 0) {
									if (board [currCol] [currRow - 1].id != 0) {
										if (board [currCol] [currRow - 1].Claim == QuadCardData.OWNERTYPE.Opponent) {
											lawBonus += 0.5f;
										}
									}
								}
								if (currCol > 0) {
									if (board [currCol - 1] [currRow].id != 0) {
										if (board [currCol - 1] [currRow].Claim == QuadCardData.OWNERTYPE.Opponent) {
											lawBonus += 0.5f;
										}
									}
								}
								if (currCol < 3) {
									if (board [currCol + 1] [currRow].id != 0) {
										if (board [currCol + 1] [currRow].Claim == QuadCardData.OWNERTYPE.Opponent) {
											lawBonus += 0.5f;
										}
									}
								}
								if (currRow < 3) {
									if (board [currCol] [currRow + 1].id != 0) {
										if (board [currCol] [currRow + 1].Claim == QuadCardData.OWNERTYPE.Opponent) {
											lawBonus += 0.5f;
										}
									}
								}
							} //end if LAWRENCE is playing

							// PlayerAttack runs last, after PlaceCard and the final lawBonus are
							// in place.
							PlayerAttack ();
						} else {
							if (Globals.Global.soundsOn) {
								audioSource.PlayOneShot (menuFail);
							}
							inputTime = inputTimeStop;
						}
					}
				}





			}
		}
				
		
			}

		}


	}
