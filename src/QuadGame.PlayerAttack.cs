/*
 * Works through the fights between the player's card pHand[currCard], standing at
 * board[currCol][currRow], and the opponent-claimed cards around it on a 4×4 grid, one step per
 * call. The shared counter currTesting picks the neighbour to test. Empty, out-of-range and
 * non-opponent cells advance the counter and fall straight through to the next step in the same
 * call. A real comparison fills the shared off/def fields, corner signs and cardFlip, then sets
 * pauseForCompare, which stops the call. For the next step to run, pauseForCompare has to be
 * cleared and currTesting moved on outside this method. CheckAllFour() selects the branch: when
 * false, the player's card can capture neighbours, including the optional sVax and sSonya ranges;
 * when true, only the four adjacent cells are tested and a double loss gives the player's card to
 * the opponent.
 */
using UnityEngine;

public partial class QuadGame : MonoBehaviour {
	/// <summary>
	/// Each call runs at most one comparison, chosen by currTesting. The attacking values always
	/// come from pHand[currCard], and the player's cell is always board[currCol][currRow], so
	/// currCol, currRow and currCard must point at that card before the first call. currTesting
	/// must be 1 for the top neighbour to be tested first; with 0 no block matches. The board is
	/// indexed column first, board[col][row], and every bounds test below treats both indices as 0
	/// to 3.
	/// </summary>
	public void PlayerAttack(){
		//check if at least one card can be placed
		if(!CheckAllFour()){
			//check all four cells

			//check top
			if(!pauseForCompare && currTesting == 1){
				// The top neighbour exists only when currRow is 1 to 3; on row 0 the step is
				// skipped by bumping currTesting. Once lossState is set, this step and every later
				// step in the method are passed over the same way, so a lost exchange ends the
				// chain without further comparisons.
				if(currRow > 0 && !lossState){
					//check if there is a card there
					if(board[currCol][currRow-1].id != 0){
						//compare against opponent's cards
						if(board[currCol][currRow-1].Claim == QuadCardData.OWNERTYPE.Opponent){
							// The attacker's top edge meets the defender's bottom edge, so TopLeft
							// pairs with the cell above's BottomLeft and TopRight with its
							// BottomRight. Example: TopLeft 4 and TopRight 2 against BottomLeft 3
							// and BottomRight 5 give the pairs 4 vs 3 and 2 vs 5. They are copied
							// into local floats so that the bonuses below change only these
							// working values.
							float attacking1 = pHand[currCard].TopLeft;
							float attacking2 = pHand[currCard].TopRight;
							float defending1 = board[currCol][currRow-1].BottomLeft;
							float defending2 = board[currCol][currRow-1].BottomRight;
							//set globally
							offRow = currRow;
							// The offense position is always the player's cell and the defense
							// position is the neighbour under test. These shared fields, together
							// with the corner numbers, describe the comparison to code outside
							// this method.
							offCol = currCol;
							defRow = currRow-1;
							defCol = currCol;
							// Corner numbers are 1 TopLeft, 2 TopRight, 3 BottomLeft, 4
							// BottomRight, matching the values read above. Here offense corners 1
							// and 2 face defense corners 3 and 4. The same offense numbers are
							// passed, with offRow and offCol, to AddElemCounter, AddBonusDamage
							// and AddSyxDamage.
							offNum1 = 1;
							offNum2 = 2;
							defNum1 = 3;
							defNum2 = 4;
							//for the animation
							placeTime = 0.0f;
							// If the player's card has an elemental advantage over the defender,
							// both attacking corners gain 1.5, so a 4 becomes 5.5 and beats a 5.
							// Only when there is no such advantage and sLaw is on does
							// AddBonusDamage run for the two corners. The lawBonus itself is added
							// further down in both cases.
							if(ElementalBonus(pHand[currCard], board[currCol][currRow-1])){
								attacking1 += 1.5f;
								attacking2 += 1.5f;
								// One counter is added per attacking corner, always at the
								// attacker's row and column, never the defender's.
								AddElemCounter(offRow,offCol,offNum1);
								AddElemCounter(offRow,offCol,offNum2);
							}else if(Globals.Global.sLaw){
								AddBonusDamage(offRow,offCol,offNum1);
								AddBonusDamage(offRow,offCol,offNum2);
							}
							// With sSyx on and a Nox defender, both attacking values are
							// overwritten with 100 rather than raised, so any 1.5 elemental bonus
							// from above is discarded. The law bonus that follows still adds on
							// top. Only the adjacent steps of both branches have this check; the
							// ranged steps do not.
							if(Globals.Global.sSyx && board[currCol][currRow-1].Element == QuadCardData.CARDELEMTYPE.Nox){
								attacking1 = 100;
								attacking2 = 100;
								AddSyxDamage(offRow,offCol,offNum1);
								AddSyxDamage(offRow,offCol,offNum2);
							}
							// Applied after the Syx override, so it stacks on 100 as well as on
							// ordinary corner values. With a lawBonus of 1, for example, a corner
							// of 3 against 3.5 becomes 4 and wins.
							if(Globals.Global.sLaw){
								attacking1 += lawBonus;
								attacking2 += lawBonus;
							}
							// Each corner pair gets a sign for the offense and the opposite sign
							// for the defense: 1 when that side is strictly higher, -1 when lower,
							// 0 on a tie. Example: 5.5 against 5 gives offColor1 1 and defColor1
							// -1; 3 against 3 gives 0 to both. These signs are written before the
							// outcome is decided, so wins, losses and ties all set them.
							if(attacking1 > defending1){
								offColor1 = 1;defColor1 = -1;
							}else if(attacking1 < defending1){
								offColor1 = -1;defColor1 = 1;
							}else {
								offColor1 = 0; defColor1 = 0;
							}
							// The second pair is judged on its own, so one corner can win while
							// the other loses or ties.
							if(attacking2 > defending2){
								offColor2 = 1;defColor2 = -1;
							}else if(attacking2 < defending2){
								offColor2 = -1;defColor2 = 1;
							}else {
								offColor2 = 0; defColor2 = 0;
							}
							// A capture needs a strict win on both pairs; a tie or loss on either
							// leaves the defender as it is. Example: 6 vs 5 and 4 vs 4 does not
							// capture, because the second pair only ties.
							if(attacking1 > defending1 && attacking2 > defending2){
								//if defender is not already player owned
								if(board[currCol][currRow-1].OriginalOwner == QuadCardData.OWNERTYPE.Player){
									//even though there will be no changes, flip anyway to show a change to the player
									int hand = board[currCol][currRow-1].HandSlot;
									// The board cell and its card in the owner's hand array are
									// both set to Player, with the cell's HandSlot as the index. A
									// card that came from the player's own hand is found in pHand.
									board[currCol][currRow-1].Claim = QuadCardData.OWNERTYPE.Player;
									//need to do this too, since the claim changes visually
									pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
									// cardFlip -1 marks a capture. Setting pauseForCompare makes
									// every later block in this call skip, and the compare state
									// starts at enlarging. currTesting is left on this step.
									cardFlip = -1;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}else if(board[currCol][currRow-1].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
									// A card whose OriginalOwner is Opponent sits in fHand, so
									// HandSlot indexes that array instead. Only these two owner
									// values are handled; any other OriginalOwner leaves the
									// claim, cardFlip and pause untouched here.
									int hand = board[currCol][currRow-1].HandSlot;
									board[currCol][currRow-1].Claim = QuadCardData.OWNERTYPE.Player;
									fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
									cardFlip = -1;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								// No capture: cardFlip becomes 0, but the pause and the enlarging
								// state are still set, so the comparison pause happens whether or
								// not the card changes side.
								cardFlip = 0;
								pauseForCompare = true;
								compare = CompareState.enlarging;
							}
						}else{
							//if this runs for the first check, skip to next check
							currTesting++;
						}
					}
					else {
						// An empty cell (id 0) is skipped by advancing currTesting. The next step
						// is a separate if, so it is tested in this same call.
						currTesting++;
					}
				}else{
					// An out-of-range neighbour, or lossState already set, moves on to the next
					// step without a comparison.
					currTesting++;
				}
			}

			//check left
			if(!pauseForCompare && currTesting == 2){
                // The left neighbour is board[currCol-1][currRow] and exists only for columns 1 to
                // 3.
                if(currCol > 0 && !lossState){
					//check if there is a card there
					if(board[currCol-1][currRow].id != 0){
						//compare against opponent's cards
						if(board[currCol-1][currRow].Claim == QuadCardData.OWNERTYPE.Opponent){
							// The attacker's left edge faces the defender's right edge: TopLeft
							// pairs with TopRight and BottomLeft with BottomRight, top pair first.
							float attacking1 = pHand[currCard].TopLeft;
							float attacking2 = pHand[currCard].BottomLeft;
							float defending1 = board[currCol-1][currRow].TopRight;
							float defending2 = board[currCol-1][currRow].BottomRight;
							offRow = currRow;
							offCol = currCol;
							defRow = currRow;
							defCol = currCol-1;
							// In corner numbers, offense 1 and 3 on the left side face defense 2
							// and 4 on the right side.
							offNum1 = 1;
							offNum2 = 3;
							defNum1 = 2;
							defNum2 = 4;
							// placeTime is reset to 0 for each comparison that starts.
							placeTime = 0.0f;
							//attacking bonus
							if(ElementalBonus(pHand[currCard], board[currCol-1][currRow])){
								attacking1 += 1.5f;
								attacking2 += 1.5f;
								AddElemCounter(offRow,offCol,offNum1);
								AddElemCounter(offRow,offCol,offNum2);
							}else if(Globals.Global.sLaw){
								AddBonusDamage(offRow,offCol,offNum1);
								AddBonusDamage(offRow,offCol,offNum2);
							}
							// Same Syx override as the top step: a Nox defender on the left makes
							// both attacking values 100 before the law bonus.
							if(Globals.Global.sSyx && board[currCol-1][currRow].Element == QuadCardData.CARDELEMTYPE.Nox){
								attacking1 = 100;
								attacking2 = 100;
								AddSyxDamage(offRow,offCol,offNum1);
								AddSyxDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sLaw){
								attacking1 += lawBonus;
								attacking2 += lawBonus;
							}
							if(attacking1 > defending1){
								offColor1 = 1;defColor1 = -1;
							}else if(attacking1 < defending1){
								offColor1 = -1;defColor1 = 1;
							}else {
								offColor1 = 0; defColor1 = 0;
							}
							if(attacking2 > defending2){
								offColor2 = 1;defColor2 = -1;
							}else if(attacking2 < defending2){
								offColor2 = -1;defColor2 = 1;
							}else {
								offColor2 = 0; defColor2 = 0;
							}
							// The capture rules are the same as for the top step: both pairs
							// strictly won, then the claim moves to Player on the board and in
							// pHand or fHand.
							if(attacking1 > defending1 && attacking2 > defending2){
								//if defender is not already player owned
								if(board[currCol-1][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Player){
									//even though there will be no changes, flip anyway to show a change to the player
									int hand = board[currCol-1][currRow].HandSlot;
									board[currCol-1][currRow].Claim = QuadCardData.OWNERTYPE.Player;
									//need to do this too, since the claim changes visually
									pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
									cardFlip = -1;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}else if(board[currCol-1][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
									int hand = board[currCol-1][currRow].HandSlot;
									board[currCol-1][currRow].Claim = QuadCardData.OWNERTYPE.Player;
									fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
									cardFlip = -1;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								cardFlip = 0;
								pauseForCompare = true;
								compare = CompareState.enlarging;
							}
						}else{
							//if this runs for the first check, skip to next check
							currTesting++;
						}
					}
					else {
						currTesting++;
					}
				}else{
					currTesting++;
				}
			}

			//check right
			if(!pauseForCompare && currTesting == 3){
				// The right neighbour is board[currCol+1][currRow]; currCol must be 0 to 2 so that
				// currCol+1 stays within index 3.
				if(currCol < 3 && !lossState){
					//check if there is a card there
					if(board[currCol+1][currRow].id != 0){
						//compare against opponent's cards
						if(board[currCol+1][currRow].Claim == QuadCardData.OWNERTYPE.Opponent){
							// The right edge meets the neighbour's left edge: TopRight vs TopLeft
							// and BottomRight vs BottomLeft. In corner numbers, offense 2 and 4
							// face defense 1 and 3.
							float attacking1 = pHand[currCard].TopRight;
							float attacking2 = pHand[currCard].BottomRight;
							float defending1 = board[currCol+1][currRow].TopLeft;
							float defending2 = board[currCol+1][currRow].BottomLeft;
							offRow = currRow;
							offCol = currCol;
							defRow = currRow;
							defCol = currCol+1;
							offNum1 = 2;
							offNum2 = 4;
							defNum1 = 1;
							defNum2 = 3;
							placeTime = 0.0f;
							//attacking bonus
							if(ElementalBonus(pHand[currCard], board[currCol+1][currRow])){
								attacking1 += 1.5f;
								attacking2 += 1.5f;
								AddElemCounter(offRow,offCol,offNum1);
								AddElemCounter(offRow,offCol,offNum2);
							}else if(Globals.Global.sLaw){
								AddBonusDamage(offRow,offCol,offNum1);
								AddBonusDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sSyx && board[currCol+1][currRow].Element == QuadCardData.CARDELEMTYPE.Nox){
								// 100.0f here and the integer 100 in the other steps give the same
								// float value.
								attacking1 = 100.0f;
								attacking2 = 100.0f;
								AddSyxDamage(offRow,offCol,offNum1);
								AddSyxDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sLaw){
								attacking1 += lawBonus;
								attacking2 += lawBonus;
							}
							if(attacking1 > defending1){
								offColor1 = 1;defColor1 = -1;
							}else if(attacking1 < defending1){
								offColor1 = -1;defColor1 = 1;
							}else {
								offColor1 = 0; defColor1 = 0;
							}
							if(attacking2 > defending2){
								offColor2 = 1;defColor2 = -1;
							}else if(attacking2 < defending2){
								offColor2 = -1;defColor2 = 1;
							}else {
								offColor2 = 0; defColor2 = 0;
							}
							// A win on both pairs flips the right neighbour. Otherwise the step
							// pauses with cardFlip 0.
							if(attacking1 > defending1 && attacking2 > defending2){
								//if defender is not already player owned
								if(board[currCol+1][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Player){
									//even though there will be no changes, flip anyway to show a change to the player
									int hand = board[currCol+1][currRow].HandSlot;
									board[currCol+1][currRow].Claim = QuadCardData.OWNERTYPE.Player;
									//need to do this too, since the claim changes visually
									pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
									cardFlip = -1;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}else if(board[currCol+1][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
									int hand = board[currCol+1][currRow].HandSlot;
									board[currCol+1][currRow].Claim = QuadCardData.OWNERTYPE.Player;
									fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
									cardFlip = -1;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								cardFlip = 0;
								pauseForCompare = true;
								compare = CompareState.enlarging;
							}
						}else{
							//if this runs for the first check, skip to next check
							currTesting++;
						}
					}
					else {
						currTesting++;
					}
				}else{
					currTesting++;
				}
			}

			//check bottom
			if(!pauseForCompare && currTesting == 4){
                // The bottom neighbour exists for rows 0 to 2. This is the last adjacent step.
                // When nothing pauses, it leaves currTesting at 5, where the optional sVax and
                // sSonya steps pick up. With neither flag on, no block matches 5.
                if(currRow < 3 && !lossState){
					//check if there is a card there
					if(board[currCol][currRow+1].id != 0){
						//compare against opponent's cards
						if(board[currCol][currRow+1].Claim == QuadCardData.OWNERTYPE.Opponent){
							// The bottom edge meets the neighbour's top edge: BottomLeft vs
							// TopLeft and BottomRight vs TopRight, corner numbers 3 and 4 against
							// 1 and 2.
							float attacking1 = pHand[currCard].BottomLeft;
							float attacking2 = pHand[currCard].BottomRight;
							float defending1 = board[currCol][currRow+1].TopLeft;
							float defending2 = board[currCol][currRow+1].TopRight;
							offRow = currRow;
							offCol = currCol;
							defRow = currRow+1;
							defCol = currCol;
							offNum1 = 3;
							offNum2 = 4;
							defNum1 = 1;
							defNum2 = 2;
							placeTime = 0.0f;
							if(ElementalBonus(pHand[currCard], board[currCol][currRow+1])){
								attacking1 += 1.5f;
								attacking2 += 1.5f;
								AddElemCounter(offRow,offCol,offNum1);
								AddElemCounter(offRow,offCol,offNum2);
							}else if(Globals.Global.sLaw){
								AddBonusDamage(offRow,offCol,offNum1);
								AddBonusDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sSyx && board[currCol][currRow+1].Element == QuadCardData.CARDELEMTYPE.Nox){
								attacking1 = 100;
								attacking2 = 100;
								AddSyxDamage(offRow,offCol,offNum1);
								AddSyxDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sLaw){
								attacking1 += lawBonus;
								attacking2 += lawBonus;
							}
							if(attacking1 > defending1){
								offColor1 = 1;defColor1 = -1;
							}else if(attacking1 < defending1){
								offColor1 = -1;defColor1 = 1;
							}else {
								offColor1 = 0; defColor1 = 0;
							}
							if(attacking2 > defending2){
								offColor2 = 1;defColor2 = -1;
							}else if(attacking2 < defending2){
								offColor2 = -1;defColor2 = 1;
							}else {
								offColor2 = 0; defColor2 = 0;
							}
							// The same both-pairs test as the other adjacent steps decides whether
							// the cell below changes hands.
							if(attacking1 > defending1 && attacking2 > defending2){
								//if defender is not already player owned
								if(board[currCol][currRow+1].OriginalOwner == QuadCardData.OWNERTYPE.Player){
									//even though there will be no changes, flip anyway to show a change to the player
									int hand = board[currCol][currRow+1].HandSlot;
									board[currCol][currRow+1].Claim = QuadCardData.OWNERTYPE.Player;
									//need to do this too, since the claim changes visually
									pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
									cardFlip = -1;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}else if(board[currCol][currRow+1].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
									int hand = board[currCol][currRow+1].HandSlot;
									board[currCol][currRow+1].Claim = QuadCardData.OWNERTYPE.Player;
									fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
									cardFlip = -1;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								cardFlip = 0;
								pauseForCompare = true;
								compare = CompareState.enlarging;
							}
						}else{
							//if this runs for the first check, skip to next check
							currTesting++;
						}
					}
					else {
						currTesting++;
					}
				}else{
					currTesting++;
				}
			}
			// With sVax on, steps 5 to 12 reach two cells away and then three cells away in each
			// direction, ignoring whatever lies between. A defender qualifies only if its Element
			// is Fire; any other element advances currTesting just as an empty cell does. Each
			// direction uses the same facing corners as its adjacent step.
			if(Globals.Global.sVax){
				//check top +2
				if(!pauseForCompare && currTesting == 5){
					// Two cells up needs currRow 2 or 3, so that currRow-2 is at least 0. Example:
					// a card on row 3 tests row 1; on row 1 this step is skipped.
					if(currRow > 1 && !lossState){
						//check if there is a card there
						if(board[currCol][currRow-2].id != 0 && board[currCol][currRow-2].Element == QuadCardData.CARDELEMTYPE.Fire){
							//compare against opponent's cards
							if(board[currCol][currRow-2].Claim == QuadCardData.OWNERTYPE.Opponent){
								// The corners pair up as in the adjacent top test, and distance
								// does not reduce the values.
								float attacking1 = pHand[currCard].TopLeft;
								float attacking2 = pHand[currCard].TopRight;
								float defending1 = board[currCol][currRow-2].BottomLeft;
								float defending2 = board[currCol][currRow-2].BottomRight;
								//set globally
								offRow = currRow;
								offCol = currCol;
								defRow = currRow-2;
								defCol = currCol;
								offNum1 = 1;
								offNum2 = 2;
								defNum1 = 3;
								defNum2 = 4;
								//for the animation
								placeTime = 0.0f;
								if(ElementalBonus(pHand[currCard], board[currCol][currRow-2])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								// The ranged steps have no Syx override; only the elemental bonus
								// and lawBonus can raise the attacking values here.
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								// A ranged capture updates claims exactly as an adjacent one does,
								// through HandSlot into pHand or fHand.
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol][currRow-2].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol][currRow-2].HandSlot;
										board[currCol][currRow-2].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol][currRow-2].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol][currRow-2].HandSlot;
										board[currCol][currRow-2].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}

				//check left
				if(!pauseForCompare && currTesting == 6){
	                // Two cells left needs currCol 2 or 3, so that currCol-2 stays at or above 0.
	                if(currCol > 1 && !lossState){
						//check if there is a card there
						if(board[currCol-2][currRow].id != 0 && board[currCol-2][currRow].Element == QuadCardData.CARDELEMTYPE.Fire){
							//compare against opponent's cards
							if(board[currCol-2][currRow].Claim == QuadCardData.OWNERTYPE.Opponent){
								// Left edge against the far card's right edge: TopLeft vs TopRight
								// and BottomLeft vs BottomRight.
								float attacking1 = pHand[currCard].TopLeft;
								float attacking2 = pHand[currCard].BottomLeft;
								float defending1 = board[currCol-2][currRow].TopRight;
								float defending2 = board[currCol-2][currRow].BottomRight;
								offRow = currRow;
								offCol = currCol;
								defRow = currRow;
								defCol = currCol-2;
								offNum1 = 1;
								offNum2 = 3;
								defNum1 = 2;
								defNum2 = 4;
								placeTime = 0.0f;
								//attacking bonus
								if(ElementalBonus(pHand[currCard], board[currCol-2][currRow])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol-2][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol-2][currRow].HandSlot;
										board[currCol-2][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol-2][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol-2][currRow].HandSlot;
										board[currCol-2][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}

				//check right
				if(!pauseForCompare && currTesting == 7){
					// Two cells right needs currCol 0 or 1, so that currCol+2 stays within index
					// 3.
					if(currCol < 2 && !lossState){
						//check if there is a card there
						if(board[currCol+2][currRow].id != 0 && board[currCol+2][currRow].Element == QuadCardData.CARDELEMTYPE.Fire){
							//compare against opponent's cards
							if(board[currCol+2][currRow].Claim == QuadCardData.OWNERTYPE.Opponent){
								// Right edge against the far card's left edge, corner numbers 2
								// and 4 against 1 and 3.
								float attacking1 = pHand[currCard].TopRight;
								float attacking2 = pHand[currCard].BottomRight;
								float defending1 = board[currCol+2][currRow].TopLeft;
								float defending2 = board[currCol+2][currRow].BottomLeft;
								offRow = currRow;
								offCol = currCol;
								defRow = currRow;
								defCol = currCol+2;
								offNum1 = 2;
								offNum2 = 4;
								defNum1 = 1;
								defNum2 = 3;
								placeTime = 0.0f;
								//attacking bonus
								if(ElementalBonus(pHand[currCard], board[currCol+2][currRow])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol+2][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol+2][currRow].HandSlot;
										board[currCol+2][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol+2][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol+2][currRow].HandSlot;
										board[currCol+2][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}

				//check bottom
				if(!pauseForCompare && currTesting == 8){
	                // Two cells down needs currRow 0 or 1.
	                if(currRow < 2 && !lossState){
						//check if there is a card there
						if(board[currCol][currRow+2].id != 0 && board[currCol][currRow+2].Element == QuadCardData.CARDELEMTYPE.Fire){
							//compare against opponent's cards
							if(board[currCol][currRow+2].Claim == QuadCardData.OWNERTYPE.Opponent){
								// Bottom edge against the far card's top edge, the same pairing as
								// the adjacent bottom step.
								float attacking1 = pHand[currCard].BottomLeft;
								float attacking2 = pHand[currCard].BottomRight;
								float defending1 = board[currCol][currRow+2].TopLeft;
								float defending2 = board[currCol][currRow+2].TopRight;
								offRow = currRow;
								offCol = currCol;
								defRow = currRow+2;
								defCol = currCol;
								offNum1 = 3;
								offNum2 = 4;
								defNum1 = 1;
								defNum2 = 2;
								placeTime = 0.0f;
								if(ElementalBonus(pHand[currCard], board[currCol][currRow+2])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol][currRow+2].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol][currRow+2].HandSlot;
										board[currCol][currRow+2].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol][currRow+2].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol][currRow+2].HandSlot;
										board[currCol][currRow+2].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}
				// Step 9 starts the three-cell range, which on a 4×4 board only reaches from one
				// edge to the opposite one. Three up requires currRow 3 and always targets row 0.
				if(!pauseForCompare && currTesting == 9){
					if(currRow > 2 && !lossState){
						//check if there is a card there
						if(board[currCol][currRow-3].id != 0 && board[currCol][currRow-3].Element == QuadCardData.CARDELEMTYPE.Fire){
							//compare against opponent's cards
							if(board[currCol][currRow-3].Claim == QuadCardData.OWNERTYPE.Opponent){
								// The top-facing corners pair with the far card's bottom corners,
								// as in every upward step.
								float attacking1 = pHand[currCard].TopLeft;
								float attacking2 = pHand[currCard].TopRight;
								float defending1 = board[currCol][currRow-3].BottomLeft;
								float defending2 = board[currCol][currRow-3].BottomRight;
								//set globally
								offRow = currRow;
								offCol = currCol;
								defRow = currRow-3;
								defCol = currCol;
								offNum1 = 1;
								offNum2 = 2;
								defNum1 = 3;
								defNum2 = 4;
								//for the animation
								placeTime = 0.0f;
								if(ElementalBonus(pHand[currCard], board[currCol][currRow-3])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol][currRow-3].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol][currRow-3].HandSlot;
										board[currCol][currRow-3].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol][currRow-3].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol][currRow-3].HandSlot;
										board[currCol][currRow-3].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}

				//check left
				if(!pauseForCompare && currTesting == 10){
	                // Three left requires currCol 3 and targets column 0.
	                if(currCol > 2 && !lossState){
						//check if there is a card there
						if(board[currCol-3][currRow].id != 0 && board[currCol-3][currRow].Element == QuadCardData.CARDELEMTYPE.Fire){
							//compare against opponent's cards
							if(board[currCol-3][currRow].Claim == QuadCardData.OWNERTYPE.Opponent){
								float attacking1 = pHand[currCard].TopLeft;
								float attacking2 = pHand[currCard].BottomLeft;
								float defending1 = board[currCol-3][currRow].TopRight;
								float defending2 = board[currCol-3][currRow].BottomRight;
								offRow = currRow;
								offCol = currCol;
								defRow = currRow;
								defCol = currCol-3;
								offNum1 = 1;
								offNum2 = 3;
								defNum1 = 2;
								defNum2 = 4;
								placeTime = 0.0f;
								//attacking bonus
								if(ElementalBonus(pHand[currCard], board[currCol-3][currRow])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol-3][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol-3][currRow].HandSlot;
										board[currCol-3][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol-3][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol-3][currRow].HandSlot;
										board[currCol-3][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}

				//check right
				if(!pauseForCompare && currTesting == 11){
					// Three right requires currCol 0 and targets column 3.
					if(currCol < 1 && !lossState){
						//check if there is a card there
						if(board[currCol+3][currRow].id != 0 && board[currCol+3][currRow].Element == QuadCardData.CARDELEMTYPE.Fire){
							//compare against opponent's cards
							if(board[currCol+3][currRow].Claim == QuadCardData.OWNERTYPE.Opponent){
								float attacking1 = pHand[currCard].TopRight;
								float attacking2 = pHand[currCard].BottomRight;
								float defending1 = board[currCol+3][currRow].TopLeft;
								float defending2 = board[currCol+3][currRow].BottomLeft;
								offRow = currRow;
								offCol = currCol;
								defRow = currRow;
								defCol = currCol+3;
								offNum1 = 2;
								offNum2 = 4;
								defNum1 = 1;
								defNum2 = 3;
								placeTime = 0.0f;
								//attacking bonus
								if(ElementalBonus(pHand[currCard], board[currCol+3][currRow])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol+3][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol+3][currRow].HandSlot;
										board[currCol+3][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol+3][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol+3][currRow].HandSlot;
										board[currCol+3][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}

				//check bottom
				if(!pauseForCompare && currTesting == 12){
					// Three down requires currRow 0 and targets row 3. This is the final sVax
					// step. Once it advances currTesting to 13, no block in the method matches any
					// more.
					if(currRow < 1 && !lossState){
						//check if there is a card there
						if(board[currCol][currRow+3].id != 0 && board[currCol][currRow+3].Element == QuadCardData.CARDELEMTYPE.Fire){
							//compare against opponent's cards
							if(board[currCol][currRow+3].Claim == QuadCardData.OWNERTYPE.Opponent){
								float attacking1 = pHand[currCard].BottomLeft;
								float attacking2 = pHand[currCard].BottomRight;
								float defending1 = board[currCol][currRow+3].TopLeft;
								float defending2 = board[currCol][currRow+3].TopRight;
								offRow = currRow;
								offCol = currCol;
								defRow = currRow+3;
								defCol = currCol;
								offNum1 = 3;
								offNum2 = 4;
								defNum1 = 1;
								defNum2 = 2;
								placeTime = 0.0f;
								// The elemental bonus works as in the other steps, adding 1.5 to
								// both bottom corners.
								if(ElementalBonus(pHand[currCard], board[currCol][currRow+3])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol][currRow+3].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol][currRow+3].HandSlot;
										board[currCol][currRow+3].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol][currRow+3].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol][currRow+3].HandSlot;
										board[currCol][currRow+3].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}
			}

			// sonya's ability
			if(Globals.Global.sSonya){
				//check top +2
				if(!pauseForCompare && currTesting == 5){
					// sSonya reuses steps 5 to 8 for a two-cell reach but, unlike the sVax steps,
					// accepts a defender of any element. When sVax is also on, the sVax block for
					// the step runs first in each call. These blocks then act only if that step is
					// still current and nothing has paused. Two cells up needs currRow 2 or 3.
					if(currRow > 1 && !lossState){
						//check if there is a card there
						if(board[currCol][currRow-2].id != 0){
							//compare against opponent's cards
							if(board[currCol][currRow-2].Claim == QuadCardData.OWNERTYPE.Opponent){
								// Same pairing as the adjacent top test: TopLeft and TopRight
								// against the far card's BottomLeft and BottomRight.
								float attacking1 = pHand[currCard].TopLeft;
								float attacking2 = pHand[currCard].TopRight;
								float defending1 = board[currCol][currRow-2].BottomLeft;
								float defending2 = board[currCol][currRow-2].BottomRight;
								//set globally
								offRow = currRow;
								offCol = currCol;
								defRow = currRow-2;
								defCol = currCol;
								offNum1 = 1;
								offNum2 = 2;
								defNum1 = 3;
								defNum2 = 4;
								//for the animation
								placeTime = 0.0f;
								if(ElementalBonus(pHand[currCard], board[currCol][currRow-2])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								// The law bonus is added without any Syx override, as in the other
								// ranged steps.
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol][currRow-2].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol][currRow-2].HandSlot;
										board[currCol][currRow-2].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol][currRow-2].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol][currRow-2].HandSlot;
										board[currCol][currRow-2].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}

				//check left
				if(!pauseForCompare && currTesting == 6){
	                // Two cells left, any element; currCol must be 2 or 3.
	                if(currCol > 1 && !lossState){
						//check if there is a card there
						if(board[currCol-2][currRow].id != 0){
							//compare against opponent's cards
							if(board[currCol-2][currRow].Claim == QuadCardData.OWNERTYPE.Opponent){
								float attacking1 = pHand[currCard].TopLeft;
								float attacking2 = pHand[currCard].BottomLeft;
								float defending1 = board[currCol-2][currRow].TopRight;
								float defending2 = board[currCol-2][currRow].BottomRight;
								offRow = currRow;
								offCol = currCol;
								defRow = currRow;
								defCol = currCol-2;
								offNum1 = 1;
								offNum2 = 3;
								defNum1 = 2;
								defNum2 = 4;
								placeTime = 0.0f;
								//attacking bonus
								if(ElementalBonus(pHand[currCard], board[currCol-2][currRow])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol-2][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol-2][currRow].HandSlot;
										board[currCol-2][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol-2][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol-2][currRow].HandSlot;
										board[currCol-2][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}

				//check right
				if(!pauseForCompare && currTesting == 7){
					// Two cells right, any element; currCol must be 0 or 1.
					if(currCol < 2 && !lossState){
						//check if there is a card there
						if(board[currCol+2][currRow].id != 0){
							//compare against opponent's cards
							if(board[currCol+2][currRow].Claim == QuadCardData.OWNERTYPE.Opponent){
								float attacking1 = pHand[currCard].TopRight;
								float attacking2 = pHand[currCard].BottomRight;
								float defending1 = board[currCol+2][currRow].TopLeft;
								float defending2 = board[currCol+2][currRow].BottomLeft;
								offRow = currRow;
								offCol = currCol;
								defRow = currRow;
								defCol = currCol+2;
								offNum1 = 2;
								offNum2 = 4;
								defNum1 = 1;
								defNum2 = 3;
								placeTime = 0.0f;
								//attacking bonus
								if(ElementalBonus(pHand[currCard], board[currCol+2][currRow])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol+2][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol+2][currRow].HandSlot;
										board[currCol+2][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol+2][currRow].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol+2][currRow].HandSlot;
										board[currCol+2][currRow].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}

				//check bottom
				if(!pauseForCompare && currTesting == 8){
	                // Two cells down, any element; currRow must be 0 or 1. This is the last sSonya
	                // step. A skip here leaves currTesting at 9, which only the sVax steps use.
	                if(currRow < 2 && !lossState){
						//check if there is a card there
						if(board[currCol][currRow+2].id != 0){
							//compare against opponent's cards
							if(board[currCol][currRow+2].Claim == QuadCardData.OWNERTYPE.Opponent){
								float attacking1 = pHand[currCard].BottomLeft;
								float attacking2 = pHand[currCard].BottomRight;
								float defending1 = board[currCol][currRow+2].TopLeft;
								float defending2 = board[currCol][currRow+2].TopRight;
								offRow = currRow;
								offCol = currCol;
								defRow = currRow+2;
								defCol = currCol;
								offNum1 = 3;
								offNum2 = 4;
								defNum1 = 1;
								defNum2 = 2;
								placeTime = 0.0f;
								if(ElementalBonus(pHand[currCard], board[currCol][currRow+2])){
									attacking1 += 1.5f;
									attacking2 += 1.5f;
									AddElemCounter(offRow,offCol,offNum1);
									AddElemCounter(offRow,offCol,offNum2);
								}else if(Globals.Global.sLaw){
									AddBonusDamage(offRow,offCol,offNum1);
									AddBonusDamage(offRow,offCol,offNum2);
								}
								if(Globals.Global.sLaw){
									attacking1 += lawBonus;
									attacking2 += lawBonus;
								}
								if(attacking1 > defending1){
									offColor1 = 1;defColor1 = -1;
								}else if(attacking1 < defending1){
									offColor1 = -1;defColor1 = 1;
								}else {
									offColor1 = 0; defColor1 = 0;
								}
								if(attacking2 > defending2){
									offColor2 = 1;defColor2 = -1;
								}else if(attacking2 < defending2){
									offColor2 = -1;defColor2 = 1;
								}else {
									offColor2 = 0; defColor2 = 0;
								}
								if(attacking1 > defending1 && attacking2 > defending2){
									//if defender is not already player owned
									if(board[currCol][currRow+2].OriginalOwner == QuadCardData.OWNERTYPE.Player){
										//even though there will be no changes, flip anyway to show a change to the player
										int hand = board[currCol][currRow+2].HandSlot;
										board[currCol][currRow+2].Claim = QuadCardData.OWNERTYPE.Player;
										//need to do this too, since the claim changes visually
										pHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}else if(board[currCol][currRow+2].OriginalOwner == QuadCardData.OWNERTYPE.Opponent){
										int hand = board[currCol][currRow+2].HandSlot;
										board[currCol][currRow+2].Claim = QuadCardData.OWNERTYPE.Player;
										fHand[hand].Claim = QuadCardData.OWNERTYPE.Player;
										cardFlip = -1;
										pauseForCompare = true;
										compare = CompareState.enlarging;
									}
								}else{
									cardFlip = 0;
									pauseForCompare = true;
									compare = CompareState.enlarging;
								}
							}else{
								//if this runs for the first check, skip to next check
								currTesting++;
							}
						}
						else {
							currTesting++;
						}
					}else{
						currTesting++;
					}
				}
			}
		}else{
			//check all four cells

			//check top
			if(!pauseForCompare && currTesting == 1){
				// Defensive branch, taken when CheckAllFour() is true. Only the four adjacent
				// neighbours are tested, and the player's card, rather than the neighbour, is at
				// stake. The off/def fields, placeTime, bonus counters and corner signs are
				// computed exactly as in the capture branch, so the bonuses still favour the
				// player's card.
				if(currRow > 0 && !lossState){
					//check if there is a card there
					if(board[currCol][currRow-1].id != 0){
						//compare against opponent's cards
						if(board[currCol][currRow-1].Claim == QuadCardData.OWNERTYPE.Opponent){
							// The top-edge pairing is unchanged: TopLeft vs BottomLeft and
							// TopRight vs BottomRight of the cell above.
							float attacking1 = pHand[currCard].TopLeft;
							float attacking2 = pHand[currCard].TopRight;
							float defending1 = board[currCol][currRow-1].BottomLeft;
							float defending2 = board[currCol][currRow-1].BottomRight;
							//set globally
							offRow = currRow;
							offCol = currCol;
							defRow = currRow-1;
							defCol = currCol;
							offNum1 = 1;
							offNum2 = 2;
							defNum1 = 3;
							defNum2 = 4;
							//for the animation
							placeTime = 0.0f;
							if(ElementalBonus(pHand[currCard], board[currCol][currRow-1])){
								attacking1 += 1.5f;
								attacking2 += 1.5f;
								AddElemCounter(offRow,offCol,offNum1);
								AddElemCounter(offRow,offCol,offNum2);
							}else if(Globals.Global.sLaw){
								AddBonusDamage(offRow,offCol,offNum1);
								AddBonusDamage(offRow,offCol,offNum2);
							}
							// The Syx override applies here too, and it can stop a Nox neighbour
							// from winning either pair.
							if(Globals.Global.sSyx && board[currCol][currRow-1].Element == QuadCardData.CARDELEMTYPE.Nox){
								attacking1 = 100;
								attacking2 = 100;
								AddSyxDamage(offRow,offCol,offNum1);
								AddSyxDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sLaw){
								attacking1 += lawBonus;
								attacking2 += lawBonus;
							}
							if(attacking1 > defending1){
								offColor1 = 1;defColor1 = -1;
							}else if(attacking1 < defending1){
								offColor1 = -1;defColor1 = 1;
							}else {
								offColor1 = 0; defColor1 = 0;
							}
							if(attacking2 > defending2){
								offColor2 = 1;defColor2 = -1;
							}else if(attacking2 < defending2){
								offColor2 = -1;defColor2 = 1;
							}else {
								offColor2 = 0; defColor2 = 0;
							}
							// This is the mirror of a capture: the defender must be strictly
							// higher on both pairs after the player's bonuses. Any other result,
							// ties included, leaves pauseForCompare false and currTesting
							// unchanged in this block. The later steps then do not match in this
							// call.
							if(defending1 > attacking1 && defending2 > attacking2){
								// lossState keeps every later step, in this call and in later
								// ones, from comparing. lostPlace and cardFlip 2 record this
								// outcome in shared fields.
								lossState = true;
								lostPlace = true;
								cardFlip = 2;
								// Ownership moves the other way: the player's own card becomes the
								// Opponent's, both in pHand at currCard and on the board at the
								// current cell.
								pHand[currCard].Claim = QuadCardData.OWNERTYPE.Opponent;
								board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Opponent;
								pauseForCompare = true;
								compare = CompareState.enlarging;
							}
						}else{
							//if this runs for the first check, skip to next check
							currTesting++;
						}
					}
					else {
						currTesting++;
					}
				}else{
					currTesting++;
				}
			}

			//check left
			if(!pauseForCompare && currTesting == 2){
                // The left neighbour exists only for columns 1 to 3, and the step is skipped once
                // lossState is set.
                if(currCol > 0 && !lossState){
					//check if there is a card there
					if(board[currCol-1][currRow].id != 0){
						//compare against opponent's cards
						if(board[currCol-1][currRow].Claim == QuadCardData.OWNERTYPE.Opponent){
							float attacking1 = pHand[currCard].TopLeft;
							float attacking2 = pHand[currCard].BottomLeft;
							float defending1 = board[currCol-1][currRow].TopRight;
							float defending2 = board[currCol-1][currRow].BottomRight;
							offRow = currRow;
							offCol = currCol;
							defRow = currRow;
							defCol = currCol-1;
							offNum1 = 1;
							offNum2 = 3;
							defNum1 = 2;
							defNum2 = 4;
							placeTime = 0.0f;
							//attacking bonus
							if(ElementalBonus(pHand[currCard], board[currCol-1][currRow])){
								attacking1 += 1.5f;
								attacking2 += 1.5f;
								AddElemCounter(offRow,offCol,offNum1);
								AddElemCounter(offRow,offCol,offNum2);
							}else if(Globals.Global.sLaw){
								AddBonusDamage(offRow,offCol,offNum1);
								AddBonusDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sSyx && board[currCol-1][currRow].Element == QuadCardData.CARDELEMTYPE.Nox){
								attacking1 = 100;
								attacking2 = 100;
								AddSyxDamage(offRow,offCol,offNum1);
								AddSyxDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sLaw){
								attacking1 += lawBonus;
								attacking2 += lawBonus;
							}
							if(attacking1 > defending1){
								offColor1 = 1;defColor1 = -1;
							}else if(attacking1 < defending1){
								offColor1 = -1;defColor1 = 1;
							}else {
								offColor1 = 0; defColor1 = 0;
							}
							if(attacking2 > defending2){
								offColor2 = 1;defColor2 = -1;
							}else if(attacking2 < defending2){
								offColor2 = -1;defColor2 = 1;
							}else {
								offColor2 = 0; defColor2 = 0;
							}
							// A double loss to the left neighbour ends the sequence the same way
							// as one from above.
							if(defending1 > attacking1 && defending2 > attacking2){
								lossState = true;
								lostPlace = true;
								cardFlip = 2;
								pHand[currCard].Claim = QuadCardData.OWNERTYPE.Opponent;
								board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Opponent;
								pauseForCompare = true;
								compare = CompareState.enlarging;
							}
						}else{
							//if this runs for the first check, skip to next check
							currTesting++;
						}
					}
					else {
						currTesting++;
					}
				}else{
					currTesting++;
				}
			}

			//check right
			if(!pauseForCompare && currTesting == 3){
				// The right neighbour needs currCol 0 to 2.
				if(currCol < 3 && !lossState){
					//check if there is a card there
					if(board[currCol+1][currRow].id != 0){
						//compare against opponent's cards
						if(board[currCol+1][currRow].Claim == QuadCardData.OWNERTYPE.Opponent){
							float attacking1 = pHand[currCard].TopRight;
							float attacking2 = pHand[currCard].BottomRight;
							float defending1 = board[currCol+1][currRow].TopLeft;
							float defending2 = board[currCol+1][currRow].BottomLeft;
							offRow = currRow;
							offCol = currCol;
							defRow = currRow;
							defCol = currCol+1;
							offNum1 = 2;
							offNum2 = 4;
							defNum1 = 1;
							defNum2 = 3;
							placeTime = 0.0f;
							//attacking bonus
							if(ElementalBonus(pHand[currCard], board[currCol+1][currRow])){
								attacking1 += 1.5f;
								attacking2 += 1.5f;
								AddElemCounter(offRow,offCol,offNum1);
								AddElemCounter(offRow,offCol,offNum2);
							}else if(Globals.Global.sLaw){
								AddBonusDamage(offRow,offCol,offNum1);
								AddBonusDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sSyx && board[currCol+1][currRow].Element == QuadCardData.CARDELEMTYPE.Nox){
								attacking1 = 100.0f;
								attacking2 = 100.0f;
								AddSyxDamage(offRow,offCol,offNum1);
								AddSyxDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sLaw){
								attacking1 += lawBonus;
								attacking2 += lawBonus;
							}
							if(attacking1 > defending1){
								offColor1 = 1;defColor1 = -1;
							}else if(attacking1 < defending1){
								offColor1 = -1;defColor1 = 1;
							}else {
								offColor1 = 0; defColor1 = 0;
							}
							if(attacking2 > defending2){
								offColor2 = 1;defColor2 = -1;
							}else if(attacking2 < defending2){
								offColor2 = -1;defColor2 = 1;
							}else {
								offColor2 = 0; defColor2 = 0;
							}
							// Defender strictly higher on both right-facing pairs: the player's
							// card goes to the Opponent.
							if(defending1 > attacking1 && defending2 > attacking2){
								lossState = true;
								lostPlace = true;
								cardFlip = 2;
								pHand[currCard].Claim = QuadCardData.OWNERTYPE.Opponent;
								board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Opponent;
								pauseForCompare = true;
								compare = CompareState.enlarging;
							}
						}else{
							//if this runs for the first check, skip to next check
							currTesting++;
						}
					}
					else {
						currTesting++;
					}
				}else{
					currTesting++;
				}
			}

			//check bottom
			if(!pauseForCompare && currTesting == 4){
                // The bottom neighbour needs currRow 0 to 2. This is the last step of this branch;
                // a skip here leaves currTesting at 5, which this branch never tests.
                if(currRow < 3 && !lossState){
					//check if there is a card there
					if(board[currCol][currRow+1].id != 0){
						//compare against opponent's cards
						if(board[currCol][currRow+1].Claim == QuadCardData.OWNERTYPE.Opponent){
							float attacking1 = pHand[currCard].BottomLeft;
							float attacking2 = pHand[currCard].BottomRight;
							float defending1 = board[currCol][currRow+1].TopLeft;
							float defending2 = board[currCol][currRow+1].TopRight;
							offRow = currRow;
							offCol = currCol;
							defRow = currRow+1;
							defCol = currCol;
							offNum1 = 3;
							offNum2 = 4;
							defNum1 = 1;
							defNum2 = 2;
							placeTime = 0.0f;
							if(ElementalBonus(pHand[currCard], board[currCol][currRow+1])){
								attacking1 += 1.5f;
								attacking2 += 1.5f;
								AddElemCounter(offRow,offCol,offNum1);
								AddElemCounter(offRow,offCol,offNum2);
							}else if(Globals.Global.sLaw){
								AddBonusDamage(offRow,offCol,offNum1);
								AddBonusDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sSyx && board[currCol][currRow+1].Element == QuadCardData.CARDELEMTYPE.Nox){
								attacking1 = 100;
								attacking2 = 100;
								AddSyxDamage(offRow,offCol,offNum1);
								AddSyxDamage(offRow,offCol,offNum2);
							}
							if(Globals.Global.sLaw){
								attacking1 += lawBonus;
								attacking2 += lawBonus;
							}
							if(attacking1 > defending1){
								offColor1 = 1;defColor1 = -1;
							}else if(attacking1 < defending1){
								offColor1 = -1;defColor1 = 1;
							}else {
								offColor1 = 0; defColor1 = 0;
							}
							if(attacking2 > defending2){
								offColor2 = 1;defColor2 = -1;
							}else if(attacking2 < defending2){
								offColor2 = -1;defColor2 = 1;
							}else {
								offColor2 = 0; defColor2 = 0;
							}
							// The final loss check works like the other three: strict wins by the
							// cell below on both pairs turn the player's card over and set
							// lossState.
							if(defending1 > attacking1 && defending2 > attacking2){
								lossState = true;
								lostPlace = true;
								cardFlip = 2;
								pHand[currCard].Claim = QuadCardData.OWNERTYPE.Opponent;
								board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Opponent;
								pauseForCompare = true;
								compare = CompareState.enlarging;
							}
						}else{
							//if this runs for the first check, skip to next check
							currTesting++;
						}
					}
					else {
						currTesting++;
					}
				}else{
					currTesting++;
				}
			}

		}
	}
}
