/*
 * Scores card-edge matchups on a 4x4 grid and sets up a match's boards, hands and card objects. A
 * square index 0–15 maps to column x = square % 4 and row y = square / 4, and the grids are
 * indexed [x][y]. The Check methods test a foe hand card (fHand) against a Player-claimed
 * neighbour on board, the HintCheck methods test a player hand card (pHand) against an
 * Opponent-claimed neighbour, and HypoPlayerCap applies captures on hypoBoard instead of reporting
 * them. SetupFoe and DealCards add to and read lists that Initialize creates, so Initialize has to
 * run first.
 */
using Globals;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
public partial class QuadGame : MonoBehaviour {
    /// <summary>
    /// Plays out a player placement of catalog card cardID at square on hypoBoard, flipping
    /// captured neighbours to Player or the placed square to Opponent. The placed card's corners
    /// come from Global.cardList, not from hypoBoard[x][y]. Sides are tried in the order above,
    /// below, left, right. Only the above check skips the test that the placed square is still
    /// Player's; the later three stop as soon as an earlier side has lost the square.
    /// </summary>
    public void HypoPlayerCap(int square, int cardID) {
        // Example: square 6 gives x = 2, y = 1, so the neighbour above is [2][0] and the one below
        // is [2][2].
        int x = square % 4, y = square / 4;
        // cardID is 1-based, so cardID 5 reads Global.cardList[4].
        cardID--;
        // Only occupied squares (id != 0) held by the Opponent are contested; the placed card's
        // top corners face the upper card's bottom corners.
        if (y > 0 && hypoBoard[x][y - 1].id != 0 && hypoBoard[x][y - 1].Claim == QuadCardData.OWNERTYPE.Opponent) {
            //cap compare      
            float tL = Global.cardList[cardID].TopLeft, tR = Global.cardList[cardID].TopRight,
                  bL = hypoBoard[x][y - 1].BottomLeft, bR = hypoBoard[x][y - 1].BottomRight;
            // The elemental bonus adds 1.5 to both attacking corners. Example: top 4/3 against
            // bottom 5/2 fails without it (4 < 5), but with it 5.5 > 5 and 4.5 > 2, so the upper
            // card is captured.
            if (ElementalBonus(Global.cardList[cardID], hypoBoard[x][y - 1])) {
                tL += 1.5f; tR += 1.5f;
            }
            // A capture needs both corners strictly greater. The reverse case loses the placed
            // square, and a split result or any tie changes nothing.
            if (tL > bL && tR > bR) {
                hypoBoard[x][y - 1].Claim = QuadCardData.OWNERTYPE.Player;
            } else if (bL > tL && bR > tR) {
                hypoBoard[x][y].Claim = QuadCardData.OWNERTYPE.Opponent;
            }
        }
        // Below compares the placed card's bottom corners with the lower card's top corners.
        if (y < 3 && hypoBoard[x][y].Claim == QuadCardData.OWNERTYPE.Player && hypoBoard[x][y + 1].id != 0 && hypoBoard[x][y + 1].Claim == QuadCardData.OWNERTYPE.Opponent) {
            //cap compare      
            float bL = Global.cardList[cardID].BottomLeft, bR = Global.cardList[cardID].BottomRight,
                  tL = hypoBoard[x][y + 1].TopLeft, tR = hypoBoard[x][y + 1].TopRight;
            if (ElementalBonus(Global.cardList[cardID], hypoBoard[x][y + 1])) {
                bL += 1.5f; bR += 1.5f;
            }
            if (bL > tL && bR > tR) {
                hypoBoard[x][y + 1].Claim = QuadCardData.OWNERTYPE.Player;
            } else if (tL > bL && tR > bR) {
                hypoBoard[x][y].Claim = QuadCardData.OWNERTYPE.Opponent;
            }
        }
        // Left pits the placed card's left corners (TopLeft, BottomLeft) against the neighbour's
        // right corners.
        if (x > 0 && hypoBoard[x][y].Claim == QuadCardData.OWNERTYPE.Player && hypoBoard[x - 1][y].id != 0 && hypoBoard[x - 1][y].Claim == QuadCardData.OWNERTYPE.Opponent) {
            //cap compare      
            float tL = Global.cardList[cardID].TopLeft, bL = Global.cardList[cardID].BottomLeft,
                  tR = hypoBoard[x - 1][y].TopRight, bR = hypoBoard[x - 1][y].BottomRight;
            if (ElementalBonus(Global.cardList[cardID], hypoBoard[x - 1][y])) {
                tL += 1.5f; bL += 1.5f;
            }
            if (tL > tR && bL > bR) {
                hypoBoard[x - 1][y].Claim = QuadCardData.OWNERTYPE.Player;
            } else if (tR > tL && bR > bL) {
                hypoBoard[x][y].Claim = QuadCardData.OWNERTYPE.Opponent;
            }
        }
        // Right pits the placed card's right corners against the neighbour's left corners.
        if (x < 3 && hypoBoard[x][y].Claim == QuadCardData.OWNERTYPE.Player && hypoBoard[x + 1][y].id != 0 && hypoBoard[x + 1][y].Claim == QuadCardData.OWNERTYPE.Opponent) {
            //cap compare      
            float tR = Global.cardList[cardID].TopRight, bR = Global.cardList[cardID].BottomRight,
                  tL = hypoBoard[x + 1][y].TopLeft, bL = hypoBoard[x + 1][y].BottomLeft;
            if (ElementalBonus(Global.cardList[cardID], hypoBoard[x + 1][y])) {
                tR += 1.5f; bR += 1.5f;
            }
            if (tR > tL && bR > bL) {
                hypoBoard[x + 1][y].Claim = QuadCardData.OWNERTYPE.Player;
            } else if (tL > tR && bL > bR) {
                hypoBoard[x][y].Claim = QuadCardData.OWNERTYPE.Opponent;
            }
        }
    }
    /// <summary>
    /// Reports what foe hand card c would do against a Player-held card above square, without
    /// changing board: 1 if it would capture, -1 if it would be captured, 0 otherwise. It also
    /// returns 0 off the top edge, for an empty square, for a card not held by the Player, and for
    /// split or tied corners.
    /// </summary>
    public int CheckAbove(int square, int c) {
        int x = square % 4, y = square / 4;
        if (y > 0) { if (board[x][y - 1].id != 0) {
                if (board[x][y - 1].Claim == QuadCardData.OWNERTYPE.Player) {
                    //cap compare      
                    float tL = fHand[c].TopLeft, tR = fHand[c].TopRight,
                          bL = board[x][y - 1].BottomLeft, bR = board[x][y - 1].BottomRight;
                    // The bonus helps only the hand card. Example: 2/2 against 3/1 becomes 3.5/3.5
                    // and returns 1.
                    if (ElementalBonus(fHand[c], board[x][y - 1])) {
                        tL += 1.5f; tR += 1.5f;
                    }
                    if (tL > bL && tR > bR) {
                        return 1;
                    } else if (bL > tL && bR > tR) {
                        return -1;
                    }
                    return 0;
                }
                return 0;
            }
            return 0;
        }
        return 0;
    }
    /// <summary>
    /// Same scoring as CheckAbove against the card below, using fHand[c]'s bottom corners against
    /// that card's top corners. It returns 0 on the bottom row (y = 3).
    /// </summary>
    public int CheckBelow(int square, int c) {
        int x = square % 4, y = square / 4;
        if (y < 3) { if (board[x][y + 1].id != 0) {
                if (board[x][y + 1].Claim == QuadCardData.OWNERTYPE.Player) {
                    //cap compare    
                     float bL = fHand[c].BottomLeft, bR = fHand[c].BottomRight,
                           tL = board[x][y + 1].TopLeft, tR = board[x][y + 1].TopRight;
                    if (ElementalBonus(fHand[c], board[x][y + 1])) {
                        bL += 1.5f; bR += 1.5f;
                    }
                    if (bL > tL && bR > tR) {
                        return 1;
                    } else if (tL > bL && tR > bR) {
                        return -1;
                    }
                    return 0;
                }
                return 0;
            }
            return 0;
        }
        return 0;
    }
    /// <summary>
    /// Same scoring against the card to the left, using fHand[c]'s left corners against that card's
    /// right corners. It returns 0 in column 0.
    /// </summary>
    public int CheckToLeft(int square, int c) {
        int x = square % 4, y = square / 4;
        if (x > 0) { if (board[x - 1][y].id != 0) {
                if (board[x - 1][y].Claim == QuadCardData.OWNERTYPE.Player) {
                    //cap compare      
                    float tL = fHand[c].TopLeft, bL = fHand[c].BottomLeft,
                          tR = board[x - 1][y].TopRight, bR = board[x - 1][y].BottomRight;
                    if (ElementalBonus(fHand[c], board[x - 1][y])) {
                        tL += 1.5f; bL += 1.5f;
                    }
                    if (tL > tR && bL > bR) {
                        return 1;
                    } else if (tR > tL && bR > bL) {
                        return -1;
                    }
                    return 0;
                }
                return 0;
            }
            return 0;
        }
        return 0;
    }
    /// <summary>
    /// Same scoring against the card to the right, using fHand[c]'s right corners against that
    /// card's left corners. It returns 0 in column 3.
    /// </summary>
    public int CheckToRight(int square, int c) {
        int x = square % 4, y = square / 4;
        if (x < 3) { if (board[x + 1][y].id != 0) {
                if (board[x + 1][y].Claim == QuadCardData.OWNERTYPE.Player) {
                    //cap compare    
                     float tR = fHand[c].TopRight, bR = fHand[c].BottomRight,
                           tL = board[x + 1][y].TopLeft, bL = board[x + 1][y].BottomLeft;
                    if (ElementalBonus(fHand[c], board[x + 1][y])) {
                        tR += 1.5f; bR += 1.5f;
                    }
                    if (tR > tL && bR > bL) {
                        return 1;
                    } else if (tL > tR && bL > bR) {
                        return -1;
                    }
                    return 0;
                }
                return 0;
            }
            return 0;
        }
        return 0;
    }
    /// <summary>
    /// Mirror of CheckAbove for the player: pHand[c] against an Opponent-held card above. The
    /// return codes are the same (1 capture, -1 captured, 0 neither), and board is not modified.
    /// </summary>
    public int HintCheckAbove(int square, int c) {
        int x = square % 4, y = square / 4;
        if (y > 0) { if (board[x][y - 1].id != 0) {
                if (board[x][y - 1].Claim == QuadCardData.OWNERTYPE.Opponent) {
                    //cap compare      
                    float tL = pHand[c].TopLeft, tR = pHand[c].TopRight,
                          bL = board[x][y - 1].BottomLeft, bR = board[x][y - 1].BottomRight;
                    if (ElementalBonus(pHand[c], board[x][y - 1])) {
                        tL += 1.5f; tR += 1.5f;
                    }
                    if (tL > bL && tR > bR) {
                        return 1;
                    } else if (bL > tL && bR > tR) {
                        return -1;
                    }
                    return 0;
                }
                return 0;
            }
            return 0;
        }
        return 0;
    }
    /// <summary>
    /// Player-side version of CheckBelow: pHand[c]'s bottom corners against an Opponent card's top
    /// corners.
    /// </summary>
    public int HintCheckBelow(int square, int c) {
        int x = square % 4, y = square / 4;
        if (y < 3) { if (board[x][y + 1].id != 0) {
                if (board[x][y + 1].Claim == QuadCardData.OWNERTYPE.Opponent) {
                    //cap compare      
                    float bL = pHand[c].BottomLeft, bR = pHand[c].BottomRight,
                          tL = board[x][y + 1].TopLeft, tR = board[x][y + 1].TopRight;
                    if (ElementalBonus(pHand[c], board[x][y + 1])) {
                        bL += 1.5f; bR += 1.5f;
                    }
                    if (bL > tL && bR > tR) {
                        return 1;
                    } else if (tL > bL && tR > bR) {
                        return -1;
                    }
                    return 0;
                }
                return 0;
            }
            return 0;
        }
        return 0;
    }
    /// <summary>
    /// Player-side version of CheckToLeft: pHand[c]'s left corners against an Opponent card's right
    /// corners.
    /// </summary>
    public int HintCheckToLeft(int square, int c) {
        int x = square % 4, y = square / 4;
        if (x > 0) { if (board[x - 1][y].id != 0) {
                if (board[x - 1][y].Claim == QuadCardData.OWNERTYPE.Opponent) {
                    //cap compare      
                    float tL = pHand[c].TopLeft, bL = pHand[c].BottomLeft,
                          tR = board[x - 1][y].TopRight, bR = board[x - 1][y].BottomRight;
                    if (ElementalBonus(pHand[c], board[x - 1][y])) {
                        tL += 1.5f; bL += 1.5f;
                    }
                    if (tL > tR && bL > bR) {
                        return 1;
                    } else if (tR > tL && bR > bL) {
                        return -1;
                    }
                    return 0;
                }
                return 0;
            }
            return 0;
        }
        return 0;
    }
    /// <summary>
    /// Player-side version of CheckToRight: pHand[c]'s right corners against an Opponent card's
    /// left corners.
    /// </summary>
    public int HintCheckToRight(int square, int c) {
        int x = square % 4, y = square / 4;
        if (x < 3) { if (board[x + 1][y].id != 0) {
                if (board[x + 1][y].Claim == QuadCardData.OWNERTYPE.Opponent) {
                    //cap compare   
                     float tR = pHand[c].TopRight, bR = pHand[c].BottomRight,
                           tL = board[x + 1][y].TopLeft, bL = board[x + 1][y].BottomLeft;
                    if (ElementalBonus(pHand[c], board[x + 1][y])) {
                        tR += 1.5f; bR += 1.5f;
                    }
                    if (tR > tL && bR > bL) {
                        return 1;
                    } else if (tL > tR && bL > bR) {
                        return -1;
                    }
                    return 0;
                }
                return 0;
            }
            return 0;
        }
        return 0;
    }
    /// <summary>
    /// Fills fHand with ten cards and builds a visible front and a hidden back object for each.
    /// Online, the ten ids come from Global.onlineFoeDeck; offline, cardPool is shuffled in place,
    /// so the caller's list is reordered. The pool needs at least ten entries, or the indexing
    /// below throws ArgumentOutOfRangeException.
    /// </summary>
    public void SetupFoe(string name, int diffRating, int foe, int wagerValue, List<int> alwaysUse, List<int> cardPool) {
        QuadCardData card;
        if (alwaysUse == null || alwaysUse.Count == 0) {
            alwaysUse = new List<int>();
        }
        if (Global.playingOnline) {
            //Copy deck to foe deck
            cardPool = Global.onlineFoeDeck;
        } else {
            //Randomize Deck
            for (int i = 0; i < cardPool.Count; i++) {
                int temp = cardPool[i];
                // Random.Range with int arguments excludes its maximum, so randomIndex lies in [i,
                // Count-1] and may equal i. That gives a Fisher–Yates shuffle.
                int randomIndex = Random.Range(i, cardPool.Count);
                cardPool[i] = cardPool[randomIndex];
                cardPool[randomIndex] = temp;
            }
        }
        //Take top 10 cards as foes
        for (int i = 0; i < 10; i++) {
            // Each card is a new QuadCardData whose data comes from Set with the pool id.
            card = new QuadCardData();
            card.Set(cardPool[i]);
            fHand.Add(card);
        }
        //Loop Creating Cards
        for (int i = 0; i < fHand.Count; i++) {
            fHand[i].OriginalOwner = QuadCardData.OWNERTYPE.Opponent; 
            fHand[i].Claim = QuadCardData.OWNERTYPE.Opponent;
            fHand[i].HandSlot = i;
            // Each card is cloned from the cardBase template and given the template's parent, so
            // it shares its layout. SetAsLastSibling draws it above the cards made before it.
            GameObject cObj = (GameObject)Instantiate(cardBase, Vector3.zero, Quaternion.identity);
            //Reparent
            cObj.transform.SetParent(cardBase.transform.parent);
            cObj.transform.SetAsLastSibling();
            // SetParent keeps world scale by default and so may change the local scale. Copying
            // the template's localScale afterwards makes every clone match the template.
            cObj.transform.localScale = cardBase.transform.localScale;
            //Set Gradient by Element
            cObj.transform.FindChild("Body").GetComponent<Image>().sprite = bB;
            if (fHand[i].Element == QuadCardData.CARDELEMTYPE.Fire) {
                cObj.transform.FindChild("Gradient").GetComponent<Image>().sprite = fG;
                cObj.transform.FindChild("Elem Right").GetComponent<Image>().sprite = fE;
                // vertex2 tints all four corner labels with the element's colour.
                cObj.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                cObj.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                cObj.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                cObj.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
            } else if (fHand[i].Element == QuadCardData.CARDELEMTYPE.Ice) {
                cObj.transform.FindChild("Gradient").GetComponent<Image>().sprite = iG;
                cObj.transform.FindChild("Elem Right").GetComponent<Image>().sprite = iE;
                cObj.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
                cObj.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
                cObj.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
                cObj.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
            } else if (fHand[i].Element == QuadCardData.CARDELEMTYPE.Sky) {
                cObj.transform.FindChild("Gradient").GetComponent<Image>().sprite = sG;
                cObj.transform.FindChild("Elem Right").GetComponent<Image>().sprite = sE;
                cObj.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                cObj.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                cObj.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                cObj.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
            } else if (fHand[i].Element == QuadCardData.CARDELEMTYPE.Nox) {
                cObj.transform.FindChild("Gradient").GetComponent<Image>().sprite = nG;
                cObj.transform.FindChild("Elem Right").GetComponent<Image>().sprite = nE;
                cObj.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
                cObj.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
                cObj.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
                cObj.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
            }
            //Set Corners Nums
            cObj.transform.FindChild("TL").GetComponent<Text>().text = fHand[i].TopLeft.ToString();
            cObj.transform.FindChild("TR").GetComponent<Text>().text = fHand[i].TopRight.ToString();
            cObj.transform.FindChild("BL").GetComponent<Text>().text = fHand[i].BottomLeft.ToString();
            cObj.transform.FindChild("BR").GetComponent<Text>().text = fHand[i].BottomRight.ToString();
            //Set Image
            cObj.transform.FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/"+fHand[i].ImageName);
            // The negative x scale mirrors the art horizontally at half size.
            cObj.transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(-0.5f, 0.5f, 1f);
            fCards.Add(cObj);
            // Each front has a matching back at the same index, so fCards[i], fCardBacks[i] and
            // fHand[i] describe the same card.
            GameObject cObjB = (GameObject)Instantiate(cardBackBase, Vector3.zero, Quaternion.identity);
            cObjB.transform.SetParent(cardBase.transform.parent);
            cObjB.transform.SetAsLastSibling();
            cObjB.transform.localScale = cardBase.transform.localScale;
            fCardBacks.Add(cObjB);
        }
    }
    /// <summary>
    /// Resets match state. It builds two 4x4 grids of cards set with 0, which the checks treat as
    /// empty by their id test. It also makes empty hand and object lists, turns off online play and
    /// the network controller, and zeroes both vortex counters.
    /// </summary>
    public void Initialize() {
        //Build board
        board = new List<List<QuadCardData>>();
        hypoBoard = new List<List<QuadCardData>>();
        for (int i = 0; i < 4; i++) {
            board.Add(new List<QuadCardData>());
            hypoBoard.Add(new List<QuadCardData>());
            for (int j = 0; j < 4; j++) {
                // board and hypoBoard get separate objects for each square, so changes to
                // hypoBoard never reach board.
                QuadCardData c = new QuadCardData(); c.Set(0); board[i].Add(c);
                QuadCardData h = new QuadCardData(); h.Set(0); hypoBoard[i].Add(h);
            }
        }
        pHand = new List<QuadCardData>();
        fHand = new List<QuadCardData>();
        pCards = new List<GameObject>();
        fCards = new List<GameObject>();
        fCardBacks = new List<GameObject>();
        // Ten zero entries match the ten ids SetupFoe reads from this list when playing online.
        Global.onlineFoeDeck = new List<int>();
        Global.playingOnline = false; Global.myNetID = -1;
        netController.SetActive(false);
        for (int i = 0; i < 10; i++) {
            Global.onlineFoeDeck.Add(0);
        }
        //Vortex
        Global.pVortex = 0; Global.eVortex = 0;
        //Rik Card
        rikCard.SetActive(false);
    }
    /// <summary>
    /// Lays out both hands as vertical columns. Card i sits at first.y + dealY * i, so with dealY =
    /// -42 the third card (i = 2) is 84 units below the first.
    /// </summary>
    public bool DealCards(int card) {
        //Set card x and y
        for (int i = 0; i < pCards.Count; i++) {
            pCards[i].SetActive(true);
            pCards[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(playerCardFirst.x, playerCardFirst.y+(playerCardDealY*i));
        }
        // The foe's hand is shown as card backs (fCardBacks), not the fronts in fCards, laid out
        // in its own column from foeCardFirst.
        for (int i = 0; i < fCardBacks.Count; i++) {
            fCardBacks[i].SetActive(true);
            fCardBacks[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(foeCardFirst.x, foeCardFirst.y + (foeCardDealY * i));
        }
        return true;
    }
    /// <summary>
    /// Maps Global.cardNPC to a display name. A value not in the switch gives an empty string.
    /// </summary>
    private string LookUpFoeName() {
        string returnStr = string.Empty;
        switch (Global.cardNPC) {
            case 0: returnStr = "Opponent"; break;
            case Global.PRINCESS: returnStr = "The Princess"; break;
            case Global.RIK: returnStr = "Rik"; break;
            case Global.TOX: returnStr = "Tox"; break;
            case Global.LAWRENCE: returnStr = "Lawrence"; break;
            case Global.SONYA: returnStr = "Sonya"; break;
            case Global.LUX: returnStr = "Lux"; break;
            case Global.SYX: returnStr = "Syx"; break;
            case Global.VAX: returnStr = "Vax"; break;
            case Global.NIX: returnStr = "Nix"; break;
        }
        // This test runs after the switch, so any cardNPC above 100 shows "Sungazer" even if it
        // also matched a case.
        if (Global.cardNPC > 100) {
            returnStr = "Sungazer";
        }
        return returnStr;
    }
}
