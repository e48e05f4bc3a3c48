/*
 * Decides, after a card is placed at the cell (currCol, currRow), whether any orthogonal neighbour
 * held by the other side beats it on the two facing edge values. CheckAllFour does this for the
 * card pHand[currCard] against Opponent-claimed cells, and FoeCheckAllFour does it for
 * fHand[currCard] against Player-claimed cells. Each method checks above, left, right and below in
 * that order and stops at the first neighbour whose facing values are both strictly higher. Before
 * each comparison it writes the shared fields offRow/offCol, defRow/defCol, offNum1/offNum2,
 * defNum1/defNum2 and placeTime, so callers can read which cells and corners were compared. It
 * records the winning direction (1 to 4) in currTesting.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class QuadGame : MonoBehaviour {

    /// <summary>
    /// Returns false right away when Globals.Global.sPrincess is set, and true while lossState is
    /// set. Otherwise it returns true only when a neighbour beat the placed card, and false when
    /// pauseForCompare is set or no neighbour wins.
    /// </summary>
    public bool CheckAllFour() {
        if (Globals.Global.sPrincess) {
            return false;
        }
        if (lossState) {
            return true;
        }
        // counter is local and goes up by one after each block, so every counter == n test passes
        // in turn. Its only job is to number the direction: 1 above, 2 left, 3 right, 4 below.
        int counter = 1;
        // While a comparison is paused, no neighbour is examined and the method falls through to
        // return false.
        if (pauseForCompare == false) {
            // currRow > 0 keeps board[currCol][currRow - 1] in range. The board is indexed column
            // first, and the other bounds checks (currCol < 3, currRow < 3) imply indices 0 to 3.
            if (counter == 1 && currRow > 0 && lossState == false) {
                // A neighbour counts only if its cell holds a card (id != 0) and that card is
                // claimed by the Opponent. Empty cells and the player's own cards are skipped.
                if (board[currCol][currRow-1].id != 0 && board[currCol][currRow-1].Claim == QuadCardData.OWNERTYPE.Opponent) {
                    // The placed card's top edge faces the card above, so its TopLeft and TopRight
                    // values meet that card's BottomLeft and BottomRight.
                    float offTest1 = pHand[currCard].TopLeft;
                    float offTest2 = pHand[currCard].TopRight;
                    float defTest1 = board[currCol][currRow - 1].BottomLeft;
                    float defTest2 = board[currCol][currRow - 1].BottomRight;
                    // These fields are written before the outcome is known. If this neighbour does
                    // not win, a later block overwrites them, or they keep this neighbour's values
                    // when no block returns.
                    offRow = currRow;
                    offCol = currCol;
                    defRow = currRow - 1;
                    defCol = currCol;
                    // Corner numbers follow 1 TopLeft, 2 TopRight, 3 BottomLeft, 4 BottomRight,
                    // which matches the properties read in each block.
                    offNum1 = 1;
                    offNum2 = 2;
                    defNum1 = 3;
                    defNum2 = 4;
                    placeTime = 0f;
                    // The elemental bonus raises both attacking values by 1.5. For example, 5 and
                    // 6 become 6.5 and 7.5.
                    if (ElementalBonus(pHand[currCard], board[currCol][currRow - 1])) {
                        offTest1 += 1.5f;
                        offTest2 += 1.5f;
                    }
                    // lawBonus is added on top of any elemental bonus while the sLaw flag is set.
                    if (Globals.Global.sLaw) {
                        offTest1 += lawBonus;
                        offTest2 += lawBonus;
                    }
                    // With sSyx set and a Nox-element neighbour, both attacking values become 100
                    // and replace any bonuses added above. The neighbour can then win only with
                    // both facing values above 100.
                    if (Globals.Global.sSyx && board[currCol][currRow - 1].Element == QuadCardData.CARDELEMTYPE.Nox) {
                        offTest1 = 100;
                        offTest2 = 100;
                    }
                    // Both defending values must be strictly greater. Ties go to the placed card.
                    // For example, attack 5/6 against defence 7/6 gives 6 > 6 false, so the check
                    // moves on to the next direction.
                    if (defTest1 > offTest1 && defTest2 > offTest2) {
                        currTesting = counter;
                        return true;
                    }
                }
            }
            counter++;
            // Left neighbour: the placed card's TopLeft and BottomLeft face the neighbour's
            // TopRight and BottomRight, which gives offNum 1/3 and defNum 2/4.
            if (counter == 2 && currCol > 0 && lossState == false) {
                if (board[currCol - 1][currRow].id != 0 && board[currCol - 1][currRow].Claim == QuadCardData.OWNERTYPE.Opponent) {
                    float offTest1 = pHand[currCard].TopLeft;
                    float offTest2 = pHand[currCard].BottomLeft;
                    float defTest1 = board[currCol - 1][currRow].TopRight;
                    float defTest2 = board[currCol - 1][currRow].BottomRight;
                    offRow = currRow;
                    offCol = currCol;
                    defRow = currRow;
                    defCol = currCol - 1;
                    offNum1 = 1;
                    offNum2 = 3;
                    defNum1 = 2;
                    defNum2 = 4;
                    placeTime = 0f;
                    if (ElementalBonus(pHand[currCard], board[currCol - 1][currRow])) {
                        offTest1 += 1.5f;
                        offTest2 += 1.5f;
                    }
                    if (Globals.Global.sLaw) {
                        offTest1 += lawBonus;
                        offTest2 += lawBonus;
                    }
                    if (Globals.Global.sSyx && board[currCol - 1][currRow].Element == QuadCardData.CARDELEMTYPE.Nox) {
                        offTest1 = 100;
                        offTest2 = 100;
                    }
                    if (defTest1 > offTest1 && defTest2 > offTest2) {
                        currTesting = counter;
                        return true;
                    }
                }
            }
            counter++;
            // Right neighbour: the placed card's TopRight and BottomRight face the neighbour's
            // TopLeft and BottomLeft, which gives offNum 2/4 and defNum 1/3. currCol < 3 keeps
            // currCol + 1 within the board.
            if (counter == 3 && currCol < 3 && lossState == false) {
                if (board[currCol + 1][currRow].id != 0 && board[currCol + 1][currRow].Claim == QuadCardData.OWNERTYPE.Opponent) {
                    float offTest1 = pHand[currCard].TopRight;
                    float offTest2 = pHand[currCard].BottomRight;
                    float defTest1 = board[currCol + 1][currRow].TopLeft;
                    float defTest2 = board[currCol + 1][currRow].BottomLeft;
                    offRow = currRow;
                    offCol = currCol;
                    defRow = currRow;
                    defCol = currCol + 1;
                    offNum1 = 2;
                    offNum2 = 4;
                    defNum1 = 1;
                    defNum2 = 3;
                    placeTime = 0f;
                    if (ElementalBonus(pHand[currCard], board[currCol + 1][currRow])) {
                        offTest1 += 1.5f;
                        offTest2 += 1.5f;
                    }
                    if (Globals.Global.sLaw) {
                        offTest1 += lawBonus;
                        offTest2 += lawBonus;
                    }
                    if (Globals.Global.sSyx && board[currCol + 1][currRow].Element == QuadCardData.CARDELEMTYPE.Nox) {
                        offTest1 = 100;
                        offTest2 = 100;
                    }
                    if (defTest1 > offTest1 && defTest2 > offTest2) {
                        currTesting = counter;
                        return true;
                    }
                }
            }
            counter++;
            // Below neighbour: the placed card's BottomLeft and BottomRight face the neighbour's
            // TopLeft and TopRight, which gives offNum 3/4 and defNum 1/2.
            if (counter == 4 && currRow < 3 && lossState == false) {
                if (board[currCol][currRow + 1].id != 0 && board[currCol][currRow + 1].Claim == QuadCardData.OWNERTYPE.Opponent) {
                    float offTest1 = pHand[currCard].BottomLeft;
                    float offTest2 = pHand[currCard].BottomRight;
                    float defTest1 = board[currCol][currRow + 1].TopLeft;
                    float defTest2 = board[currCol][currRow + 1].TopRight;
                    offRow = currRow;
                    offCol = currCol;
                    defRow = currRow + 1;
                    defCol = currCol;
                    offNum1 = 3;
                    offNum2 = 4;
                    defNum1 = 1;
                    defNum2 = 2;
                    placeTime = 0f;
                    if (ElementalBonus(pHand[currCard], board[currCol][currRow + 1])) {
                        offTest1 += 1.5f;
                        offTest2 += 1.5f;
                    }
                    if (Globals.Global.sLaw) {
                        offTest1 += lawBonus;
                        offTest2 += lawBonus;
                    }
                    if (Globals.Global.sSyx && board[currCol][currRow + 1].Element == QuadCardData.CARDELEMTYPE.Nox) {
                        offTest1 = 100;
                        offTest2 = 100;
                    }
                    if (defTest1 > offTest1 && defTest2 > offTest2) {
                        currTesting = counter;
                        return true;
                    }
                }
            }
            counter++;
        }
        // Reached when comparisons are paused or no neighbour beats the card. In both cases
        // currTesting is left unchanged.
        return false;
    }
    

    /// <summary>
    /// Mirror of CheckAllFour for the foe's card fHand[currCard], tested against Player-claimed
    /// neighbours. It has no sPrincess early exit, so it runs whatever that flag holds.
    /// </summary>
    public bool FoeCheckAllFour() {
        // As in CheckAllFour, a loss state already in force is reported as true before any
        // neighbour is read.
        if (lossState) {
            return true;
        }
        int counter = 1;
        if (pauseForCompare == false) {
            if (counter == 1 && currRow > 0 && lossState == false) {
                // Only cards claimed by the Player can beat the foe's card, the reverse of the
                // Opponent test in CheckAllFour.
                if (board[currCol][currRow - 1].id != 0 && board[currCol][currRow - 1].Claim == QuadCardData.OWNERTYPE.Player) {
                    float offTest1 = fHand[currCard].TopLeft;
                    float offTest2 = fHand[currCard].TopRight;
                    float defTest1 = board[currCol][currRow - 1].BottomLeft;
                    float defTest2 = board[currCol][currRow - 1].BottomRight;
                    offRow = currRow;
                    offCol = currCol;
                    defRow = currRow - 1;
                    defCol = currCol;
                    offNum1 = 1;
                    offNum2 = 2;
                    defNum1 = 3;
                    defNum2 = 4;
                    placeTime = 0f;
                    // The bonus is computed with the foe's card as the attacker and the neighbour
                    // as the defender, the same argument order CheckAllFour uses.
                    if (ElementalBonus(fHand[currCard], board[currCol][currRow - 1])) {
                        offTest1 += 1.5f;
                        offTest2 += 1.5f;
                    }
                // The same lawBonus applies to the foe's attacking values, so under sLaw both
                // sides get the same increase.
                if (Globals.Global.sLaw) {
                    offTest1 += lawBonus;
                    offTest2 += lawBonus;
                }
                // The sSyx rule depends only on the defending neighbour being Nox, not on which
                // side placed the card.
                if (Globals.Global.sSyx && board[currCol][currRow - 1].Element == QuadCardData.CARDELEMTYPE.Nox) {
                    offTest1 = 100;
                    offTest2 = 100;
                }
                // Stopping here at the first winning direction means later neighbours are never
                // examined in this call.
                if (defTest1 > offTest1 && defTest2 > offTest2) {
                        currTesting = counter;
                        return true;
                    }
                }
            }
            counter++;
            if (counter == 2 && currCol > 0 && lossState == false) {
                if (board[currCol - 1][currRow].id != 0 && board[currCol - 1][currRow].Claim == QuadCardData.OWNERTYPE.Player) {
                    float offTest1 = fHand[currCard].TopLeft;
                    float offTest2 = fHand[currCard].BottomLeft;
                    float defTest1 = board[currCol - 1][currRow].TopRight;
                    float defTest2 = board[currCol - 1][currRow].BottomRight;
                    offRow = currRow;
                    offCol = currCol;
                    defRow = currRow;
                    defCol = currCol - 1;
                    offNum1 = 1;
                    offNum2 = 3;
                    defNum1 = 2;
                    defNum2 = 4;
                    placeTime = 0f;
                    if (ElementalBonus(fHand[currCard], board[currCol - 1][currRow])) {
                        offTest1 += 1.5f;
                        offTest2 += 1.5f;
                    }
                if (Globals.Global.sLaw) {
                    offTest1 += lawBonus;
                    offTest2 += lawBonus;
                }
                if (Globals.Global.sSyx && board[currCol - 1][currRow].Element == QuadCardData.CARDELEMTYPE.Nox) {
                    offTest1 = 100;
                    offTest2 = 100;
                }
                if (defTest1 > offTest1 && defTest2 > offTest2) {
                        currTesting = counter;
                        return true;
                    }
                }
            }
            counter++;
            // currCol < 3 keeps the right-hand neighbour index currCol + 1 within the board.
            if (counter == 3 && currCol < 3 && lossState == false) {
                if (board[currCol + 1][currRow].id != 0 && board[currCol + 1][currRow].Claim == QuadCardData.OWNERTYPE.Player) {
                    float offTest1 = fHand[currCard].TopRight;
                    float offTest2 = fHand[currCard].BottomRight;
                    float defTest1 = board[currCol + 1][currRow].TopLeft;
                    float defTest2 = board[currCol + 1][currRow].BottomLeft;
                    offRow = currRow;
                    offCol = currCol;
                    defRow = currRow;
                    defCol = currCol + 1;
                    offNum1 = 2;
                    offNum2 = 4;
                    defNum1 = 1;
                    defNum2 = 3;
                    placeTime = 0f;
                    if (ElementalBonus(fHand[currCard], board[currCol + 1][currRow])) {
                        offTest1 += 1.5f;
                        offTest2 += 1.5f;
                    }
                if (Globals.Global.sLaw) {
                    offTest1 += lawBonus;
                    offTest2 += lawBonus;
                }
                if (Globals.Global.sSyx && board[currCol + 1][currRow].Element == QuadCardData.CARDELEMTYPE.Nox) {
                    offTest1 = 100;
                    offTest2 = 100;
                }
                if (defTest1 > offTest1 && defTest2 > offTest2) {
                        currTesting = counter;
                        return true;
                    }
                }
            }
            counter++;
            // currRow < 3 keeps the lower neighbour index currRow + 1 within the board.
            if (counter == 4 && currRow < 3 && lossState == false) {
                if (board[currCol][currRow + 1].id != 0 && board[currCol][currRow + 1].Claim == QuadCardData.OWNERTYPE.Player) {
                    float offTest1 = fHand[currCard].BottomLeft;
                    float offTest2 = fHand[currCard].BottomRight;
                    float defTest1 = board[currCol][currRow + 1].TopLeft;
                    float defTest2 = board[currCol][currRow + 1].TopRight;
                    offRow = currRow;
                    offCol = currCol;
                    defRow = currRow + 1;
                    defCol = currCol;
                    offNum1 = 3;
                    offNum2 = 4;
                    defNum1 = 1;
                    defNum2 = 2;
                    placeTime = 0f;
                    if (ElementalBonus(fHand[currCard], board[currCol][currRow + 1])) {
                        offTest1 += 1.5f;
                        offTest2 += 1.5f;
                    }
                if (Globals.Global.sLaw) {
                    offTest1 += lawBonus;
                    offTest2 += lawBonus;
                }
                if (Globals.Global.sSyx && board[currCol][currRow + 1].Element == QuadCardData.CARDELEMTYPE.Nox) {
                    offTest1 = 100;
                    offTest2 = 100;
                }
                if (defTest1 > offTest1 && defTest2 > offTest2) {
                        currTesting = counter;
                        return true;
                    }
                }
            }
            counter++;
        }
        // The shared position and corner fields may still hold the last examined neighbour's
        // values even though false is returned.
        return false;
    }
}
