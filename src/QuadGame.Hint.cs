/*
 * Suggests a move in a card game on a 4 by 4 board and marks it with a hint square. Hint scores
 * every pair of an empty slot and an unplaced card in pHand, using the HintCheck, Enclosed and
 * Empty helpers. It then sorts the scored moves by weight and returns the best slot index.
 * PlaceHintSquare draws hintCard at hintSlot using the same column and row mapping, and
 * HideHintSquare clears hintSlot to -1 and hides the card.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Globals;


public partial class QuadGame:MonoBehaviour {

	/// <summary>
	/// One candidate move: slot index 0 to 15, index into pHand, and score.
	/// </summary>
	public struct AIMOVE {
		public int spot, cardNo, weight;
	}

	public enum CardGameState {
		none,
		deckchoose,
		manualchoose,
		firstturncheck,
		playerpick,
		playerplace,
		foeturn,
		gameover,
		abandon,
		gettingreward,
		comparing,
		title,
		chooseCharacter,
		chooseOpponent,
		charBrowse,
		credits,
		deckGame,
		manualCards,
		foeWaiting,
		matchwaiting,
		verFail
	}

	public enum CompareState {
		none, enlarging, pause, flipping, shrinking, done
	}


	// return the best AI move for the hand ///////////////////
	public int Hint() {
		
		moves = new List<AIMOVE> ();
		// Slot s is board[s%4][s/4], column then row; s = 6 is board[2][1].
		for (int s = 0; s < 16; s++) {
			if (board[s%4][s/4].id == 0) {

				int aboveClaim, belowClaim, leftClaim, rightClaim;
				aboveClaim = belowClaim = leftClaim = rightClaim = 0;

				for (int cd = 0; cd < pHand.Count; cd++) {
					AIMOVE move = new AIMOVE ();
					move.cardNo = cd;
					move.spot = s;
					move.weight = 0;
					if (!pHand [cd].isPlaced) {
						aboveClaim = HintCheckAbove (s, cd);
						belowClaim = HintCheckBelow (s, cd);
						leftClaim = HintCheckToLeft (s, cd);
						rightClaim = HintCheckToRight (s, cd);
						// A negative result from any side check costs 100 points. Otherwise the
						// move gets a base point, plus 3 for each side returning 1, plus 3 more
						// when that side is also enclosed. For example, claims above and to the
						// left with the left enclosed give 1+3+3+3 = 10.
						if (aboveClaim >= 0 && belowClaim >= 0 && leftClaim >= 0 && rightClaim >= 0) {
							move.weight++;
							if (aboveClaim == 1) {
								move.weight+=3;
							}
							if (belowClaim == 1) {
								move.weight+=3;
								}
							if (leftClaim == 1) {
								move.weight+=3;
								}
							if (rightClaim == 1) {
								move.weight+=3;
							}
							if (aboveClaim == 1 && AboveEnclosed(s,cd)) {
								move.weight+=3;
							}
							if (belowClaim == 1 && BelowEnclosed(s,cd)) {
								move.weight+=3;
							}
							if (leftClaim == 1 && LeftEnclosed(s,cd)) {
								move.weight+=3;
							}
							if (rightClaim == 1 && RightEnclosed(s,cd)) {
								move.weight+=3;
							}
						} else {
							move.weight -= 100;
						}
						// Next to an empty neighbour, each facing corner of 5 or more adds 1 and
						// each below 3 subtracts 1. Next to a filled neighbour, each facing corner
						// below 3 adds 1.
						if (EmptyAbove(s,cd)) {
							if (pHand[cd].TopLeft >= 5) {
								move.weight++;
							} else if (pHand[cd].TopLeft < 3) {
								move.weight--;
							}
							if (pHand[cd].TopRight >= 5) {
								move.weight++;
							} else if (pHand[cd].TopRight < 3) {
								move.weight--;
							}
						} else {
							if (pHand[cd].TopLeft < 3) {
								move.weight++;
							}
							if (pHand[cd].TopRight < 3) {
								move.weight++;
							}
						}
						if (EmptyBelow(s,cd)) {
							if (pHand[cd].BottomLeft >= 5) {
								move.weight++;
							} else if (pHand[cd].BottomLeft < 3) {
								move.weight--;
							}
							if (pHand[cd].BottomRight >= 5) {
								move.weight++;
							} else if (pHand[cd].BottomRight < 3) {
								move.weight--;
							}
						} else {
							if (pHand[cd].BottomLeft < 3) {
								move.weight++;
							}
							if (pHand[cd].BottomRight < 3) {
								move.weight++;
							}
						}
						if (EmptyLeft(s,cd)) {
							if (pHand[cd].TopLeft >= 5) {
								move.weight++;
							} else if (pHand[cd].TopLeft < 3) {
								move.weight--;
							}
							if (pHand[cd].BottomLeft >= 5) {
								move.weight++;
							} else if (pHand[cd].BottomLeft < 3) {
								move.weight--;
							}
						} else {
							if (pHand[cd].TopLeft < 3) {
								move.weight++;
							}
							if (pHand[cd].BottomLeft < 3) {
								move.weight++;
							}
						}
						if (EmptyRight(s,cd)) {
							if (pHand[cd].TopRight >= 5) {
								move.weight++;
							} else if (pHand[cd].TopRight < 3) {
								move.weight--;
							}
							if (pHand[cd].BottomRight >= 5) {
								move.weight++;
							} else if (pHand[cd].BottomRight < 3) {
								move.weight--;
							}
						} else {
							if (pHand[cd].TopRight < 3) {
								move.weight++;
							}
							if (pHand[cd].BottomRight < 3) {
								move.weight++;
							}
						}
						// A corner total below 15 adds 2, from 15 to 21 adds 1, exactly 22 adds
						// nothing, and 23 or more subtracts 1. A total of 20 gives +1.
						int cornerTotal = pHand[cd].TopLeft + pHand[cd].TopRight + pHand[cd].BottomLeft + pHand[cd].BottomRight;
						if (cornerTotal < 15) {
							move.weight+=2;
						} else if (cornerTotal < 22) {
							move.weight+=1;
						} else if (cornerTotal >= 23) {
							move.weight-=1;
						}
			
						moves.Add (move);
					}
				}
			}
		}
		// Sorts by descending weight; List.Sort is not stable, so the order of tied moves is
		// unspecified. There must be at least one empty slot and one unplaced card; otherwise
		// moves is empty and moves[0] throws.
		moves.Sort((p,q)=>{return q.weight.CompareTo(p.weight);});
		// Only the slot is returned; the chosen card index stays in moves.
		return moves[0].spot;
	}
	/////////////////////////////////////////////////////

	void PlaceHintSquare() {
		hintFlash = 0;
		hintFlashDir = 1;
		hintCard.SetActive (true);
		// Uses hintSlot as a slot 0 to 15: x moves right by cardDelta per column and y moves down
		// by cardDelta per row. Slot 6 sits at topLeftSquare plus (2*cardDelta, -1*cardDelta).
		hintCard.GetComponent<RectTransform>().anchoredPosition = new Vector2(topLeftSquare.x + cardDelta * (hintSlot%4),topLeftSquare.y - cardDelta * (hintSlot/4));
		// Tints the square and its "Image" and "Overlay" children the same blue.
		hintCard.GetComponent<Image> ().color = blue;
		hintCard.transform.FindChild ("Image").GetComponent<Image> ().color = blue;
		hintCard.transform.FindChild ("Overlay").GetComponent<Image> ().color = blue;
	}

	void HideHintSquare() {
		// -1 means no hint is shown.
		hintSlot = -1;
		hintFlash = 0;
		hintFlashDir = 1;
		hintCard.SetActive (false);
	}


}
