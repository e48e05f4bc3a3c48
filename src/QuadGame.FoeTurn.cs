/*
 * Runs the foe's half of a round on a 4×4 board stored as board[column][row], where square n
 * (0–15) sits at column n % 4 and row n / 4. InitiateFoeTurn switches the game state, applies the
 * sLux freeze to the card at currCol/currRow if the player owns it, spends and greys out each
 * skill flag that is still set, and writes the turn banner. StartFoeTurn picks one unplaced card
 * from fHand and one empty square, using a method chosen by difficulty: a random pick, a scan for
 * the first safe capture, a weighted heuristic score, or random playouts on hypoBoard. It then
 * writes the card into board, records the square in currCol/currRow, and passes control to
 * MoveFoeCard and FoeAttack. The Empty*, *Enclosed and HypoCPUCap helpers inspect the neighbours
 * of a square, reading board or hypoBoard, to feed those scores.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class QuadGame : MonoBehaviour
{

    /// <summary>
    /// Puts the game into the foe turn and clears leftover player-turn state; it does not choose a
    /// move. The sLux and sRik blocks near the top must run before the clearing blocks further
    /// down, because those later blocks reset the same flags to false.
    /// </summary>
    public void InitiateFoeTurn()
    {
        quadState = CardGameState.foeturn;
        // The player's Lawrence bonus does not carry into the foe's counters.
        lawBonus = 0;
        foeTimer = 20;
		// -1 is the "nothing under the mouse" value, so a card or slot the player was hovering
		// over does not stay highlighted into the foe turn.
		Globals.Global.mouseCardOver = -1;
		Globals.Global.mouseSlotOver = -1;
        HideHintSquare();
        // This block reads sLux before it is cleared further down. If the card last recorded at
        // currCol/currRow belongs to the player, it is marked frozen, which HypoCPUCap honours by
        // refusing to capture it. Its hand-card graphic, found through HandSlot, is tinted blue.
        if (Globals.Global.sLux)
        {
            if (board[currCol][currRow].Claim == QuadCardData.OWNERTYPE.Player)
            {
                board[currCol][currRow].frozen = true;
                pCards[board[currCol][currRow].HandSlot].transform.FindChild("Gradient").GetComponent<Image>().color = new Color(0.3f, 0.8f, 1.0f);
                pCards[board[currCol][currRow].HandSlot].transform.FindChild("Image").GetComponent<Image>().color = new Color(0.3f, 0.8f, 1.0f);
            }
        }
        // This block also depends on sRik still being set, so it has to stay above the block that
        // clears sRik.
        if (Globals.Global.sRik)
        {
            rikCard.SetActive(false);
        }
        // Each of the following skill blocks does the same thing: the skill is used up for this
        // turn, its flag is turned off, the name and icon drop to a 0.2 grey, and the icon's spin
        // stops and resets to upright. Several flags can be set at once, and each one is cleared
        // on its own.
        if (Globals.Global.sPrincess)
        {
            Globals.Global.sPrincess = false;
            skillName.GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<RotateIcon>().enabled = false;
            skillIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        if (Globals.Global.sRik)
        {
            Globals.Global.sRik = false;
            skillName.GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<RotateIcon>().enabled = false;
            skillIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        if (Globals.Global.sTox)
        {
            Globals.Global.sTox = false;
            skillName.GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<RotateIcon>().enabled = false;
            skillIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        if (Globals.Global.sLaw)
        {
            Globals.Global.sLaw = false;
            skillName.GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<RotateIcon>().enabled = false;
            skillIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        if (Globals.Global.sSonya)
        {
            Globals.Global.sSonya = false;
            skillName.GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<RotateIcon>().enabled = false;
            skillIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        if (Globals.Global.sLux)
        {
            Globals.Global.sLux = false;
            skillName.GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<RotateIcon>().enabled = false;
            skillIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        if (Globals.Global.sSyx)
        {
            Globals.Global.sSyx = false;
            skillName.GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<RotateIcon>().enabled = false;
            skillIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        if (Globals.Global.sVax)
        {
            Globals.Global.sVax = false;
            skillName.GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<RotateIcon>().enabled = false;
            skillIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        if (Globals.Global.sNix)
        {
            Globals.Global.sNix = false;
            skillName.GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
            skillIcon.GetComponent<RotateIcon>().enabled = false;
            skillIcon.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        // The "goes first" wording is shown only while coin is 1. Setting coin to -1 makes every
        // later foe turn fall through to the plain message.
        if (coin == 1)
        {
            fullObj.transform.FindChild("State").GetComponent<Text>().text = foeName + " goes first! " + foeName + " is taking a turn.";
            fullObj.transform.FindChild("State").GetComponent<Gradient>().vertex2 = new Color(0.95f, 0.55f, 0.45f);
            coin = -1;
        }
        else
        {
            fullObj.transform.FindChild("State").GetComponent<Text>().text = foeName + " is taking a turn.";
            fullObj.transform.FindChild("State").GetComponent<Gradient>().vertex2 = new Color(0.95f, 0.55f, 0.45f);
        }
    }

    /// <summary>
    /// Chooses and commits the foe's move. moves, currCard, currCol and currRow are shared with the
    /// rest of the class. Every branch except the online wait ends by setting
    /// fHand[currCard].isPlaced and filling one board square, and then the common tail at the
    /// bottom animates the card and resolves the attack.
    /// </summary>
    public void StartFoeTurn()
    {
        // A fresh list is created for each turn, so scores from an earlier turn never compete with
        // the current candidates. Only difficulties 3–5 fill it.
        moves = new List<AIMOVE>();
        // Online play forces the difficulty-9 branch, which places nothing and waits for a move
        // from elsewhere.
        if (Globals.Global.playingOnline)
        {
            difficulty = 9;
        }
        if (difficulty <= 1)
        {
            bool test = false;
            int spot = 0;
            // The integer overload of Random.Range excludes its maximum, so this retries indices
            // 0–8 until it finds an unplaced card.
            while (!test)
            {
                currCard = Random.Range(0, 9);
                if (!fHand[currCard].isPlaced)
                {
                    test = true;
                }
            }
            fCardBacks[currCard].SetActive(false);
            test = false;
            // The starting square is 0–14, because the maximum is excluded. The scan then walks
            // forward and wraps from 15 back to 0 until it finds an empty square (id 0), so square
            // 15 is reached only by scanning. For example, a start of 13 with 13 and 14 filled
            // lands on 15.
            spot = Random.Range(0, 15);
            while (!test)
            {
                if (board[spot % 4][spot / 4].id == 0)
                {
                    board[spot % 4][spot / 4].Set(fHand[currCard].id);
                    board[spot % 4][spot / 4].Claim = QuadCardData.OWNERTYPE.Opponent;
                    fHand[currCard].isPlaced = true;
					board[spot % 4][spot / 4].OriginalOwner = fHand[currCard].OriginalOwner;
					board[spot % 4][spot / 4].HandSlot = fHand[currCard].HandSlot;
                    currRow = spot / 4;
                    currCol = spot % 4;
                    test = true;
                }
                spot++;
                if (spot > 15)
                {
                    spot = 0;
                }
            }
        } else if (difficulty == 2)
        {
            // Difficulty 2 tries three tiers in turn. First it looks for a square where some card
            // gains on at least one side and loses on none. If there is none, it accepts any
            // square with no losing side. As a last resort it takes a random card on a random
            // empty square.
            bool test = false;
            bool worst = false;
            // Unlike the random branch, this start can be any of the 16 squares, and the scan
            // below visits each square once before giving up.
            int spot = Random.Range(0, 16);
            int start = spot;
            while (!test)
            {
                if (board[spot % 4][spot / 4].id == 0)
                {
                    int aboveClaim = 0;
                    int belowClaim = 0;
                    int leftClaim = 0;
                    int rightClaim = 0;
                    int total = 0;
                    // The card loop is not broken when a match is found, so if several cards
                    // qualify on the same square, the highest-index card wins.
                    for (int i = 0; i < fHand.Count; i++)
                    {
                        if (!fHand[i].isPlaced)
                        {
                            aboveClaim = CheckAbove(spot, i);
                            belowClaim = CheckBelow(spot, i);
                            leftClaim = CheckToLeft(spot, i);
                            rightClaim = CheckToRight(spot, i);
                            // A negative result from any of the four Check calls rules the card
                            // out. Among the rest, the four results must add up to more than zero.
                            if (aboveClaim >= 0 && belowClaim >= 0 && leftClaim >= 0 && rightClaim >= 0)
                            {
                                if (aboveClaim + belowClaim + leftClaim + rightClaim > 0)
                                {
                                    test = true;
                                    currCard = i;
                                }
                            }
                        }
                    }
                }
                // On a match, spot stays on the found square so it can be used below. Otherwise
                // the scan advances and wraps, and coming back to start means all 16 squares were
                // tried, which sets worst.
                if (!test)
                {
                    spot++;
                    if (spot > 15)
                    {
                        spot = 0;
                    }
                    if (spot == start)
                    {
                        test = true;
                        worst = true;
                    }
                }
            }
            // In the second pass the positive-sum test is dropped, so any card that loses on no
            // side is accepted, even if it gains nothing.
            if (worst)
            {
                test = false;
                worst = false;
                spot = Random.Range(0, 16);
                start = spot;
                while (!test)
                {
                    if (board[spot % 4][spot / 4].id == 0)
                    {
                        int aboveClaim = 0;
                        int belowClaim = 0;
                        int leftClaim = 0;
                        int rightClaim = 0;
                        int total = 0;
                        for (int i = 0; i < fHand.Count; i++)
                        {
                            if (!fHand[i].isPlaced)
                            {
                                aboveClaim = CheckAbove(spot, i);
                                belowClaim = CheckBelow(spot, i);
                                leftClaim = CheckToLeft(spot, i);
                                rightClaim = CheckToRight(spot, i);
                                if (aboveClaim >= 0 && belowClaim >= 0 && leftClaim >= 0 && rightClaim >= 0)
                                {
                                    test = true;
                                    currCard = i;
                                }
                            }
                        }
                    }
                    if (!test)
                    {
                        spot++;
                        if (spot > 15)
                        {
                            spot = 0;
                        }
                        if (spot == start)
                        {
                            test = true;
                            worst = true;
                        }
                    }
                }
            }
            // If neither pass found anything, the foe picks a random unplaced card and the first
            // empty square at or after a random start.
            if (worst)
            {
                test = false;
                spot = 0;
                while (!test)
                {
                    spot = Random.Range(0, 9);
                    if (!fHand[spot].isPlaced)
                    {
                        currCard = spot;
                        test = true;
                    }
                }
                test = false;
                spot = Random.Range(0, 16);
                while (!test)
                {
                    // spot advances only while the square is occupied. The wrap check runs
                    // afterwards, so an empty square found at 15 keeps its value.
                    if (board[spot % 4][spot / 4].id == 0)
                    {
                        test = true;
                    } else
                    {
                        spot++;
                    }
                    if (spot > 15)
                    {
                        spot = 0;
                    }
                }
            }
            // Places the chosen card: the id sets the card's values, the claim goes to the foe,
            // and OriginalOwner and HandSlot are copied from the hand card. currCol/currRow hold
            // the square, and InitiateFoeTurn reads them later for the sLux freeze.
            board[spot % 4][spot / 4].Set(fHand[currCard].id);
            board[spot % 4][spot / 4].Claim = QuadCardData.OWNERTYPE.Opponent;
            fHand[currCard].isPlaced = true;
			board[spot % 4][spot / 4].OriginalOwner = fHand[currCard].OriginalOwner;
			board[spot % 4][spot / 4].HandSlot = fHand[currCard].HandSlot;
            currRow = spot / 4;
            currCol = spot % 4;
        } else if (difficulty >= 3 && difficulty < 5)
        {
            // Difficulties 3 and 4 score every pair of empty square and unplaced card, then play
            // the one with the highest score. Difficulty 4 adds the enclosure bonus and the bonus
            // for hidden weak corners.
            bool test = false;
            bool worst = false;
            int spot = 0;
            for (spot = 0; spot < 16; spot++)
            {
                if (board[spot % 4][spot / 4].id == 0)
                {
                    int aboveClaim = 0;
                    int belowClaim = 0;
                    int leftClaim = 0;
                    int rightClaim = 0;
                    int total = 0;
                    for (int i = 0; i < fHand.Count; i++)
                    {
                        // An AIMOVE is built for every hand index, but only unplaced cards are
                        // scored and added to moves.
                        AIMOVE move = new AIMOVE();
                        move.cardNo = i;
                        move.spot = spot;
                        move.weight = 0;
                        if (!fHand[i].isPlaced)
                        {
                            aboveClaim = CheckAbove(spot, i);
                            belowClaim = CheckBelow(spot, i);
                            leftClaim = CheckToLeft(spot, i);
                            rightClaim = CheckToRight(spot, i);
                            // A card with no negative side gets a base of +1, plus +3 for each
                            // side whose Check returned exactly 1. For example, results 1, 0, 1, 0
                            // give 1 + 3 + 3 = 7.
                            if (aboveClaim >= 0 && belowClaim >= 0 && leftClaim >= 0 && rightClaim >= 0)
                            {
                                move.weight++;
                                if (aboveClaim == 1)
                                {
                                    move.weight += 3;
                                }
                                if (belowClaim == 1)
                                {
                                    move.weight += 3;
                                }
                                if (leftClaim == 1)
                                {
                                    move.weight += 3;
                                }
                                if (rightClaim == 1)
                                {
                                    move.weight += 3;
                                }
                                // At difficulty 4, each side that scored 1 earns another +3 when
                                // the matching *Enclosed test says the neighbour on that side has
                                // no other empty side.
                                if (difficulty >= 4)
                                {
                                    if (aboveClaim == 1 && AboveEnclosed(spot, i))
                                    {
                                        move.weight += 3;
                                    }
                                    if (belowClaim == 1 && BelowEnclosed(spot, i))
                                    {
                                        move.weight += 3;
                                    }
                                    if (leftClaim == 1 && LeftEnclosed(spot, i))
                                    {
                                        move.weight += 3;
                                    }
                                    if (rightClaim == 1 && RightEnclosed(spot, i))
                                    {
                                        move.weight += 3;
                                    }
                                }
                            }
                            else
                            {
                                // The −100 penalty puts any card with a negative side below every
                                // move without one, whatever the corner bonuses add.
                                move.weight -= 100;
                            }
                            // For each side facing an empty square, the two corners on that side
                            // are rated: 5 or more gives +1, less than 3 gives −1, and 3–4 gives
                            // nothing. Empty* returns false at the board edge, so edge sides take
                            // the else-if path instead.
                            if (EmptyAbove(spot, i))
                            {
                                if (fHand[i].TopLeft >= 5)
                                {
                                    move.weight += 1;
                                    
                                }
                                else if (fHand[i].TopLeft < 3)
                                {

                                    move.weight -= 1;
                                }
                                if (fHand[i].TopRight >= 5)
                                {
                                    move.weight += 1;
                                }
                                else if (fHand[i].TopRight < 3)
                                {
                                    move.weight -= 1;
                                }
                            } else if (difficulty >= 4)
                            {
                                if (fHand[i].TopLeft < 3)
                                {
                                    move.weight += 1;
                                }
                                if (fHand[i].TopRight < 3)
                                {
                                    move.weight += 1;
                                }
                            }
                            if (EmptyBelow(spot, i))
                            {
                                if (fHand[i].BottomLeft >= 5)
                                {
                                    move.weight += 1;
                                }
                                else if (fHand[i].BottomLeft < 3)
                                {
                                    move.weight -= 1;
                                }
                                if (fHand[i].BottomRight >= 5)
                                {
                                    move.weight += 1;
                                }
                                else if (fHand[i].BottomRight < 3)
                                {
                                    move.weight -= 1;
                                }
                            }
                            else if (difficulty >= 4)
                            {
                                if (fHand[i].BottomLeft < 3)
                                {
                                    move.weight += 1;
                                }
                                if (fHand[i].BottomRight < 3)
                                {
                                    move.weight += 1;
                                }
                            }
                            if (EmptyLeft(spot, i))
                            {
                                if (fHand[i].TopLeft >= 5)
                                {
                                    move.weight += 1;
                                }
                                else if (fHand[i].TopLeft < 3)
                                {
                                    move.weight -= 1;
                                }
                                if (fHand[i].BottomLeft >= 5)
                                {
                                    move.weight += 1;
                                }
                                else if (fHand[i].BottomLeft < 3)
                                {
                                    move.weight -= 1;
                                }
                            }
                            else if (difficulty >= 4)
                            {
                                if (fHand[i].TopLeft < 3)
                                {
                                    move.weight += 1;
                                }
                                if (fHand[i].BottomLeft < 3)
                                {
                                    move.weight += 1;
                                }
                            }
                            if (EmptyRight(spot, i))
                            {
                                if (fHand[i].TopRight >= 5)
                                {
                                    move.weight += 1;
                                }
                                else if (fHand[i].TopRight < 3)
                                {
                                    move.weight -= 1;
                                }
                                if (fHand[i].BottomRight >= 5)
                                {
                                    move.weight += 1;
                                }
                                else if (fHand[i].BottomRight < 3)
                                {
                                    move.weight -= 1;
                                }
                            }
                            else if (difficulty >= 4)
                            {
                                if (fHand[i].TopRight < 3)
                                {
                                    move.weight += 1;
                                }
                                if (fHand[i].BottomRight < 3)
                                {
                                    move.weight += 1;
                                }
                            }
                            // Cards with lower corner totals score higher, so strong cards are
                            // held back. For example, 3+3+4+4 = 14 gives +2, 20 gives +1, and 23
                            // or more gives −1. A total of exactly 22 falls through all three
                            // tests and gets nothing.
                            int total2 = fHand[i].TopLeft + fHand[i].TopRight + fHand[i].BottomLeft + fHand[i].BottomRight;
                            if (total2 < 15)
                            {
                                move.weight += 2;
                            }
                            else if (total2 < 22)
                            {
                                move.weight += 1;
                            }
                            else if (total2 >= 23)
                            {
                                move.weight -= 1;
                            }
                            moves.Add(move);
                        }
                    }
                }
            }
            // This sorts by weight, highest first. List.Sort is not stable, so when weights tie,
            // which move comes first is not fixed.
            moves.Sort((p, q) => q.weight.CompareTo(p.weight));
            spot = moves[0].spot;
            currCard = moves[0].cardNo;
            board[spot % 4][spot / 4].Set(fHand[currCard].id);
            board[spot % 4][spot / 4].Claim = QuadCardData.OWNERTYPE.Opponent;
            fHand[currCard].isPlaced = true;
			board[spot % 4][spot / 4].OriginalOwner = fHand[currCard].OriginalOwner;
			board[spot % 4][spot / 4].HandSlot = fHand[currCard].HandSlot;
            currRow = spot / 4;
            currCol = spot % 4;
        }
        else if (difficulty == 5)
        {
            // Difficulty 5 scores each square-and-card pair by placing it on hypoBoard, playing
            // out the rest of the game at random SIMMAX times, and adding up AIWin over those
            // playouts.
            bool test = false;
            bool test2 = false;
            int spot = 0;
			// The number of playouts grows with cardNPC. A cardNPC value not listed here leaves
			// SIMMAX at whatever it already held.
			switch (Globals.Global.cardNPC)
			{
				case Globals.Global.PRINCESS:
					SIMMAX = 400;
					break;
				case Globals.Global.RIK:
					SIMMAX = 500;
					break;
				case Globals.Global.TOX:
					SIMMAX = 600;
					break;
				case Globals.Global.LAWRENCE:
					SIMMAX = 700;
					break;
				case Globals.Global.SONYA:
					SIMMAX = 750;
					break;
				case Globals.Global.LUX:
					SIMMAX = 800;
					break;
				case Globals.Global.SYX:
					SIMMAX = 850;
					break;
				case Globals.Global.VAX:
					SIMMAX = 900;
					break;
				case Globals.Global.NIX:
					SIMMAX = 950;
					break;
			}
			
				

            // The cost is squares × unplaced cards × SIMMAX full playouts, all run inside this
            // single call. For example, 16 empty squares × 9 cards × 950 playouts comes to
            // 136,800.
            for (spot = 0; spot < 16; spot++)
            {
                // This branch treats any id of 0 or below as empty, while the other branches and
                // the playouts test for exactly 0.
                if (board[spot % 4][spot / 4].id <= 0)
                {
                    int total = 0;
                    for (int i = 0; i < fHand.Count; i++)
                    {
                        if (!fHand[i].isPlaced)
                        {
                            AIMOVE move = new AIMOVE();
                            move.cardNo = i;
                            move.spot = spot;
                            move.weight = 0;
                            int aiw = 0;
                            for (int j = 0; j < SIMMAX; j++)
                            {
								
                                // Every playout starts from a fresh copy of the real board. Each
                                // cell gets a new QuadCardData, so captures during the playout
                                // change only hypoBoard and never board.
                                for (int x = 0; x < 4; x++)
								{
									for (int y = 0; y < 4; y++)
									{
										hypoBoard[x][y].Set(0);
									}
								}
								

                                for (int x = 0; x < 4; x++)
                                {
                                    for (int y = 0; y < 4; y++)
                                    {
                                        QuadCardData cpyCard = new QuadCardData();
                                        cpyCard.Set(board[y][x].id);
                                        cpyCard.isOwned = board[y][x].isOwned;
                                        cpyCard.Claim = board[y][x].Claim;
                                        cpyCard.isPlaced = board[y][x].isPlaced;
                                        cpyCard.frozen = board[y][x].frozen;
                                        hypoBoard[y][x] = cpyCard;
                                    }
                                }
								
                                // The hand is copied for the same reason: isPlaced flips during a
                                // playout must not mark the real fHand cards as used.
                                List<QuadCardData> cpyHand = new List<QuadCardData>();
                                for (int k = 0; k < fHand.Count; k++)
                                {
                                    QuadCardData cpyCard = new QuadCardData();
                                    cpyCard.Set(fHand[k].id);
                                    cpyCard.Claim = fHand[k].Claim;
                                    cpyCard.HandSlot = fHand[k].HandSlot;
                                    cpyCard.isOwned = fHand[k].isOwned;
                                    cpyCard.isPlaced = fHand[k].isPlaced;
                                    cpyHand.Add(cpyCard);
                                }
                                
                                hypoBoard[spot % 4][spot / 4].Set(cpyHand[i].id);
                                hypoBoard[spot % 4][spot / 4].Claim = QuadCardData.OWNERTYPE.Opponent;
                                cpyHand[i].isPlaced = true;
                                hypoBoard[spot % 4][spot / 4].OriginalOwner = cpyHand[i].OriginalOwner;
                                hypoBoard[spot % 4][spot / 4].HandSlot = cpyHand[i].HandSlot;
                                // The immediate result of the candidate move only adds noise: a
                                // capture adds +1 with a 1-in-8 chance (0–7 equal to 1), and a
                                // loss subtracts 1 with a 1-in-2 chance.
                                int cap = HypoCPUCap(spot, cpyHand[i].id);
                                if (cap == 1 && Random.Range(0, 8) == 1)
                                {
                                    move.weight += 1;
                                }
                                else if (cap == -1 && Random.Range(0, 2) == 1)
                                {
                                    move.weight -= 1;
                                }
                                // The rest of the game alternates a random player card with a
                                // random foe card until CheckForSimEnd reports the end. The player
                                // moves first because the candidate has just been placed.
                                while (!CheckForSimEnd())
                                {
                                    test = false;
                                    // Squares are chosen the same way as in the random branch:
                                    // start at 0–14, then scan forward with wrap to the first
                                    // empty square.
                                    int simSlot2 = Random.Range(0, 15);
                                    while (!test)
                                    {
                                        if (hypoBoard[simSlot2 % 4][simSlot2 / 4].id == 0)
                                        {
                                            int rand1 = Random.Range(0, 9);
                                            // The simulated player card is any id from 1 to 38,
                                            // because the maximum is excluded. It is drawn at
                                            // random rather than from a hand.
                                            int rand2 = Random.Range(1, 39);
                                            hypoBoard[simSlot2 % 4][simSlot2 / 4].Set(rand2);
                                            hypoBoard[simSlot2 % 4][simSlot2 / 4].Claim = QuadCardData.OWNERTYPE.Player;
                                            hypoBoard[simSlot2 % 4][simSlot2 / 4].OriginalOwner = QuadCardData.OWNERTYPE.Player;
                                            HypoPlayerCap(simSlot2, rand2);
                                            test = true;
                                        }
                                        simSlot2++;
                                        if (simSlot2 > 15)
                                        {
                                            simSlot2 = 0;
                                        }
                                    }
                                    // The foe replies only if the player's simulated card did not
                                    // end the game.
                                    if (!CheckForSimEnd())
                                    {
                                        test = false;
                                        int winningCard = 0;
										// The foe's reply card starts at a random index from 0 to
										// 8 and scans forward, wrapping at cpyHand.Count, to the
										// first card still unplaced in the copy.
										int cardTest = Random.Range(0, 9);
                                        while (!test)
                                        {
                                            if (!cpyHand[cardTest].isPlaced)
                                            {
                                                winningCard = cardTest;
                                                test = true;
                                            }
                                            else
                                            {
                                                cardTest++;
                                                if (cardTest >= cpyHand.Count)
                                                {
                                                    cardTest = 0;
                                                }
                                            }
                                        }
                                        winningCard = cardTest;
                                        test = false;
										simSlot2 = Random.Range(0, 15);
                                        while (!test)
                                        {
                                            if (hypoBoard[simSlot2 % 4][simSlot2 / 4].id == 0)
                                            {
                                                hypoBoard[simSlot2 % 4][simSlot2 / 4].Set(cpyHand[winningCard].id);
                                                hypoBoard[simSlot2 % 4][simSlot2 / 4].Claim = QuadCardData.OWNERTYPE.Opponent;
                                                cpyHand[winningCard].isPlaced = true;
                                                hypoBoard[simSlot2 % 4][simSlot2 / 4].OriginalOwner = QuadCardData.OWNERTYPE.Opponent;
                                                hypoBoard[simSlot2 % 4][simSlot2 / 4].HandSlot = cpyHand[winningCard].HandSlot;
                                                // These writes are overwritten below by the chosen
                                                // move, so the simulation leaves no trace in
                                                // currRow/currCol.
                                                currRow = simSlot2 / 4;
                                                currCol = simSlot2 % 4;
                                                // Here only the captures HypoCPUCap applies to
                                                // hypoBoard matter. Its return value is ignored
                                                // inside playouts.
                                                HypoCPUCap(simSlot2, cpyHand[winningCard].id);
                                                test = true;
                                            }
                                            simSlot2++;
                                            if (simSlot2 > 15)
                                            {
                                                simSlot2 = 0;
                                            }
                                        }
                                    }
                                }
                                // Each finished playout adds AIWin(false) to aiw. The move's final
                                // weight is the noise from the first capture plus this sum over
                                // SIMMAX playouts.
                                aiw += AIWin(false);
                            }
                            move.weight += aiw;
                            moves.Add(move);
                        }
                    }
                }
            }
            if (moves.Count == 0)
            {
                Debug.Log("Empty move list!");
            }
			// The top-scoring pair is committed exactly as in the heuristic branch, and ties have
			// no fixed order.
			moves.Sort((p, q) => q.weight.CompareTo(p.weight));
			spot = moves[0].spot;
			currCard = moves[0].cardNo;
			board[spot % 4][spot / 4].Set(fHand[currCard].id);
			board[spot % 4][spot / 4].Claim = QuadCardData.OWNERTYPE.Opponent;
			fHand[currCard].isPlaced = true;
			board[spot % 4][spot / 4].OriginalOwner = fHand[currCard].OriginalOwner;
			board[spot % 4][spot / 4].HandSlot = fHand[currCard].HandSlot;
			currRow = spot / 4;
			currCol = spot % 4;
			// AIWin overwrote the scores while simulating; the real ones are recounted.
			RefactorScores();
        }
        else if (difficulty == 9)
        {
            // No card is placed and the method returns before the common tail, so the card back,
            // the move animation and FoeAttack are all left to whatever supplies the online
            // command.
            Debug.Log("Waiting for command!");
            quadState = CardGameState.foeWaiting;
            return;
        }
        // This common tail runs for every placing branch. It reveals the card placed from slot
        // currCard (for the random branch, a second time), animates it, resets the comparison
        // state to its starting values, and runs FoeAttack for the new square.
        fCardBacks[currCard].SetActive(false);
        MoveFoeCard();
        currTesting = 1;
        pauseForCompare = false;
        compare = CompareState.none;
        lossState = false;
        FoeAttack();
        if (Globals.Global.soundsOn)
        {
            audioSource.PlayOneShot(cardLay);
        }
        inputTime = 40;
    }

    /// <summary>
    /// This tells whether the square above square (square − 4) is boxed in on every other side. The
    /// candidate square itself counts as the filled side below it.
    /// </summary>
    public bool AboveEnclosed(int square, int c)
    {
        int x = square % 4;
        int y = square / 4;
        // Squares 0–3 have nothing above them, so they return false.
        if (square >= 4)
        {
            // Empty* returns false both for an occupied neighbour and for the board edge, so an
            // edge counts as closed. For example, for square 5 the neighbour is 1, whose top is
            // the edge and therefore closed.
            bool above = !EmptyAbove(square - 4, c);
            bool below = true;
            bool left = !EmptyLeft(square - 4, c);
            bool right = !EmptyRight(square - 4, c);
            return above && below && left && right;
        }
        return false;
    }

    /// <summary>
    /// This is the mirror of AboveEnclosed for square + 4. It applies only to squares 0–11, and the
    /// candidate counts as the filled side above.
    /// </summary>
    public bool BelowEnclosed(int square, int c)
    {
        int x = square % 4;
        int y = square / 4;
        if (square <= 11)
        {
            bool above = true;
            bool below = !EmptyBelow(square + 4, c);
            bool left = !EmptyLeft(square + 4, c);
            bool right = !EmptyRight(square + 4, c);
            return above && below && left && right;
        }
        return false;
    }

    /// <summary>
    /// This checks square − 1 and needs a column greater than 0. The candidate counts as the filled
    /// right side.
    /// </summary>
    public bool LeftEnclosed(int square, int c)
    {
        int x = square % 4;
        int y = square / 4;
        if (square % 4 > 0)
        {
            bool above = !EmptyAbove(square - 1, c);
            bool below = !EmptyBelow(square - 1, c);
            bool left = !EmptyLeft(square - 1, c);
            bool right = true;
            return above && below && left && right;
        }
        return false;
    }

    /// <summary>
    /// This checks square + 1 and needs a column less than 3. The candidate counts as the filled
    /// left side.
    /// </summary>
    public bool RightEnclosed(int square, int c)
    {
        int x = square % 4;
        int y = square / 4;
        if (square % 4 < 3)
        {
            bool above = !EmptyAbove(square + 1, c);
            bool below = !EmptyBelow(square + 1, c);
            bool left = true;
            bool right = !EmptyRight(square + 1, c);
            return above && below && left && right;
        }
        return false;
    }

    /// <summary>
    /// This returns true only when the square above exists and holds id 0. Row 0 returns false, the
    /// same result as an occupied square. c is not read, and the check uses the real board, not
    /// hypoBoard.
    /// </summary>
    public bool EmptyAbove(int square, int c)
    {
        int x = square % 4;
        int y = square / 4;
        if (y > 0)
        {
            if (board[x][y - 1].id == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// EmptyBelow, EmptyLeft and EmptyRight follow the same pattern for row + 1, column − 1 and
    /// column + 1. Each returns false at its board edge.
    /// </summary>
    public bool EmptyBelow(int square, int c)
    {
        int x = square % 4;
        int y = square / 4;
        if (y < 3)
        {
            if (board[x][y + 1].id == 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool EmptyLeft(int square, int c)
    {
        int x = square % 4;
        int y = square / 4;
        if (x > 0)
        {
            if (board[x - 1][y].id == 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool EmptyRight(int square, int c)
    {
        int x = square % 4;
        int y = square / 4;
        if (x < 3)
        {
            if (board[x + 1][y].id == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Resolves a foe card placed at square against the four neighbours on hypoBoard that the
    /// player holds. It returns 1 if the last decided side was a capture, −1 if the placed card was
    /// taken over, and 0 if nothing changed.
    /// </summary>
    public int HypoCPUCap(int square, int cardID)
    {
        int x = square % 4;
        int y = square / 4;
        int result = 0;
        // Card ids start at 1, while cardList is indexed from 0, so id 1 reads cardList[0].
        cardID -= 1;
        if (y > 0)
        {
            if (hypoBoard[x][y - 1].id != 0 && hypoBoard[x][y - 1].Claim == QuadCardData.OWNERTYPE.Player)
            {
                float topLeftLocal = Globals.Global.cardList[cardID].TopLeft;
                float topRightLocal = Globals.Global.cardList[cardID].TopRight;
                float bottomLeftFoe = hypoBoard[x][y - 1].BottomLeft;
                float bottomRightFoe = hypoBoard[x][y - 1].BottomRight;

                // When ElementalBonus holds, both attacking corners gain 1.5. For example, top
                // corners 4 and 3 become 5.5 and 4.5, which beat the bottom corners 5 and 4 of the
                // card above.
                if (ElementalBonus(Globals.Global.cardList[cardID], hypoBoard[x][y - 1]))
                {
                    topLeftLocal += 1.5f;
                    topRightLocal += 1.5f;
                }
                // The foe captures only if both facing corners are strictly greater and the
                // neighbour is not frozen. If instead both of the neighbour's corners are strictly
                // greater, the placed card itself becomes the player's. A tie or split corners
                // change nothing, and so does a frozen neighbour that does not win.
                if (topLeftLocal > bottomLeftFoe && topRightLocal > bottomRightFoe && !hypoBoard[x][y - 1].frozen)
                {
					hypoBoard[x][y - 1].Claim = QuadCardData.OWNERTYPE.Opponent;
					result = 1;
                }
				else if (bottomLeftFoe > topLeftLocal && bottomRightFoe > topRightLocal)
				{
					hypoBoard[x][y].Claim = QuadCardData.OWNERTYPE.Player;
					result = -1;
				}
            }
        }
        // Once the placed card has been taken (result −1), the remaining sides are skipped. A
        // capture above followed by a loss below still ends with −1, even though the capture above
        // stays on hypoBoard.
        if (y < 3 && result != -1)
        {
            if (hypoBoard[x][y + 1].id != 0 && hypoBoard[x][y + 1].Claim == QuadCardData.OWNERTYPE.Player)
            {
                float bottomLeftLocal = Globals.Global.cardList[cardID].BottomLeft;
                float bottomRightLocal = Globals.Global.cardList[cardID].BottomRight;
                float topLeftFoe = hypoBoard[x][y + 1].TopLeft;
                float topRightFoe = hypoBoard[x][y + 1].TopRight;

                if (ElementalBonus(Globals.Global.cardList[cardID], hypoBoard[x][y + 1]))
                {
                    bottomLeftLocal += 1.5f;
                    bottomRightLocal += 1.5f;
                }
                if (bottomLeftLocal > topLeftFoe && bottomRightLocal > topRightFoe && !hypoBoard[x][y + 1].frozen)
				{
					hypoBoard[x][y + 1].Claim = QuadCardData.OWNERTYPE.Opponent;
					result = 1;
				}
				else if (topLeftFoe > bottomLeftLocal && topRightFoe > bottomRightLocal)
				{
					hypoBoard[x][y].Claim = QuadCardData.OWNERTYPE.Player;
					result = -1;
				}
            }
        }
        // For the left neighbour, the placed card's left corners face the neighbour's right
        // corners.
        if (x > 0 && result != -1)
        {
            if (hypoBoard[x - 1][y].id != 0 && hypoBoard[x - 1][y].Claim == QuadCardData.OWNERTYPE.Player)
            {
                float topLeftLocal = Globals.Global.cardList[cardID].TopLeft;
                float bottomLeftLocal = Globals.Global.cardList[cardID].BottomLeft;
                float topRightFoe = hypoBoard[x - 1][y].TopRight;
                float bottomRightFoe = hypoBoard[x - 1][y].BottomRight;

                if (ElementalBonus(Globals.Global.cardList[cardID], hypoBoard[x - 1][y]))
                {
                    topLeftLocal += 1.5f;
                    bottomLeftLocal += 1.5f;
                }
                if (topLeftLocal > topRightFoe && bottomLeftLocal > bottomRightFoe && !hypoBoard[x - 1][y].frozen)
				{
					hypoBoard[x - 1][y].Claim = QuadCardData.OWNERTYPE.Opponent;
					result = 1;
				}
				else if (topRightFoe > topLeftLocal && bottomRightFoe > bottomLeftLocal)
				{
					hypoBoard[x][y].Claim = QuadCardData.OWNERTYPE.Player;
					result = -1;
				}
            }
        }
        // For the right neighbour, the placed card's right corners face the neighbour's left
        // corners.
        if (x < 3 && result != -1)
        {
            if (hypoBoard[x + 1][y].id != 0 && hypoBoard[x + 1][y].Claim == QuadCardData.OWNERTYPE.Player)
            {
                float topRightLocal = Globals.Global.cardList[cardID].TopRight;
                float bottomRightLocal = Globals.Global.cardList[cardID].BottomRight;
                float topLeftFoe = hypoBoard[x + 1][y].TopLeft;
                float bottomLeftFoe = hypoBoard[x + 1][y].BottomLeft;

                if (ElementalBonus(Globals.Global.cardList[cardID], hypoBoard[x + 1][y]))
                {
                    topRightLocal += 1.5f;
                    bottomRightLocal += 1.5f;
                }
                if (topRightLocal > topLeftFoe && bottomRightLocal > bottomLeftFoe && !hypoBoard[x + 1][y].frozen)
				{
					hypoBoard[x + 1][y].Claim = QuadCardData.OWNERTYPE.Opponent;
					result = 1;
				}
				else if (topLeftFoe > topRightLocal && bottomLeftFoe > bottomRightLocal)
				{
					hypoBoard[x][y].Claim = QuadCardData.OWNERTYPE.Player;
					result = -1;
				}
            }
        }
        // The result reflects only the last side that decided something. For example, a capture
        // above and another on the left both set 1, so the method returns 1.
        return result;
    }
}
