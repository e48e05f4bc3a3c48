/*
 * Resolves the opposing side's placed card, fHand[currCard], on a 4×4 board indexed
 * board[column][row] by comparing its corner values with occupied, player-claimed neighbours one
 * direction at a time. FoeAttack is a step function driven by shared fields: currTesting selects
 * the direction (1 row above, 2 column left, 3 column right, 4 row below), while pauseForCompare
 * and lossState gate every block. A direction with nothing to compare advances currTesting within
 * the same call. A comparison that reaches a result sets pauseForCompare and compare =
 * CompareState.enlarging, which stops further checks in that call. ElementalBonus supplies the
 * +1.5 attack bonus used by every comparison, and CheckForEnd and CheckForSimEnd report when the
 * real or the hypothetical board is full.
 */
using UnityEngine;
using UnityEngine.UI;
using Globals;

public partial class QuadGame : MonoBehaviour 
{
    /// <summary>
    /// Runs in one of two modes chosen by FoeCheckAllFour. When it returns false, a first group of
    /// four blocks tests only whether the placed card loses, and a second group of four decides
    /// between capture (cardFlip 1) and a plain compare (cardFlip 0). When it returns true, a
    /// single group applies the sLaw and sSyx modifiers and tests only for a loss. Each comparison
    /// writes offRow/offCol/defRow/defCol, the corner numbers offNum/defNum and the per-corner
    /// results offColor/defColor. This method only writes those fields and never reads them back.
    /// </summary>
    public void FoeAttack()
    {
        // Every call clears net.isUpdated and raises onlineAttacking in online play before any
        // comparison. This includes a call that ends up only advancing currTesting past empty
        // directions.
        if (Globals.Global.playingOnline)
        {
            Globals.Global.net.isUpdated = false;
            Globals.Global.onlineAttacking = true;
        }

        // In the first group, a direction whose neighbour does not beat the placed card leaves
        // both currTesting and pauseForCompare unchanged. The later first-group blocks therefore
        // skip, and the second-group block with the same currTesting value re-runs that direction
        // to settle capture or plain compare.
        if (!FoeCheckAllFour())
        {
            // Direction 1 compares with the neighbour at row currRow-1 in the same column. If any
            // guard fails (top row, loss already recorded, empty cell, or a cell not claimed by
            // Player), currTesting is incremented so the direction-2 block below runs in this same
            // call.
            if (!pauseForCompare && currTesting == 1)
            {
                // currRow > 0 keeps row-1 in bounds. While lossState is true and no pause is set,
                // every direction fails this kind of guard and increments. One call then carries
                // currTesting from its current value up to 5, past every block.
                if (currRow > 0 && lossState == false)
                {
                    // A cell whose id is 0 counts as empty and is never compared.
                    if (board[currCol][currRow - 1].id != 0)
                    {
                        if (board[currCol][currRow - 1].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // The placed card's top corners meet the neighbour's bottom corners:
                            // TopLeft against BottomLeft and TopRight against BottomRight. The
                            // values are copied into floats so the 1.5 bonus can be added without
                            // changing the cards.
                            float offTotal = fHand[currCard].TopLeft;
                            float offTotal2 = fHand[currCard].TopRight;
                            float defTotal = board[currCol][currRow - 1].BottomLeft;
                            float defTotal2 = board[currCol][currRow - 1].BottomRight;

                            // The attacking cell is always the placed card's own cell, and the
                            // defending cell is the neighbour being tested. Both are stored so
                            // that other code can locate the two cards of this comparison.
                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow - 1;
                            defCol = currCol;

                            // Corner numbering, as the paired reads above show, is 1 TopLeft, 2
                            // TopRight, 3 BottomLeft and 4 BottomRight. Here the attacker's
                            // corners 1 and 2 face the defender's corners 3 and 4.
                            offNum1 = 1;
                            offNum2 = 2;
                            defNum1 = 3;
                            defNum2 = 4;

                            // placeTime is reset to 0 at the start of every comparison that passes
                            // the guards, whatever its outcome.
                            placeTime = 0;

                            // An elemental match raises both attacking values by 1.5 and marks
                            // both attacking corners through AddElemCounter. For example, a
                            // TopLeft of 3 against a BottomLeft of 4 becomes 4.5, which turns a
                            // lost pair into a won one. The defender never receives a bonus in
                            // this method.
                            if (ElementalBonus(fHand[currCard], board[currCol][currRow - 1]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }

                            // Each corner pair scores +1 for the higher side, -1 for the lower
                            // side and 0 on a tie, mirrored between attacker and defender. As a
                            // result, offColor1 always equals -defColor1 after this block.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }

                            // The second corner pair is scored independently of the first, so one
                            // pair can win while the other loses or ties.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // The placed card loses only when the defender is strictly higher on
                            // both pairs, so a tie on either pair prevents a loss. For example,
                            // attack 2 and 5 against defence 3 and 4 wins the second pair, so no
                            // loss occurs. Nothing is paused in that case and the second group
                            // handles the direction.
                            if (defTotal > offTotal && defTotal2 > offTotal2)
                            {
                                // On a loss the placed card switches to Player in both its board
                                // cell and its fHand entry. cardFlip -2 marks the loss, and the
                                // pause stops every remaining block in this call.
                                lossState = true;
                                lostPlace = true;
                                cardFlip = -2;
                                fHand[currCard].Claim = QuadCardData.OWNERTYPE.Player;
                                board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Player;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }

                        }
                        else
                        {
                            // A neighbour that is occupied but not claimed by Player is not
                            // compared, so this direction is skipped.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour (id 0) is skipped and the next direction is tried in
                        // this same call.
                        currTesting++;
                    }
                }
                else
                {
                    // Reached on the top row or after a loss, so the next direction is tried
                    // immediately.
                    currTesting++;
                }

            }
            // Direction 2 compares with the neighbour in column currCol-1 on the same row. It runs
            // in the same call as direction 1 whenever that direction incremented currTesting from
            // 1 to 2.
            if (!pauseForCompare && currTesting == 2)
            {
                // currCol > 0 keeps column currCol-1 inside the board's column range of 0 to 3.
                if (currCol > 0 && lossState == false)
                {
                    if (board[currCol - 1][currRow].id != 0)
                    {
                        if (board[currCol - 1][currRow].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // The placed card's left corners (TopLeft, BottomLeft) meet the
                            // neighbour's right corners (TopRight, BottomRight).
                            float offTotal = fHand[currCard].TopLeft;
                            float offTotal2 = fHand[currCard].BottomLeft;
                            float defTotal = board[currCol - 1][currRow].TopRight;
                            float defTotal2 = board[currCol - 1][currRow].BottomRight;

                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow;
                            defCol = currCol - 1;

                            // The attacker's corners 1 and 3 face the defender's corners 2 and 4.
                            offNum1 = 1;
                            offNum2 = 3;
                            defNum1 = 2;
                            defNum2 = 4;

                            placeTime = 0;

                            // The bonus applies to both attacking values even if only one pair was
                            // close. For example, attack 4 and 2 against defence 5 and 3 becomes
                            // 5.5 and 3.5, which wins both pairs.
                            if (ElementalBonus(fHand[currCard], board[currCol - 1][currRow]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }

                            // The first pair here is TopLeft against the neighbour's TopRight,
                            // scored +1, -1 or 0 as in direction 1.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }


                            // The second pair is BottomLeft against the neighbour's BottomRight.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // A loss requires the defender to be strictly higher on both pairs.
                            // For example, attack 3 and 3 against defence 4 and 3 ties the second
                            // pair, so the placed card keeps its side here.
                            if (defTotal > offTotal && defTotal2 > offTotal2)
                            {
                                lossState = true;
                                lostPlace = true;
                                cardFlip = -2;
                                fHand[currCard].Claim = QuadCardData.OWNERTYPE.Player;
                                board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Player;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }
                        }
                        else
                        {
                            // A neighbour not claimed by Player is skipped and direction 3 is
                            // tried next.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour on the left is skipped.
                        currTesting++;
                    }
                }
                else
                {
                    // Reached in column 0 or after a loss.
                    currTesting++;
                }
            }
            // Direction 3 compares with the neighbour in column currCol+1 on the same row.
            if (!pauseForCompare && currTesting == 3)
            {
                // currCol < 3 keeps column currCol+1 within the four columns.
                if (currCol < 3 && lossState == false)
                {
                    if (board[currCol + 1][currRow].id != 0)
                    {
                        if (board[currCol + 1][currRow].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // The placed card's right corners (TopRight, BottomRight) meet the
                            // neighbour's left corners (TopLeft, BottomLeft).
                            float offTotal = fHand[currCard].TopRight;
                            float offTotal2 = fHand[currCard].BottomRight;
                            float defTotal = board[currCol + 1][currRow].TopLeft;
                            float defTotal2 = board[currCol + 1][currRow].BottomLeft;

                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow;
                            defCol = currCol + 1;

                            // The attacker's corners 2 and 4 face the defender's corners 1 and 3.
                            offNum1 = 2;
                            offNum2 = 4;
                            defNum1 = 1;
                            defNum2 = 3;

                            placeTime = 0;

                            // ElementalBonus is called with the placed card as attacker and the
                            // right-hand neighbour as defender. Because every listed pairing works
                            // both ways, swapping the roles would give the same answer.
                            if (ElementalBonus(fHand[currCard], board[currCol + 1][currRow]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }

                            // The first pair is TopRight against the neighbour's TopLeft.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }


                            // The second pair is BottomRight against the neighbour's BottomLeft.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // The loss test is the same as in the other directions. For example,
                            // attack 1 and 2 against defence 4 and 5 loses both pairs, which
                            // switches the placed card to Player and pauses with cardFlip -2.
                            if (defTotal > offTotal && defTotal2 > offTotal2)
                            {
                                lossState = true;
                                lostPlace = true;
                                cardFlip = -2;
                                fHand[currCard].Claim = QuadCardData.OWNERTYPE.Player;
                                board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Player;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }
                        }
                        else
                        {
                            // A neighbour on the right that is not claimed by Player is skipped.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour on the right is skipped.
                        currTesting++;
                    }
                }
                else
                {
                    // Reached in column 3 or after a loss.
                    currTesting++;
                }
            }
            // Direction 4 compares with the neighbour at row currRow+1 in the same column. It is
            // the last direction this group tries.
            if (!pauseForCompare && currTesting == 4)
            {
                // currRow < 3 keeps row currRow+1 inside the board.
                if (currRow < 3 && lossState == false)
                {
                    if (board[currCol][currRow + 1].id != 0)
                    {
                        if (board[currCol][currRow + 1].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // The placed card's bottom corners meet the neighbour's top corners:
                            // BottomLeft against TopLeft and BottomRight against TopRight.
                            float offTotal = fHand[currCard].BottomLeft;
                            float offTotal2 = fHand[currCard].BottomRight;
                            float defTotal = board[currCol][currRow + 1].TopLeft;
                            float defTotal2 = board[currCol][currRow + 1].TopRight;

                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow + 1;
                            defCol = currCol;

                            // The attacker's corners 3 and 4 face the defender's corners 1 and 2.
                            offNum1 = 3;
                            offNum2 = 4;
                            defNum1 = 1;
                            defNum2 = 2;

                            placeTime = 0;

                            // The elemental check here uses the neighbour below as defender.
                            if (ElementalBonus(fHand[currCard], board[currCol][currRow + 1]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }

                            // The first pair is BottomLeft against the neighbour's TopLeft.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }

                            // The second pair is BottomRight against the neighbour's TopRight.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // If this is not a loss, currTesting stays at 4 with no pause, so the
                            // second group's direction-4 block runs next in this call.
                            if (defTotal > offTotal && defTotal2 > offTotal2)
                            {
                                lossState = true;
                                lostPlace = true;
                                cardFlip = -2;
                                fHand[currCard].Claim = QuadCardData.OWNERTYPE.Player;
                                board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Player;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }
                        }
                        else
                        {
                            // A neighbour below that is not claimed by Player is skipped, which
                            // advances currTesting to 5.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour below is skipped.
                        currTesting++;
                    }
                }
                else
                {
                    // Reached on the bottom row or after a loss. In either case currTesting
                    // becomes 5 and the second group finds nothing to do.
                    currTesting++;
                }
            }
            // The second group starts here. Direction 1 is reached only when the first group left
            // currTesting at 1 without a pause. The totals are rebuilt from the cards rather than
            // carried over from the first group, so the same bonus and corner scores result.
            if (!pauseForCompare && currTesting == 1)
            {
                // The guards repeat the first group's checks. If they fail here, the first group
                // would already have advanced past this direction.
                if (currRow > 0 && lossState == false)
                {
                    if (board[currCol][currRow - 1].id != 0)
                    {
                        if (board[currCol][currRow - 1].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // The same corner pairing as the first group's direction 1: top
                            // corners against the neighbour's bottom corners.
                            float offTotal = fHand[currCard].TopLeft;
                            float offTotal2 = fHand[currCard].TopRight;
                            float defTotal = board[currCol][currRow - 1].BottomLeft;
                            float defTotal2 = board[currCol][currRow - 1].BottomRight;

                            // The compared cells are recorded again for this pass.
                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow - 1;
                            defCol = currCol;

                            // The corner numbers are the same as in the first group for this
                            // direction.
                            offNum1 = 1;
                            offNum2 = 2;
                            defNum1 = 3;
                            defNum2 = 4;

                            // placeTime is reset again for this pass.
                            placeTime = 0;

                            // The bonus is applied again for the same pair, raising both attacking
                            // values by 1.5.
                            if (ElementalBonus(fHand[currCard], board[currCol][currRow - 1]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }

                            // The corner scores are recomputed with the same rule: +1 higher, -1
                            // lower, 0 tie.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }

                            // The second pair is scored the same way.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // A capture needs both attacking values strictly greater and a
                            // neighbour that is not frozen. For example, attack 6 and 5 against
                            // defence 4 and 4 captures. Attack 6 and 4 against 4 and 4 ties a pair
                            // and falls to the plain compare below.
                            if (offTotal > defTotal && offTotal2 > defTotal2 && !board[currCol][currRow - 1].frozen)
                            {
                                // HandSlot indexes the hand of the card's original owner. A card
                                // first owned by Player updates pHand, while one first owned by
                                // Opponent updates fHand, keeping that hand entry in step with the
                                // board cell now claimed by Opponent.
                                if (board[currCol][currRow - 1].OriginalOwner == QuadCardData.OWNERTYPE.Player)
                                {
                                    int handSlot = board[currCol][currRow - 1].HandSlot;
                                    board[currCol][currRow - 1].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    pHand[handSlot].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    cardFlip = 1;
                                    pauseForCompare = true;
                                    compare = CompareState.enlarging;
                                }
                                else if (board[currCol][currRow - 1].OriginalOwner == QuadCardData.OWNERTYPE.Opponent)
                                {
                                    int handSlot = board[currCol][currRow - 1].HandSlot;
                                    board[currCol][currRow - 1].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    fHand[handSlot].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    cardFlip = 1;
                                    pauseForCompare = true;
                                    compare = CompareState.enlarging;
                                }
                            }
                            else
                            {
                                // Any comparison that does not capture still pauses with cardFlip
                                // 0 so the compare is shown. This includes a frozen neighbour that
                                // would otherwise be taken. This method does not advance
                                // currTesting after a pause.
                                cardFlip = 0;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }
                        }
                        else
                        {
                            // A neighbour not claimed by Player is skipped and the next direction
                            // is tried.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour above is skipped in this pass as well.
                        currTesting++;
                    }
                }
                else
                {
                    // Reached on the top row or after a loss.
                    currTesting++;
                }
            }
            // The second-group block for direction 2, comparing with the left neighbour in column
            // currCol-1.
            if (!pauseForCompare && currTesting == 2)
            {
                // currCol > 0 guards the left edge.
                if (currCol > 0 && lossState == false)
                {
                    if (board[currCol - 1][currRow].id != 0)
                    {
                        if (board[currCol - 1][currRow].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // Left corners are compared against the neighbour's right corners, as
                            // in the first group.
                            float offTotal = fHand[currCard].TopLeft;
                            float offTotal2 = fHand[currCard].BottomLeft;
                            float defTotal = board[currCol - 1][currRow].TopRight;
                            float defTotal2 = board[currCol - 1][currRow].BottomRight;

                            // The cells and corner numbers (1 and 3 against 2 and 4) are recorded
                            // for this pass.
                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow;
                            defCol = currCol - 1;

                            offNum1 = 1;
                            offNum2 = 3;
                            defNum1 = 2;
                            defNum2 = 4;

                            placeTime = 0;

                            // The elemental bonus is reapplied for the left neighbour.
                            if (ElementalBonus(fHand[currCard], board[currCol - 1][currRow]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }

                            // The first pair is scored: TopLeft against the neighbour's TopRight.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }

                            // The second pair is scored: BottomLeft against the neighbour's
                            // BottomRight.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // For example, attack 5 and 5 against defence 2 and 4 on an unfrozen
                            // card captures it. The same values against a frozen card only produce
                            // a plain compare with cardFlip 0.
                            if (offTotal > defTotal && offTotal2 > defTotal2 && !board[currCol - 1][currRow].frozen)
                            {
                                // The left neighbour is returned to its original owner's hand slot
                                // and marked as claimed by Opponent.
                                if (board[currCol - 1][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Player)
                                {
                                    int handSlot = board[currCol - 1][currRow].HandSlot;
                                    board[currCol - 1][currRow].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    pHand[handSlot].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    cardFlip = 1;
                                    pauseForCompare = true;
                                    compare = CompareState.enlarging;
                                }
                                else if (board[currCol - 1][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Opponent)
                                {
                                    int handSlot = board[currCol - 1][currRow].HandSlot;
                                    board[currCol - 1][currRow].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    fHand[handSlot].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    cardFlip = 1;
                                    pauseForCompare = true;
                                    compare = CompareState.enlarging;
                                }
                            }
                            else
                            {
                                // No capture here, so the call pauses for the compare without
                                // changing any claim.
                                cardFlip = 0;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }
                        }
                        else
                        {
                            // A neighbour not claimed by Player is skipped.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour is skipped.
                        currTesting++;
                    }
                }
                else
                {
                    // Reached in column 0 or after a loss.
                    currTesting++;
                }
            }
            // The second-group block for direction 3, comparing with the right neighbour in column
            // currCol+1.
            if (!pauseForCompare && currTesting == 3)
            {
                // currCol < 3 guards the right edge.
                if (currCol < 3 && lossState == false)
                {
                    if (board[currCol + 1][currRow].id != 0)
                    {
                        if (board[currCol + 1][currRow].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // Right corners are compared against the neighbour's left corners.
                            float offTotal = fHand[currCard].TopRight;
                            float offTotal2 = fHand[currCard].BottomRight;
                            float defTotal = board[currCol + 1][currRow].TopLeft;
                            float defTotal2 = board[currCol + 1][currRow].BottomLeft;

                            // The attacker's corners 2 and 4 face the defender's corners 1 and 3.
                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow;
                            defCol = currCol + 1;

                            offNum1 = 2;
                            offNum2 = 4;
                            defNum1 = 1;
                            defNum2 = 3;

                            placeTime = 0;

                            // The elemental bonus is reapplied for the right neighbour.
                            if (ElementalBonus(fHand[currCard], board[currCol + 1][currRow]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }

                            // The first pair is scored: TopRight against the neighbour's TopLeft.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }

                            // The second pair is scored: BottomRight against the neighbour's
                            // BottomLeft.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // A capture of the right neighbour uses the same strict both-pairs
                            // rule. For example, with the elemental bonus, attack 3 and 4 becomes
                            // 4.5 and 5.5 and beats defence 4 and 5.
                            if (offTotal > defTotal && offTotal2 > defTotal2 && !board[currCol + 1][currRow].frozen)
                            {
                                // The Player-origin case updates pHand at the neighbour's
                                // HandSlot.
                                if (board[currCol + 1][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Player)
                                {
                                    int handSlot = board[currCol + 1][currRow].HandSlot;
                                    board[currCol + 1][currRow].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    pHand[handSlot].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    cardFlip = 1;
                                    pauseForCompare = true;
                                    compare = CompareState.enlarging;
                                }
                                else if (board[currCol + 1][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Opponent)
                                {
                                    int handSlot = board[currCol + 1][currRow].HandSlot;
                                    board[currCol + 1][currRow].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    fHand[handSlot].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    cardFlip = 1;
                                    pauseForCompare = true;
                                    compare = CompareState.enlarging;
                                }
                            }
                            else
                            {
                                // The call pauses without a capture, showing the compare with
                                // cardFlip 0.
                                cardFlip = 0;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }
                        }
                        else
                        {
                            // A neighbour not claimed by Player is skipped.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour is skipped.
                        currTesting++;
                    }
                }
                else
                {
                    // Reached in column 3 or after a loss.
                    currTesting++;
                }
            }
            // The second-group block for direction 4, comparing with the neighbour below at row
            // currRow+1.
            if (!pauseForCompare && currTesting == 4)
            {
                // currRow < 3 guards the bottom edge.
                if (currRow < 3 && lossState == false)
                {
                    if (board[currCol][currRow + 1].id != 0)
                    {
                        if (board[currCol][currRow + 1].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // Bottom corners are compared against the neighbour's top corners.
                            float offTotal = fHand[currCard].BottomLeft;
                            float offTotal2 = fHand[currCard].BottomRight;
                            float defTotal = board[currCol][currRow + 1].TopLeft;
                            float defTotal2 = board[currCol][currRow + 1].TopRight;

                            // The attacker's corners 3 and 4 face the defender's corners 1 and 2.
                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow + 1;
                            defCol = currCol;

                            offNum1 = 3;
                            offNum2 = 4;
                            defNum1 = 1;
                            defNum2 = 2;

                            placeTime = 0;

                            // The elemental bonus is reapplied for the neighbour below.
                            if (ElementalBonus(fHand[currCard], board[currCol][currRow + 1]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }

                            // The first pair is scored: BottomLeft against the neighbour's
                            // TopLeft.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }

                            // The second pair is scored: BottomRight against the neighbour's
                            // TopRight.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // The same capture rule applies to the neighbour below.
                            if (offTotal > defTotal && offTotal2 > defTotal2 && !board[currCol][currRow + 1].frozen)
                            {
                                // The neighbour below is restored through pHand when Player
                                // originally owned it.
                                if (board[currCol][currRow + 1].OriginalOwner == QuadCardData.OWNERTYPE.Player)
                                {
                                    int handSlot = board[currCol][currRow + 1].HandSlot;
                                    board[currCol][currRow + 1].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    pHand[handSlot].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    cardFlip = 1;
                                    pauseForCompare = true;
                                    compare = CompareState.enlarging;
                                }
                                else if (board[currCol][currRow + 1].OriginalOwner == QuadCardData.OWNERTYPE.Opponent)
                                {
                                    int handSlot = board[currCol][currRow + 1].HandSlot;
                                    board[currCol][currRow + 1].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    fHand[handSlot].Claim = QuadCardData.OWNERTYPE.Opponent;
                                    cardFlip = 1;
                                    pauseForCompare = true;
                                    compare = CompareState.enlarging;
                                }
                            }
                            else
                            {
                                // No capture here, so the call pauses with cardFlip 0.
                                cardFlip = 0;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }
                        }
                        else
                        {
                            // A neighbour below not claimed by Player is skipped.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour below is skipped.
                        currTesting++;
                    }
                }
                else
                {
                    // After the last direction fails, currTesting becomes 5. No block in this
                    // method matches 5, so later calls do nothing until currTesting is reset
                    // elsewhere.
                    currTesting++;
                }
            }
        }

        else
        {
            // This branch runs when FoeCheckAllFour returns true. It makes a single pass that
            // tests only for a loss, with modifiers applied in a fixed order: elemental bonus or
            // Law damage markers, then the Syx override, then lawBonus. There is no capture path
            // here.
            if (!pauseForCompare && currTesting == 1)
            {
                // The guards match the other groups: a failing direction increments currTesting
                // and the next block runs.
                if (currRow > 0 && lossState == false)
                {
                    if (board[currCol][currRow - 1].id != 0)
                    {
                        if (board[currCol][currRow - 1].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // Top corners are compared against the neighbour's bottom corners.
                            float offTotal = fHand[currCard].TopLeft;
                            float offTotal2 = fHand[currCard].TopRight;
                            float defTotal = board[currCol][currRow - 1].BottomLeft;
                            float defTotal2 = board[currCol][currRow - 1].BottomRight;

                            // The attacker's corners 1 and 2 face the defender's corners 3 and 4.
                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow - 1;
                            defCol = currCol;

                            offNum1 = 1;
                            offNum2 = 2;
                            defNum1 = 3;
                            defNum2 = 4;

                            placeTime = 0;

                            // Law damage markers are added only when no elemental bonus applied.
                            // The lawBonus itself is added further down in both cases, so an
                            // elemental match under sLaw gets both +1.5 and lawBonus.
                            if (ElementalBonus(fHand[currCard], board[currCol][currRow - 1]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }
                            else if (Global.sLaw)
                            {
                                this.AddBonusDamage(offRow, offCol, offNum1);
                                this.AddBonusDamage(offRow, offCol, offNum2);
                            }

                            // Under sSyx, a defending Nox card sets both attacking values to 100,
                            // discarding any 1.5 bonus already added. AddSyxDamage marks both
                            // attacking corners.
                            if (Global.sSyx)
                            {
                                if (board[currCol][currRow - 1].Element == QuadCardData.CARDELEMTYPE.Nox)
                                {
                                    offTotal = 100;
                                    offTotal2 = 100;
                                    this.AddSyxDamage(offRow, offCol, offNum1);
                                    this.AddSyxDamage(offRow, offCol, offNum2);
                                }
                            }

                            // lawBonus is added after the Syx override, so an overridden value
                            // becomes 100 plus lawBonus. For example, if lawBonus were 2, a
                            // TopLeft of 3 against a BottomLeft of 4 would become 5 and win that
                            // pair.
                            if(Global.sLaw)
                            {
                                offTotal += lawBonus;
                                offTotal2 += lawBonus;
                            }

                            // Scoring uses the fully modified totals.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }

                            // The second pair is scored the same way.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // If the defender does not beat both pairs, no pause is set and
                            // currTesting stays at 1. The remaining blocks skip, and the call
                            // returns having changed only the recorded cells, corners, scores and
                            // placeTime.
                            if (defTotal > offTotal && defTotal2 > offTotal2)
                            {
                                lossState = true;
                                lostPlace = true;
                                cardFlip = -2;
                                fHand[currCard].Claim = QuadCardData.OWNERTYPE.Player;
                                board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Player;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }

                        }
                        else
                        {
                            // A neighbour not claimed by Player is skipped in this branch too.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour above is skipped.
                        currTesting++;
                    }
                }
                else
                {
                    // Reached on the top row or after a loss.
                    currTesting++;
                }

            }
            // Direction 2 in this branch compares with the left neighbour.
            if (!pauseForCompare && currTesting == 2)
            {
                // currCol > 0 guards the left edge.
                if (currCol > 0 && lossState == false)
                {
                    if (board[currCol - 1][currRow].id != 0)
                    {
                        if (board[currCol - 1][currRow].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // Left corners are compared against the neighbour's right corners.
                            float offTotal = fHand[currCard].TopLeft;
                            float offTotal2 = fHand[currCard].BottomLeft;
                            float defTotal = board[currCol - 1][currRow].TopRight;
                            float defTotal2 = board[currCol - 1][currRow].BottomRight;

                            // The attacker's corners 1 and 3 face the defender's corners 2 and 4.
                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow;
                            defCol = currCol - 1;

                            offNum1 = 1;
                            offNum2 = 3;
                            defNum1 = 2;
                            defNum2 = 4;

                            placeTime = 0;

                            // Elemental and Law markers are mutually exclusive per comparison,
                            // chosen by whether ElementalBonus returns true.
                            if (ElementalBonus(fHand[currCard], board[currCol - 1][currRow]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }
                            else if (Global.sLaw)
                            {
                                this.AddBonusDamage(offRow, offCol, offNum1);
                                this.AddBonusDamage(offRow, offCol, offNum2);
                            }

                            // The Syx override applies when the left neighbour is Nox, whatever
                            // the attacking card's element is.
                            if (Global.sSyx)
                            {
                                if (board[currCol - 1][currRow].Element == QuadCardData.CARDELEMTYPE.Nox)
                                {
                                    offTotal = 100;
                                    offTotal2 = 100;
                                    this.AddSyxDamage(offRow, offCol, offNum1);
                                    this.AddSyxDamage(offRow, offCol, offNum2);
                                }
                            }

                            // lawBonus is added to both values, including an overridden 100.
                            if (Global.sLaw)
                            {
                                offTotal += lawBonus;
                                offTotal2 += lawBonus;
                            }

                            // The first pair is scored: TopLeft against TopRight.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }


                            // The second pair is scored: BottomLeft against BottomRight.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // Only a double strict defeat causes a loss. Under sSyx against Nox,
                            // the attacking values of 100 or more can lose only to defending
                            // values above that.
                            if (defTotal > offTotal && defTotal2 > offTotal2)
                            {
                                lossState = true;
                                lostPlace = true;
                                cardFlip = -2;
                                fHand[currCard].Claim = QuadCardData.OWNERTYPE.Player;
                                board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Player;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }
                        }
                        else
                        {
                            // A neighbour not claimed by Player is skipped.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour is skipped.
                        currTesting++;
                    }
                }
                else
                {
                    // Reached in column 0 or after a loss.
                    currTesting++;
                }
            }
            // Direction 3 in this branch compares with the right neighbour.
            if (!pauseForCompare && currTesting == 3)
            {
                // currCol < 3 guards the right edge.
                if (currCol < 3 && lossState == false)
                {
                    if (board[currCol + 1][currRow].id != 0)
                    {
                        if (board[currCol + 1][currRow].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // Right corners are compared against the neighbour's left corners.
                            float offTotal = fHand[currCard].TopRight;
                            float offTotal2 = fHand[currCard].BottomRight;
                            float defTotal = board[currCol + 1][currRow].TopLeft;
                            float defTotal2 = board[currCol + 1][currRow].BottomLeft;

                            // The attacker's corners 2 and 4 face the defender's corners 1 and 3.
                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow;
                            defCol = currCol + 1;

                            offNum1 = 2;
                            offNum2 = 4;
                            defNum1 = 1;
                            defNum2 = 3;

                            placeTime = 0;

                            // The elemental bonus or the Law markers are applied for the right
                            // neighbour.
                            if (ElementalBonus(fHand[currCard], board[currCol + 1][currRow]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }
                            else if (Global.sLaw)
                            {
                                this.AddBonusDamage(offRow, offCol, offNum1);
                                this.AddBonusDamage(offRow, offCol, offNum2);
                            }

                            // Syx applies against a Nox right neighbour.
                            if (Global.sSyx)
                            {
                                if (board[currCol + 1][currRow].Element == QuadCardData.CARDELEMTYPE.Nox)
                                {
                                    offTotal = 100;
                                    offTotal2 = 100;
                                    this.AddSyxDamage(offRow, offCol, offNum1);
                                    this.AddSyxDamage(offRow, offCol, offNum2);
                                }
                            }

                            // lawBonus is added last.
                            if (Global.sLaw)
                            {
                                offTotal += lawBonus;
                                offTotal2 += lawBonus;
                            }

                            // The first pair is scored: TopRight against TopLeft.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }


                            // The second pair is scored: BottomRight against BottomLeft.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // The loss test for the right neighbour.
                            if (defTotal > offTotal && defTotal2 > offTotal2)
                            {
                                lossState = true;
                                lostPlace = true;
                                cardFlip = -2;
                                fHand[currCard].Claim = QuadCardData.OWNERTYPE.Player;
                                board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Player;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }
                        }
                        else
                        {
                            // A neighbour not claimed by Player is skipped.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour is skipped.
                        currTesting++;
                    }
                }
                else
                {
                    // Reached in column 3 or after a loss.
                    currTesting++;
                }
            }
            // Direction 4 in this branch compares with the neighbour below.
            if (!pauseForCompare && currTesting == 4)
            {
                // currRow < 3 guards the bottom edge.
                if (currRow < 3 && lossState == false)
                {
                    if (board[currCol][currRow + 1].id != 0)
                    {
                        if (board[currCol][currRow + 1].Claim == QuadCardData.OWNERTYPE.Player)
                        {
                            // Bottom corners are compared against the neighbour's top corners.
                            float offTotal = fHand[currCard].BottomLeft;
                            float offTotal2 = fHand[currCard].BottomRight;
                            float defTotal = board[currCol][currRow + 1].TopLeft;
                            float defTotal2 = board[currCol][currRow + 1].TopRight;

                            // The attacker's corners 3 and 4 face the defender's corners 1 and 2.
                            offRow = currRow;
                            offCol = currCol;
                            defRow = currRow + 1;
                            defCol = currCol;

                            offNum1 = 3;
                            offNum2 = 4;
                            defNum1 = 1;
                            defNum2 = 2;

                            placeTime = 0;

                            // The elemental bonus or the Law markers are applied for the neighbour
                            // below.
                            if (ElementalBonus(fHand[currCard], board[currCol][currRow + 1]))
                            {
                                offTotal += 1.5f;
                                offTotal2 += 1.5f;
                                this.AddElemCounter(offRow, offCol, offNum1);
                                this.AddElemCounter(offRow, offCol, offNum2);
                            }
                            else if (Global.sLaw)
                            {
                                this.AddBonusDamage(offRow, offCol, offNum1);
                                this.AddBonusDamage(offRow, offCol, offNum2);
                            }

                            // Syx applies against a Nox neighbour below.
                            if (Global.sSyx)
                            {
                                if (board[currCol][currRow + 1].Element == QuadCardData.CARDELEMTYPE.Nox)
                                {
                                    offTotal = 100;
                                    offTotal2 = 100;
                                    this.AddSyxDamage(offRow, offCol, offNum1);
                                    this.AddSyxDamage(offRow, offCol, offNum2);
                                }
                            }

                            // lawBonus is added last.
                            if (Global.sLaw)
                            {
                                offTotal += lawBonus;
                                offTotal2 += lawBonus;
                            }

                            // The first pair is scored: BottomLeft against TopLeft.
                            if (offTotal > defTotal)
                            {
                                offColor1 = 1;
                                defColor1 = -1;
                            }
                            else if (offTotal < defTotal)
                            {
                                offColor1 = -1;
                                defColor1 = 1;
                            }
                            else
                            {
                                offColor1 = 0;
                                defColor1 = 0;
                            }

                            // The second pair is scored: BottomRight against TopRight.
                            if (offTotal2 > defTotal2)
                            {
                                offColor2 = 1;
                                defColor2 = -1;
                            }
                            else if (offTotal2 < defTotal2)
                            {
                                offColor2 = -1;
                                defColor2 = 1;
                            }
                            else
                            {
                                offColor2 = 0;
                                defColor2 = 0;
                            }

                            // The loss test for the neighbour below.
                            if (defTotal > offTotal && defTotal2 > offTotal2)
                            {
                                lossState = true;
                                lostPlace = true;
                                cardFlip = -2;
                                fHand[currCard].Claim = QuadCardData.OWNERTYPE.Player;
                                board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Player;
                                pauseForCompare = true;
                                compare = CompareState.enlarging;
                            }
                        }
                        else
                        {
                            // A neighbour not claimed by Player is skipped.
                            currTesting++;
                        }
                    }
                    else
                    {
                        // An empty neighbour is skipped.
                        currTesting++;
                    }
                }
                else
                {
                    // After this last direction fails, currTesting reaches 5 and no block in this
                    // branch runs again.
                    currTesting++;
                }
            }
        }
    }



    /// <summary>
    /// Reports whether every one of the 16 cells of board is occupied, where occupied means a
    /// non-zero id. All 16 cells are always visited. A board with 15 filled cells returns false.
    /// </summary>
    public bool CheckForEnd()
    {
        int count = 0;

        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                if (this.board[i][j].id != 0)
                {
                    count++;
                }
            }
        }

        // Only an exact count of 16 counts as full.
        return count == 16;
    }

    /// <summary>
    /// Performs the same full-board test as CheckForEnd, but reads only hypoBoard, so a simulated
    /// position can be checked without looking at board.
    /// </summary>
    public bool CheckForSimEnd()
    {
        int count = 0;

        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                if (this.hypoBoard[i][j].id != 0)
                {
                    count++;
                }
            }
        }

        // True only when all 16 hypothetical cells have a non-zero id.
        return count == 16;
    }

    /// <summary>
    /// Decides whether the attacker gets the +1.5 bonus. It returns true for every pair while sTox
    /// is set. Otherwise it returns true only for the opposing pairs Fire/Ice and Sky/Nox, in
    /// either direction. For example, Fire against Ice returns true, while Ice against Ice or Fire
    /// against Sky returns false.
    /// </summary>
    public bool ElementalBonus(QuadCardData attack, QuadCardData defend)
    {
        // sTox is checked first, so it overrides the element test entirely.
        if(Global.sTox)
        {
            return true;
        }

        // Fire attacking Ice and Ice attacking Fire are both bonuses, so the check is symmetric.
        if(attack.Element == QuadCardData.CARDELEMTYPE.Fire &&
            defend.Element == QuadCardData.CARDELEMTYPE.Ice)
        {
            return true;
        }

        if (attack.Element == QuadCardData.CARDELEMTYPE.Ice &&
            defend.Element == QuadCardData.CARDELEMTYPE.Fire)
        {
            return true;
        }

        // Sky and Nox form the second symmetric pairing.
        if (attack.Element == QuadCardData.CARDELEMTYPE.Sky &&
            defend.Element == QuadCardData.CARDELEMTYPE.Nox)
        {
            return true;
        }

        if (attack.Element == QuadCardData.CARDELEMTYPE.Nox &&
            defend.Element == QuadCardData.CARDELEMTYPE.Sky)
        {
            return true;
        }

        // Any other combination, including two cards of the same element, gets no bonus.
        return false;
    }
}
