/*
 * Runs the card match one fixed physics step at a time. Unity calls FixedUpdate at a fixed rate,
 * so the timers here (foeTimer, hintTimer, inputTime, pauseTime) count fixed steps, not seconds.
 * Each step it does four jobs: it waits for an online opponent's deck, checks and applies an
 * online move from Globals.Global.net, and runs the compare animation (enlarge, pause, optional
 * flip, shrink), which chains comparisons through PlayerAttack or FoeAttack. It also pulses the
 * hint and menu cursors. When pauseTime reaches 1 it either ends the game and grants unlocks and
 * cards in Globals.Global, or passes the turn. The fields pauseForCompare, compare, placeTime and
 * currTesting carry the animation between steps and are reset together when a chain ends.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class QuadGame : MonoBehaviour
{
    /// <summary>
    /// Runs once per fixed step. Most blocks are separate ifs rather than one chain, so several can
    /// act in one step. Their order decides which block sees the changes another one made.
    /// </summary>
    private void FixedUpdate()
    {
        // foeTimer counts down to StartFoeTurn and fires on the step the decrement lands on 1. A
        // value of 2 starts the foe turn on the next step, and a value of 5 after four steps. A
        // value of 1 drops straight to 0 and never fires.
        if (foeTimer > 0)
        {
            foeTimer--;

            if (foeTimer == 1)
            {
                // Cleared before the call, so StartFoeTurn can arm a new countdown by setting
                // foeTimer without this line overwriting it afterwards.
                foeTimer = 0;
                StartFoeTurn();
            }
        }

        // This online matchmaking wait sits outside the exploreState check below, so it runs
        // whatever that state is.
        if (quadState == CardGameState.matchwaiting)
        {
            // Set again on every waiting step, so the push request stays raised until the match
            // starts.
            Globals.Global.pushOnlineCards = true;

            // activeSelf works as a run-once flag. The help panel and player avatar are set up on
            // the first waiting step and skipped after that.
            if (!onlineHelp.activeSelf)
            {
                onlineHelp.SetActive(true);
                SetPlayerAvatar();
            }

            // A nonzero first entry in onlineFoeDeck is taken as the sign that the opponent's deck
            // has arrived. While it is 0, the wait goes on.
            if (Globals.Global.onlineFoeDeck[0] != 0)
            {
                if (Globals.Global.soundsOn)
                    audioSource.PlayOneShot(menuConfirm);

                onlineHelp.SetActive(false);
                // The help panel is hidden just before, so it does not stay visible once the match
                // begins. The literal arguments are passed to StartGame as they stand.
                StartGame(foeName, 1, Globals.Global.AILevel, Globals.Global.cardNPC, Globals.Global.playerChar, Globals.Global.cardsCarried, Globals.Global.cardsCanUse, 0, 0, 0, 0, 0, 0);
            }
        }
	
        // Everything in this block runs only while the explore layer reports that cards are being
        // played.
        if (Globals.Global.exploreState == Globals.Global.EXPLORESTATE.playingCards)
        {
            // The hint countdown runs only while the player is picking a card. During placement or
            // the foe's turn it stays frozen.
            if (quadState == CardGameState.playerpick && hintTimer > 0)
            {
                hintTimer--;

                // Hint() is called on every step where the timer, after its decrement, is between
                // 91 and 99. That is nine calls, so the slot kept is the one computed at 91, well
                // before the square is placed at 0.
                if (hintTimer > 90 && hintTimer < 100)
                    hintSlot = Hint();

                // PlaceHintSquare runs once, on the step the countdown reaches 0. The hintTimer >
                // 0 check above then stops any further decrements.
                if (hintTimer == 0)
                    PlaceHintSquare();
            }

            // After the hint is placed, and only if a slot was found (a hintSlot of -1 means
            // none), the hint card's alpha pulses every step.
            if (hintSlot > -1 && hintTimer == 0)
            {
                // The direction flips at the edges, so alpha ramps up and down by 0.01 per step
                // between about 0.05 and 0.2. Crossing from one edge to the other takes about 15
                // steps. Only alpha changes; the colour stays a fixed light blue.
                if (hintFlash < 0.05f)
                    hintFlashDir = 1; //TO LIGHTER

                if (hintFlash > 0.2f)
                    hintFlashDir = -1; //TO DARKER

                hintFlash += 0.01f * hintFlashDir;
                hintCard.transform.FindChild("Image").GetComponent<Image>().color = new Color(0, 0.67f, 1, hintFlash);
            }

            // This check must come before the apply block below. A rejected update has isUpdated
            // cleared here, so in the same step the apply block skips it instead of indexing
            // board, fHand or fCardBacks out of range.
            if (quadState == CardGameState.foeWaiting && Globals.Global.net.isUpdated && !IsFoeMoveInRange(Globals.Global.net.cardPos, Globals.Global.net.cardSlot))
            {
                Debug.Log("Discarded update with out-of-range position or slot.");
                // The fields are reset to -1, the same empty marker the apply block leaves. -1
                // fails the negative check in IsFoeMoveInRange if it is ever read again.
                Globals.Global.net.isUpdated = false;
                Globals.Global.net.cardPos = -1;
                Globals.Global.net.cardSlot = -1;
                Globals.Global.net.cardID = -1;
            }

            // Applies one received opponent move. destination is a cell number with column =
            // destination % 4 and row = destination / 4, and board is indexed column first. For
            // example, 6 gives board[2][1], currCol 2 and currRow 1.
            if (quadState == CardGameState.foeWaiting && Globals.Global.net.isUpdated)
            {
                Debug.Log("Received update!");
                int destination = Globals.Global.net.cardPos;
                // currCard is reused here as the foe's hand slot. fHand and fCardBacks are indexed
                // by it below.
                currCard = Globals.Global.net.cardSlot;
                int foeCard = Globals.Global.net.cardID;
                // Stays raised while the foe's attack chain plays out. Every place that ends the
                // chain clears it.
                Globals.Global.onlineAttacking = true;

                Debug.Log("Card received: " + foeCard);

                // The cell takes the received card id and is claimed for the opponent. It then
                // copies OriginalOwner and HandSlot from the foe's hand entry, which is marked as
                // placed first.
                board[destination%4][destination/4].Set(foeCard);
                board[destination%4][destination/4].Claim = QuadCardData.OWNERTYPE.Opponent;
                fHand[currCard].isPlaced = true;
				board[destination%4][destination/4].OriginalOwner = fHand[currCard].OriginalOwner;
				board[destination%4][destination/4].HandSlot = fHand[currCard].HandSlot;
                currRow = destination/4;
                currCol = destination%4;
				
				// The net fields are cleared right after being read, so the same update is not
				// applied again on the next step. A new move has to set isUpdated again.
				Globals.Global.net.isUpdated = false;
				Globals.Global.net.cardPos = -1;
				Globals.Global.net.cardSlot = -1;
				Globals.Global.net.cardID = -1;
				
                // Hides the face-down card that stood for this foe hand slot.
                fCardBacks[currCard].SetActive(false);

                MoveFoeCard();
					
				// Starts a new compare chain at comparison 1. pauseForCompare, compare and
				// lossState are reset so nothing from an earlier chain carries over, and FoeAttack
				// then starts the first comparison from the placed cell.
				currTesting = 1;
				pauseForCompare = false;
				compare = CompareState.none;
				lossState = false;
				FoeAttack();

                if (Globals.Global.soundsOn)
                    audioSource.PlayOneShot(cardLay);

                // Moving to foeturn stops the foeWaiting blocks above, so no further network
                // update is taken until the state returns to foeWaiting. inputTime is set to 40,
                // but the countdown below does not run in foeturn.
                quadState = CardGameState.foeturn;
                inputTime = 40;
            }
            
            // Compare animation state machine. The four stages are separate ifs, not else-ifs.
            // When a stage resets placeTime to 0 and changes compare, the next stage runs in the
            // same step.
            if (pauseForCompare)
            {
                if (compare == CompareState.enlarging)
                {
                    // The attacker's two numbers and the defender's two numbers grow together on
                    // each step.
                    EnlargeNumber(offRow, offCol, offNum1);
                    EnlargeNumber(offRow, offCol, offNum2);
                    EnlargeNumber(defRow, defCol, defNum1);
                    EnlargeNumber(defRow, defCol, defNum2);

                    // At 0.07 per step, placeTime passes 1 after 15 steps (14 × 0.07 = 0.98, 15 ×
                    // 0.07 = 1.05).
                    placeTime += 0.07f;

                    if (placeTime > 1)
                    {
                        // The attack colours appear only once the numbers are fully enlarged. The
                        // pause stage then begins in this same step, with placeTime back at 0.
                        compare = CompareState.pause;
                        placeTime = 0;

                        //Display colours
                        AddAttackColor(offRow, offCol, offNum1, offColor1);
                        AddAttackColor(offRow, offCol, offNum2, offColor2);
                        AddAttackColor(defRow, defCol, defNum1, defColor1);
                        AddAttackColor(defRow, defCol, defNum2, defColor2);
                    }
                }

                if (compare == CompareState.pause)
                {
                    // At 0.04 per step, the coloured numbers are held for about 25 steps.
                    placeTime += 0.04f;
                    
                    if (placeTime > 1)
                    {
                        placeTime = 0;

                        // A cardFlip of 0 means no card changes side, so the flip stage is skipped
                        // and shrinking begins in this same step.
                        if (cardFlip != 0)
                            compare = CompareState.flipping;
                        else
                            compare = CompareState.shrinking;
                    }
                }

                if (compare == CompareState.flipping)
                {
                    // placeTime is 0 only on the step the flip stage is entered, so the turn sound
                    // plays once per flip rather than on every flip step.
                    if (placeTime < 0.06f && Globals.Global.soundsOn)
                        audioSource.PlayOneShot(cardTurn);

                    // At 0.06 per step, the flip ends after 17 steps (16 × 0.06 = 0.96, 17 × 0.06
                    // = 1.02).
                    placeTime += 0.06f;

                    // The sign of cardFlip picks the colour (negative white, positive black) and
                    // its size picks the card (1 is the defender, 2 is the attacker). The chosen
                    // flip method is called on every flip step.
                    if (cardFlip == -1)
                    {
                        FlipCardWhite(defRow, defCol);
                    }

                    else if (cardFlip == -2)
                    {
                        FlipCardWhite(offRow, offCol);
                    }

                    else if (cardFlip == 1)
                    {
                        FlipCardBlack(defRow, defCol);
                    }

                    else if (cardFlip == 2)
                    {
                        FlipCardBlack(offRow, offCol);
                    }
                    

                    if (placeTime > 1)
                    {
                        placeTime = 0;
                        // The flip is done. Shrinking runs in this same step with placeTime at 0,
                        // which triggers its one-time clean-up.
                        compare = CompareState.shrinking;
                    }
                }

                if (compare == CompareState.shrinking)
                {
                    // placeTime is exactly 0 only on the step shrinking is entered, because the
                    // pause or flip stage has just reset it. So colours are cleared and the
                    // attacker's element counters removed once, not on every shrink step.
                    if (placeTime == 0)
                    {
                        AddAttackColor(offRow, offCol, offNum1, 0);
                        AddAttackColor(offRow, offCol, offNum2, 0);
                        AddAttackColor(defRow, defCol, defNum1, 0);
                        AddAttackColor(defRow, defCol, defNum2, 0);
                        RemoveElemCounter(offRow, offCol, offNum1);
                        RemoveElemCounter(offRow, offCol, offNum2);
                    }

                    ShrinkNumber(offRow, offCol, offNum1);
                    ShrinkNumber(offRow, offCol, offNum2);
                    ShrinkNumber(defRow, defCol, defNum1);
                    ShrinkNumber(defRow, defCol, defNum2);

                    // At 0.09 per step, shrinking ends after 12 steps (11 × 0.09 = 0.99, 12 × 0.09
                    // = 1.08).
                    placeTime += 0.09f;

                    if (placeTime > 1)
                    {
                        placeTime = 0;
                        // pauseForCompare is dropped before the next attack starts. The stage
                        // machine runs again only if that attack sets it back to true, because
                        // this method never does.
                        pauseForCompare = false;

                        // Scores are recomputed after every comparison, once any flip has been
                        // shown.
                        RefactorScores();

                        currTesting++;
						
						// The chain ends after 4 comparisons normally, 8 when sSonya is set and 12
						// when sVax is set; if both are set, the limit of 8 is hit first.
						// lostPlace ends it at once. With neither flag, finishing comparison 4
						// makes currTesting 5, which stops the chain.
						if (((!Globals.Global.sSonya && !Globals.Global.sVax && currTesting > 4) || (Globals.Global.sSonya && currTesting > 8) || (Globals.Global.sVax && currTesting > 12) || lostPlace))
                        {
                            compare = CompareState.none;
                            currTesting = 0;
                            // pauseTime 20 starts the countdown that, further down, ends the game
                            // or passes the turn. currTesting 0 also keeps the guard at the end of
                            // the method from firing on this chain.
                            pauseTime = 20;
                            lossState = false;
                            lostPlace = false;
                            Globals.Global.onlineAttacking = false;
                        }
						
                        else
                        {
                            // If the chain goes on, the next comparison starts from the side that
                            // is acting. PlayerAttack runs during the player's placement and
                            // FoeAttack during the foe's turn, whether or not the game is online.
                            if (quadState == CardGameState.playerplace)
                            {
                                PlayerAttack();
                            }

                            else if (!Globals.Global.playingOnline && quadState == CardGameState.foeturn)
                            {
								FoeAttack();								
							}
                            else if (Globals.Global.playingOnline && quadState == CardGameState.foeturn)
                            {
                                FoeAttack();
                            }
                        }
                    }
                }
            }

            // inputTime counts down only in these menu and player-input states. In foeturn,
            // foeWaiting, gameover and any other state it holds its value.
            if (quadState == CardGameState.verFail || quadState == CardGameState.manualCards || quadState == CardGameState.manualchoose || quadState == CardGameState.deckGame || quadState == CardGameState.title || quadState == CardGameState.charBrowse
                || quadState == CardGameState.credits || quadState == CardGameState.chooseCharacter || quadState == CardGameState.chooseOpponent || quadState == CardGameState.deckchoose || quadState == CardGameState.playerpick || quadState == CardGameState.playerplace
                || quadState == CardGameState.abandon || quadState == CardGameState.gettingreward)
            {
                if (inputTime > 0)
                    inputTime--;
            }

            // Menu cursor pulse. The current screen tints its cursor's two Glass images with alpha
            // cursorFlash / 100. cursorFlash moves 0.5 per step between 10 and 30, so alpha swings
            // between 0.1 and 0.3, and a full cycle takes about 80 steps.
            if (quadState == CardGameState.title)
            {
                cardChoose.transform.FindChild("Cursor").transform.Find("Glass 1").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                cardChoose.transform.FindChild("Cursor").transform.Find("Glass 2").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                // cursorFlash and cursorDir are shared by all screens, so switching screens keeps
                // the current phase instead of restarting the pulse.
                cursorFlash += cursorDir;

                // The bounds are tested after the step is added, so the direction turns on the
                // step that reaches 10 or 30.
                if (cursorFlash <= 10)
                    cursorDir = 0.5f;

                if (cursorFlash >= 30)
                    cursorDir = -0.5f;
            }

            else if (quadState == CardGameState.deckGame)
            {
                // Same pulse on the deck-game screen's cursor.
                deckChooseInterface.transform.FindChild("Cursor").transform.Find("Glass 1").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                deckChooseInterface.transform.FindChild("Cursor").transform.Find("Glass 2").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                cursorFlash += cursorDir;

                if (cursorFlash <= 10)
                    cursorDir = 0.5f;

                if (cursorFlash >= 30)
                    cursorDir = -0.5f;
            }

            else if (quadState == CardGameState.charBrowse)
            {
                // Same pulse on the character browser's cursor.
                charactersScreen.transform.FindChild("Cursor").transform.Find("Glass 1").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                charactersScreen.transform.FindChild("Cursor").transform.Find("Glass 2").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                cursorFlash += cursorDir;

                if (cursorFlash <= 10)
                    cursorDir = 0.5f;

                if (cursorFlash >= 30)
                    cursorDir = -0.5f;
            }

            else if (quadState == CardGameState.chooseCharacter)
            {
                // Same pulse on the character selection cursor.
                chooseChar.transform.FindChild("Cursor").transform.Find("Glass 1").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                chooseChar.transform.FindChild("Cursor").transform.Find("Glass 2").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                cursorFlash += cursorDir;

                if (cursorFlash <= 10)
                    cursorDir = 0.5f;

                if (cursorFlash >= 30)
                    cursorDir = -0.5f;
            }

            else if (quadState == CardGameState.chooseOpponent)
            {
                // Same pulse on the opponent selection cursor.
                chooseOpponent.transform.FindChild("Cursor").transform.Find("Glass 1").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                chooseOpponent.transform.FindChild("Cursor").transform.Find("Glass 2").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                cursorFlash += cursorDir;

                if (cursorFlash <= 10)
                    cursorDir = 0.5f;

                if (cursorFlash >= 30)
                    cursorDir = -0.5f;
            }

            else if (quadState == CardGameState.deckchoose || quadState == CardGameState.manualchoose || quadState == CardGameState.manualCards)
            {
                // The deck choice and both manual card screens share the cardPicker cursor.
                cardPicker.transform.FindChild("Cursor").transform.Find("Glass 1").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                cardPicker.transform.FindChild("Cursor").transform.Find("Glass 2").GetComponent<Image>().color = new Color(1, 1, 1, cursorFlash / 100f);
                cursorFlash += cursorDir;

                if (cursorFlash <= 10)
                    cursorDir = 0.5f;

                if (cursorFlash >= 30)
                    cursorDir = -0.5f;
            }

            else if (currCard == 10)
            {
                // Reached only when none of the screens above is active. A currCard of 10 pulses
                // the skill cursor with a yellow tint instead of white, using the same 0.1 to 0.3
                // alpha range.
                skillCursor.transform.Find("Glass 1").GetComponent<Image>().color = new Color(1, 1, 0.2f, cursorFlash / 100f);
                skillCursor.transform.Find("Glass 2").GetComponent<Image>().color = new Color(1, 1, 0.2f, cursorFlash / 100f);
                cursorFlash += cursorDir;

                if (cursorFlash <= 10)
                    cursorDir = 0.5f;

                if (cursorFlash >= 30)
                    cursorDir = -0.5f;
            }

            // pauseTime counts down once per step, and the branches below act on the values 2 and
            // 1. A countdown set to 20 reaches 1 after 19 decrements.
            if (pauseTime > 0)
                pauseTime--;

            // Because && short-circuits, CheckForEnd is called only on the step pauseTime reaches
            // 1. If it reports an end, the game is settled here. If not, the else-if branches
            // below pass the turn in that same step. The gameover test keeps a finished game from
            // being settled twice.
            if (pauseTime == 1 && CheckForEnd() && quadState != CardGameState.gameover)
            {
                // Stops any compare chain and clears the online attack flag before the result is
                // shown.
                currTesting = 0;
                compare = CompareState.none;
                Globals.Global.onlineAttacking = false;

                //Calculate Winner
                quadState = CardGameState.gameover;
                // pauseTime 50 keeps counting down in gameover, but the turn branches below need
                // foeturn or playerplace, so it triggers nothing more in this method.
                pauseTime = 50;

                // A strictly higher playerScore wins, a strictly lower one loses, and equal scores
                // are a draw.
                if (playerScore > foeScore)
                {
                    fullObj.transform.FindChild("State").GetComponent<Text>().text = "Game has ended. Player wins!";
                    fullObj.transform.FindChild("State").GetComponent<Gradient>().vertex2 = new Color(0.95f, 0.95f, 0.95f);
                    fullObj.transform.FindChild("Victory").GetComponent<Text>().text = "Player Wins!";
                    fullObj.transform.FindChild("Victory").GetComponent<Gradient>().vertex2 = new Color(0, 0.35f, 0.65f);
                    // Shadow, then Victory, are moved to the end of their parent's children. The
                    // UI then draws Victory above the shadow and both above the board.
                    fullObj.transform.FindChild("Shadow").gameObject.SetActive(true);
                    fullObj.transform.FindChild("Shadow").transform.SetAsLastSibling();
                    fullObj.transform.FindChild("Victory").gameObject.SetActive(true);
                    fullObj.transform.FindChild("Victory").transform.SetAsLastSibling();
                    // The reward line and its backing shadow start empty and hidden. An offline
                    // reward below fills in the text and shows them.
                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = string.Empty;

                    fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = false;

                    if (Globals.Global.soundsOn)
                        audioSource.PlayOneShot(gameWin);

                    // The result is recorded before the rewards and win counters are updated.
                    Globals.Global.cardGameResult = Globals.Global.CARDOUTCOME.player;

                    // Only wins are counted, separately for online and offline games. The loss and
                    // draw branches add to no counter.
                    if (Globals.Global.playingOnline)
                        Globals.Global.onlineGamesWon++;
                    else
                        Globals.Global.cardsGamesWon++;

                    // Unlocks are granted only for offline wins against an NPC. Each case sets a
                    // switches flag that unlocks the NPC as a character and grants inventory
                    // cards, and each item is granted only if not already held. Beating the same
                    // NPC again adds nothing and leaves the reward line hidden.
                    if (!Globals.Global.playingOnline)
                    {
                        switch (Globals.Global.cardNPC)
                        {
                            // Any NPC without a case gives no reward.
                            default:
                                break;

                            case Globals.Global.PRINCESS:
                                {
                                    // Each message ends with a space, so several rewards run
                                    // together on one reward line.
                                    string rewardString = string.Empty;

                                    if (!Globals.Global.switches[1])
                                    {
                                        Globals.Global.switches[1] = true;
                                        rewardString += "Unlocked The Princess as a playable character! ";
                                    }

                                    if (!Globals.Global.cardInventory[25])
                                    {
                                        Globals.Global.cardInventory[25] = true;
                                        rewardString += "\"Stalwart Princess\" acquired! ";
                                    }

                                    // The second card is granted only when the player is playing
                                    // as the same character as the NPC just beaten.
                                    if (!Globals.Global.cardInventory[26] && Globals.Global.playerChar == Globals.Global.PRINCESS)
                                    {
                                        Globals.Global.cardInventory[26] = true;
                                        rewardString += "\"Nimble Princess\" acquired!";
                                    }

                                    // The reward backing is shown only if at least one new item
                                    // was granted in this win.
                                    if (rewardString != string.Empty)
                                        fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                }
                                break;

                            // Same pattern as the Princess case, using switches[2] and cards 27
                            // and 28.
                            case Globals.Global.RIK:
                                {
                                    string rewardString = string.Empty;

                                    if (!Globals.Global.switches[2])
                                    {
                                        Globals.Global.switches[2] = true;
                                        rewardString += "Unlocked Rik the Kobold as a playable character! ";
                                    }

                                    if (!Globals.Global.cardInventory[27])
                                    {
                                        Globals.Global.cardInventory[27] = true;
                                        rewardString += "\"Watchful Kobold\" acquired! ";
                                    }

                                    if (!Globals.Global.cardInventory[28] && Globals.Global.playerChar == Globals.Global.RIK)
                                    {
                                        Globals.Global.cardInventory[28] = true;
                                        rewardString += "\"Daring Kobold\" acquired!";
                                    }

                                    if (rewardString != string.Empty)
                                        fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                }
                                break;

                            // Same pattern, using switches[3] and cards 29 and 30.
                            case Globals.Global.TOX:
                                {
                                    string rewardString = string.Empty;

                                    if (!Globals.Global.switches[3])
                                    {
                                        Globals.Global.switches[3] = true;
                                        rewardString += "Unlocked Tox the Black Dracon as a playable character! ";
                                    }

                                    if (!Globals.Global.cardInventory[29])
                                    {
                                        Globals.Global.cardInventory[29] = true;
                                        rewardString += "\"Affable Dragon\" acquired! ";
                                    }

                                    if (!Globals.Global.cardInventory[30] && Globals.Global.playerChar == Globals.Global.TOX)
                                    {
                                        Globals.Global.cardInventory[30] = true;
                                        rewardString += "\"Vengeful Dragon\" acquired!";
                                    }

                                    if (rewardString != string.Empty)
                                        fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                }
                                break;

                            // Same pattern, using switches[4] and cards 31 and 32.
                            case Globals.Global.LAWRENCE:
                                {
                                    string rewardString = string.Empty;

                                    if (!Globals.Global.switches[4])
                                    {
                                        Globals.Global.switches[4] = true;
                                        rewardString += "Unlocked Lawrence the Brawler as a playable character! ";
                                    }

                                    if (!Globals.Global.cardInventory[31])
                                    {
                                        Globals.Global.cardInventory[31] = true;
                                        rewardString += "\"Burly Protector\" acquired! ";
                                    }

                                    if (!Globals.Global.cardInventory[32] && Globals.Global.playerChar == Globals.Global.LAWRENCE)
                                    {
                                        Globals.Global.cardInventory[32] = true;
                                        rewardString += "\"Unstoppable Protector\" acquired!";
                                    }

                                    if (rewardString != string.Empty)
                                        fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                }
                                break;

                            // Same pattern, using switches[5] and cards 33 and 34.
                            case Globals.Global.SONYA:
                                {
                                    string rewardString = string.Empty;

                                    if (!Globals.Global.switches[5])
                                    {
                                        Globals.Global.switches[5] = true;
                                        rewardString += "Unlocked Sonya the Huntress as a playable character! ";
                                    }

                                    if (!Globals.Global.cardInventory[33])
                                    {
                                        Globals.Global.cardInventory[33] = true;
                                        rewardString += "\"Wary Huntress\" acquired! ";
                                    }

                                    if (!Globals.Global.cardInventory[34] && Globals.Global.playerChar == Globals.Global.SONYA)
                                    {
                                        Globals.Global.cardInventory[34] = true;
                                        rewardString += "\"Fatal Huntress\" acquired!";
                                    }

                                    if (rewardString != string.Empty)
                                        fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                }
                                break;

                            // Same pattern, using switches[6] and cards 39 and 18.
                            case Globals.Global.LUX:
                                {
                                    string rewardString = string.Empty;

                                    if (!Globals.Global.switches[6])
                                    {
                                        Globals.Global.switches[6] = true;
                                        rewardString += "Unlocked Lux the White Dracon as a playable character! ";
                                    }

                                    if (!Globals.Global.cardInventory[39])
                                    {
                                        Globals.Global.cardInventory[39] = true;
                                        rewardString += "\"Shining Dragon\" acquired! ";
                                    }

                                    // Comparing playerChar with cardNPC is the same as comparing
                                    // it with LUX, because this case only runs when cardNPC is
                                    // LUX. The Syx and Vax cases below use the same form.
                                    if (!Globals.Global.cardInventory[18] && Globals.Global.playerChar == Globals.Global.cardNPC)
                                    {
                                        Globals.Global.cardInventory[18] = true;
                                        rewardString += "\"White Despair\" acquired!";
                                    }

                                    if (rewardString != string.Empty)
                                        fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                }
                                break;

                            // Same pattern, using switches[7] and cards 37 and 38.
                            case Globals.Global.SYX:
                                {
                                    string rewardString = string.Empty;

                                    if (!Globals.Global.switches[7])
                                    {
                                        Globals.Global.switches[7] = true;
                                        rewardString += "Unlocked Syx the Green Dracon as a playable character! ";
                                    }

                                    if (!Globals.Global.cardInventory[37])
                                    {
                                        Globals.Global.cardInventory[37] = true;
                                        rewardString += "\"Smelly Hermit\" acquired! ";
                                    }

                                    if (!Globals.Global.cardInventory[38] && Globals.Global.playerChar == Globals.Global.cardNPC)
                                    {
                                        Globals.Global.cardInventory[38] = true;
                                        rewardString += "\"Virulent Hermit\" acquired!";
                                    }

                                    if (rewardString != string.Empty)
                                        fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                }
                                break;

                            // Same pattern, using switches[8] and cards 35 and 36.
                            case Globals.Global.VAX:
                                {
                                    string rewardString = string.Empty;

                                    if (!Globals.Global.switches[8])
                                    {
                                        Globals.Global.switches[8] = true;
                                        rewardString += "Unlocked Vax the Red Dracon as a playable character! ";
                                    }

                                    if (!Globals.Global.cardInventory[35])
                                    {
                                        Globals.Global.cardInventory[35] = true;
                                        rewardString += "\"Smoky Traveler\" acquired! ";
                                    }

                                    if (!Globals.Global.cardInventory[36] && Globals.Global.playerChar == Globals.Global.cardNPC)
                                    {
                                        Globals.Global.cardInventory[36] = true;
                                        rewardString += "\"Billowing Traveler\" acquired!";
                                    }

                                    if (rewardString != string.Empty)
                                        fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                }
                                break;

                            // Nix grants switches[9] and one card, 40. There is no second card for
                            // playing as the same character.
                            case Globals.Global.NIX:
                                {
                                    string rewardString = string.Empty;

                                    if (!Globals.Global.switches[9])
                                    {
                                        Globals.Global.switches[9] = true;
                                        rewardString += "Unlocked Nix the Black Dracon as a playable character! ";
                                    }

                                    if (!Globals.Global.cardInventory[40])
                                    {
                                        Globals.Global.cardInventory[40] = true;
                                        rewardString += "\"Looming Silhouette\" acquired! ";
                                    }

                                    if (rewardString != string.Empty)
                                        fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                }
                                break;
                        }
                    }
                }

                else if (playerScore < foeScore)
                {
                    // foeName fills both the status line and the banner. The reward line starts
                    // hidden, as in the win branch.
                    fullObj.transform.FindChild("State").GetComponent<Text>().text = "Game has ended. " + foeName + " wins.";
                    fullObj.transform.FindChild("State").GetComponent<Gradient>().vertex2 = new Color(0.95f, 0.95f, 0.95f);
                    fullObj.transform.FindChild("Victory").GetComponent<Text>().text = foeName + " Wins...";
                    fullObj.transform.FindChild("Victory").GetComponent<Gradient>().vertex2 = new Color(1, 0.45f, 0.45f);
                    fullObj.transform.FindChild("Shadow").gameObject.SetActive(true);
                    fullObj.transform.FindChild("Shadow").transform.SetAsLastSibling();
                    fullObj.transform.FindChild("Victory").gameObject.SetActive(true);
                    fullObj.transform.FindChild("Victory").transform.SetAsLastSibling();
                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = string.Empty;

                    fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = false;

                    // This if covers only the sound call. The offline consolation switch below
                    // runs whatever soundsOn is, despite its indentation.
                    if (Globals.Global.soundsOn)
                        audioSource.PlayOneShot(gameLose);

                        // An offline loss gives one consolation card per NPC, and only the first
                        // time. Syx, Vax and Nix have no case here and give nothing.
                        if (!Globals.Global.playingOnline)
                        {
                            switch (Globals.Global.cardNPC)
                            {
                                default:
                                    break;

                                // Card 20 for the Princess. The backing is shown only if the card
                                // was new.
                                case Globals.Global.PRINCESS:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[20])
                                        {
                                            Globals.Global.cardInventory[20] = true;
                                            rewardString += "Consolation Prize: \"Power of Defense\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 24 for Rik.
                                case Globals.Global.RIK:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[24])
                                        {
                                            Globals.Global.cardInventory[24] = true;
                                            rewardString += "Consolation Prize: \"Power of Skill\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 23 for Tox.
                                case Globals.Global.TOX:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[23])
                                        {
                                            Globals.Global.cardInventory[23] = true;
                                            rewardString += "Consolation Prize: \"Power of Offense\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 17 for Lawrence.
                                case Globals.Global.LAWRENCE:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[17])
                                        {
                                            Globals.Global.cardInventory[17] = true;
                                            rewardString += "Consolation Prize: \"Power of Health\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 10 for Sonya.
                                case Globals.Global.SONYA:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[10])
                                        {
                                            Globals.Global.cardInventory[10] = true;
                                            rewardString += "Consolation Prize: \"Cleansing River\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 22 for Lux.
                                case Globals.Global.LUX:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[22])
                                        {
                                            Globals.Global.cardInventory[22] = true;
                                            rewardString += "Consolation Prize: \"Wall of Hope\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;
                            }
                        }

                    // The loss result is recorded after the consolation switch. Nothing above
                    // reads cardGameResult.
                    Globals.Global.cardGameResult = Globals.Global.CARDOUTCOME.foe;
                }

                else
                {
                    // A draw uses a grey banner and plays the same sound as a loss.
                    fullObj.transform.FindChild("State").GetComponent<Text>().text = "Game has ended in a draw.";
                    fullObj.transform.FindChild("State").GetComponent<Gradient>().vertex2 = new Color(0.95f, 0.95f, 0.95f);
                    fullObj.transform.FindChild("Victory").GetComponent<Text>().text = "Stalemate...";
                    fullObj.transform.FindChild("Victory").GetComponent<Gradient>().vertex2 = new Color(0.6f, 0.6f, 0.6f);
                    fullObj.transform.FindChild("Shadow").gameObject.SetActive(true);
                    fullObj.transform.FindChild("Shadow").transform.SetAsLastSibling();
                    fullObj.transform.FindChild("Victory").gameObject.SetActive(true);
                    fullObj.transform.FindChild("Victory").transform.SetAsLastSibling();
                    fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = string.Empty;

                    fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = false;

                    if (Globals.Global.soundsOn)
                        audioSource.PlayOneShot(gameLose);


                        // Draw prizes work like consolation prizes: one card each, granted once,
                        // offline only. Lux has no case here and gives nothing.
                        if (!Globals.Global.playingOnline)
                        {
                            switch (Globals.Global.cardNPC)
                            {
                                default:
                                    break;

                                // Card 13 for the Princess.
                                case Globals.Global.PRINCESS:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[13])
                                        {
                                            Globals.Global.cardInventory[13] = true;
                                            rewardString += "Draw Prize: \"Tangled Origins\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 15 for Rik.
                                case Globals.Global.RIK:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[15])
                                        {
                                            Globals.Global.cardInventory[15] = true;
                                            rewardString += "Draw Prize: \"Hollow Junction\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 12 for Tox.
                                case Globals.Global.TOX:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[12])
                                        {
                                            Globals.Global.cardInventory[12] = true;
                                            rewardString += "Draw Prize: \"Creaking Tines\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 14 for Lawrence.
                                case Globals.Global.LAWRENCE:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[14])
                                        {
                                            Globals.Global.cardInventory[14] = true;
                                            rewardString += "Draw Prize: \"Buried Hamlet\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 11 for Sonya.
                                case Globals.Global.SONYA:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[11])
                                        {
                                            Globals.Global.cardInventory[11] = true;
                                            rewardString += "Draw Prize: \"Collapsed Haven\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 16 for Syx.
                                case Globals.Global.SYX:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[16])
                                        {
                                            Globals.Global.cardInventory[16] = true;
                                            rewardString += "Draw Prize: \"Feverish Miasma\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 21 for Vax.
                                case Globals.Global.VAX:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[21])
                                        {
                                            Globals.Global.cardInventory[21] = true;
                                            rewardString += "Draw Prize: \"Blanketed Escape\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;

                                // Card 19 for Nix.
                                case Globals.Global.NIX:
                                    {
                                        string rewardString = string.Empty;

                                        if (!Globals.Global.cardInventory[19])
                                        {
                                            Globals.Global.cardInventory[19] = true;
                                            rewardString += "Draw Prize: \"Silk Trespass\" acquired!";
                                        }

                                        if (rewardString != string.Empty)
                                            fullObj.transform.FindChild("Victory").transform.FindChild("Shadow").GetComponent<Image>().enabled = true;

                                        fullObj.transform.FindChild("Victory").transform.FindChild("Reward").GetComponent<Text>().text = rewardString;
                                    }
                                    break;
                            }
                        }

                    // The stalemate result is recorded last, as in the loss branch.
                    Globals.Global.cardGameResult = Globals.Global.CARDOUTCOME.stalemate;
                }

            }
            
            else if (pauseTime == 1 && quadState == CardGameState.foeturn)
            {
                // The pause after the foe's turn is over. pVortex goes down by one and never below
                // 0, then StartPlayerTurn passes control to the player.
                if (Globals.Global.pVortex > 0)
                    Globals.Global.pVortex--;

                StartPlayerTurn();
            }

            else if (pauseTime == 2 && quadState == CardGameState.playerplace)
            {
                // One step before the handoff, the status line announces the foe's turn with an
                // orange-red gradient. This is why the turn passes on the next value, 1.
                fullObj.transform.FindChild("State").GetComponent<Text>().text = foeName + " is taking a turn.";
                fullObj.transform.FindChild("State").GetComponent<Gradient>().vertex2 = new Color(0.95f, 0.55f, 0.45f);
            }

            else if (pauseTime == 1 && quadState == CardGameState.playerplace)
            {
                // eVortex goes down by one at each handoff to the foe, never below 0, and then
                // InitiateFoeTurn runs.
                if (Globals.Global.eVortex > 0)
                    Globals.Global.eVortex--;

                InitiateFoeTurn();
            }
        }


        // This guard sits outside the exploreState check. Whenever currTesting passes its limit
        // (4, or 8 with sSonya, or 12 with sVax), it stops the chain and restarts the 20-step
        // countdown. Unlike the end of a chain above, it also clears placeTime and
        // pauseForCompare. That end sets currTesting to 0, so this guard does not fire after it.
        if (((!Globals.Global.sSonya && !Globals.Global.sVax && currTesting > 4) || (Globals.Global.sSonya && currTesting > 8) || (Globals.Global.sVax && currTesting > 12)))
        {
            compare = CompareState.none;
            currTesting = 0;
            pauseTime = 20;
            placeTime = 0;

            pauseForCompare = false;
            Globals.Global.onlineAttacking = false;
            
        }
    }

    /// <summary>
    /// Checks that an online move can be used as indices in FixedUpdate. destination splits into
    /// column destination % 4 and row destination / 4, and slot must index both fHand and
    /// fCardBacks. The card id is not checked.
    /// </summary>
    private bool IsFoeMoveInRange(int destination, int slot)
    {
        // Negative values are rejected first because C# % keeps the sign of its left operand, so
        // -1 would give column -1 and fail on indexing. -1 is also the marker left in cleared net
        // fields.
        if (destination < 0 || slot < 0)
            return false;

        // The column is checked against board.Count before board[column] is read, and &&
        // short-circuits so the row check never touches a missing column. For example, with four
        // columns of four cells, 6 passes (column 2, row 1) and 16 fails (row 4).
        if (destination % 4 >= board.Count || destination / 4 >= board[destination % 4].Count)
            return false;

        // Both lists are checked because applying a move reads fHand[slot] and hides
        // fCardBacks[slot]. A slot valid for only one of them is rejected.
        return slot < fHand.Count && slot < fCardBacks.Count;
    }
}
