/*
 * Manages the player's hand and the 4x4 board in the card game. It picks which hand card is
 * selected, moves that card over the board, commits it to a square, shows the foe's moves and
 * keeps the description text current. The fields currCard, currCol and currRow tie these methods
 * together. FindFirstCard and FindFirstEmpty set them, MoveCard and MoveFoeCard draw at them,
 * PlaceCard commits at them, and SetupGame resets state for a new match. A currCard of 10 selects
 * the skill entry rather than a hand card.
 */
using UnityEngine;
using UnityEngine.UI;
using Globals;

public partial class QuadGame : MonoBehaviour
{
    /// <summary>
    /// Sets currCard to the lowest index whose card is not yet placed. If every card is placed,
    /// currCard keeps its old value.
    /// </summary>
    public void FindFirstCard()
    {
        for (int i = 0; i < pHand.Count; ++i)
        {
            if (!pHand[i].isPlaced)
            {
                currCard = i;
                return;
            }
        }
    }

    /// <summary>
    /// Resets the selected card's scale and hover, then marks it placed. It copies its id, original
    /// owner and hand slot into board[currCol][currRow] with a Player claim. currCard must be a
    /// real hand index here, not the skill value 10.
    /// </summary>
    public void PlaceCard()
    {
        pCards[currCard].transform.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        pCards[currCard].transform.FindChild("Hover").gameObject.SetActive(false);
        pHand[currCard].isPlaced = true;
        board[currCol][currRow].Set(pHand[currCard].id);
        board[currCol][currRow].Claim = QuadCardData.OWNERTYPE.Player;
        board[currCol][currRow].OriginalOwner = pHand[currCard].OriginalOwner;
        board[currCol][currRow].HandSlot = pHand[currCard].HandSlot;

        // Only records a move when online and no move is already pending. The square is encoded
        // row-major, so row 2, column 1 gives 2*4+1 = 9. isReady is set after the fields it flags.
        if (Globals.Global.playingOnline && !Globals.Global.net.isReady)
        {
            Globals.Global.net.cardID = pHand[currCard].id;
            Globals.Global.net.cardPos = currRow * 4 + currCol;
            Globals.Global.net.cardSlot = currCard;
            Globals.Global.net.isReady = true;
        }
    }

    public void MoveCard()
    {
        // Columns step right and rows step down from topLeftSquare. Column 2, row 1 lands at (x +
        // 2*cardDelta, y - cardDelta).
        pCards[currCard].GetComponent<RectTransform>().anchoredPosition = new Vector2(topLeftSquare.x + cardDelta * currCol, topLeftSquare.y - cardDelta * currRow);
        DrawDescription();
    }

    /// <summary>
    /// In the pick state this shows the selected card's number and name, or a skill text chosen by
    /// the player's character for slot 10. In the place state it describes whatever occupies the
    /// board square under the cursor. In any other state the text is left as it was.
    /// </summary>
    public void DrawDescription()
    {
        if (quadState == CardGameState.playerpick)
        {
            if (currCard == 10)
            {
                switch (Globals.Global.playerChar)
                {
                    case Globals.Global.PRINCESS: fullObj.transform.FindChild("Description").GetComponent<Text>().text = "Next card cannot lose to a neighboring card immediately."; break;
                    case Globals.Global.RIK: fullObj.transform.FindChild("Description").GetComponent<Text>().text = "See your opponent's highest-level card."; break;
                    case Globals.Global.TOX: fullObj.transform.FindChild("Description").GetComponent<Text>().text = "Next card automatically gains elemental supremacy for this turn."; break;
                    case Globals.Global.LAWRENCE: fullObj.transform.FindChild("Description").GetComponent<Text>().text = "Next gains +0.5 to all numbers for each card it is attacking."; break;
                    case Globals.Global.SONYA: fullObj.transform.FindChild("Description").GetComponent<Text>().text = "Next placed card will attack opponent's cards one square away."; break;
                    case Globals.Global.LUX: fullObj.transform.FindChild("Description").GetComponent<Text>().text = "Next card played cannot be captured by the opponent."; break;
                    case Globals.Global.SYX: fullObj.transform.FindChild("Description").GetComponent<Text>().text = "Nox cards touching the next card will automatically be captured."; break;
                    case Globals.Global.VAX: fullObj.transform.FindChild("Description").GetComponent<Text>().text = "Fire cards in the same row or column of the next card will be attacked."; break;
                    case Globals.Global.NIX: fullObj.transform.FindChild("Description").GetComponent<Text>().text = "Glower at your opponent. That's all."; break;
                    // An unmatched character leaves the previous description in place.
                    default: break;
                }
            }
            else
            {
                // Selecting a hand card hides the skill cursor that UpdatePlayerCardList shows for
                // slot 10.
                skillCursor.SetActive(false);
                fullObj.transform.FindChild("Description").GetComponent<Text>().text = "#" + pHand[currCard].id + " " +  pHand[currCard].Name;
            }
        }
        else if (quadState == CardGameState.playerplace)
        {
            // An id above 0 marks an occupied square. FindFirstEmpty treats 0 as empty.
            if (board[currCol][currRow].id > 0)
            {
                if (board[currCol][currRow].Claim == QuadCardData.OWNERTYPE.Player)
                {
                    fullObj.transform.FindChild("Description").GetComponent<Text>().text = "[PLAYER] #" + board[currCol][currRow].id + " " + board[currCol][currRow].Name;
                }
                else
                {
                    fullObj.transform.FindChild("Description").GetComponent<Text>().text = "[" + foeName + "] #" + board[currCol][currRow].id + " " + board[currCol][currRow].Name;
                }
            }
            else
            {
                fullObj.transform.FindChild("Description").GetComponent<Text>().text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Indexes fCards with currCard, so the caller sets currCard to the foe's card first. It uses
    /// the same grid formula as MoveCard.
    /// </summary>
    public void MoveFoeCard()
    {
        fCards[currCard].SetActive(true);
        fCards[currCard].GetComponent<RectTransform>().anchoredPosition = new Vector2(topLeftSquare.x + cardDelta * currCol, topLeftSquare.y - cardDelta * currRow);
        fCards[currCard].transform.FindChild("Hover").GetComponent<HoverGlow>().SetInactive();
    }

    /// <summary>
    /// The scan is column-first: all rows of column 0, then column 1, and so on, and the first
    /// square with id 0 wins. On a full board, currRow and currCol keep their old values.
    /// </summary>
    public void FindFirstEmpty()
    {
        for (int i = 0; i < 4; ++i)
        {
            for (int j = 0; j < 4; ++j)
            {
                if (board[i][j].id == 0)
                {
                    currRow = j;
                    currCol = i;
                    return;
                }
            }
        }
    }

    public void UpdatePlayerCardList()
    {
        
        // With the skill slot selected, every unplaced card returns to its resting spot with its
        // hover glow on.
        if (currCard == 10)
        {
            skillCursor.SetActive(true);
            for (int i = 0; i < pHand.Count; ++i)
            {
                if (!pHand[i].isPlaced)
                {
                    // Each card sits playerCardDealY further per index. Its sibling index and z of
                    // -i order the stack by hand position.
                    pCards[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(playerCardFirst.x, playerCardFirst.y + playerCardDealY * i);
                    pCards[i].transform.SetSiblingIndex(i + 1);
                    pCards[i].transform.position = new Vector3(pCards[i].transform.position.x, pCards[i].transform.position.y, i * -1);
                    pCards[i].transform.FindChild("Hover").GetComponent<HoverGlow>().SetActive();
                }
            }
        }
        else
        {
            for (int i = 0; i < pHand.Count; ++i)
            {
                if (i == currCard && !pHand[i].isPlaced)
                {
                    // The selected card slides 48 units right, becomes the last sibling and gets z
                    // -100 so it is drawn above the rest. Its glow is turned off.
                    pCards[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(playerCardFirst.x + 48, playerCardFirst.y + playerCardDealY * i);
                    pCards[i].transform.SetAsLastSibling();
                    pCards[i].transform.position = new Vector3(pCards[i].transform.position.x, pCards[i].transform.position.y, -100);
                    pCards[i].transform.FindChild("Hover").GetComponent<HoverGlow>().SetInactive();
                }
                else if(!pHand[i].isPlaced)
                {
                    pCards[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(playerCardFirst.x, playerCardFirst.y + playerCardDealY * i);
                    pCards[i].transform.SetSiblingIndex(i + 1);
                    pCards[i].transform.position = new Vector3(pCards[i].transform.position.x, pCards[i].transform.position.y, i * -1);
                    pCards[i].transform.FindChild("Hover").GetComponent<HoverGlow>().SetActive();
                }

            }
        }
        // Redraws the description so it matches the new selection.
        DrawDescription();
    }

    /// <summary>
    /// The rewards are stored as r1 to r6 for later use; any left out stay 0.
    /// </summary>
    public void SetupGame(string name, int reward1 = 0, int reward2 = 0, int reward3 = 0, int reward4 = 0, int reward5 = 0, int reward6 = 0)
    {
        // Initialize runs first so the values set below are not overwritten by it. Play starts in
        // the title state with the deck cursor at 0.
        Initialize();
        cursor = 0;
        quadState = CardGameState.title;
        foeName = LookUpFoeName();
        foeTimer = 0;
        foeNameLabel.GetComponent<Text>().text = foeName;
        r1 = reward1;
        r2 = reward2;
        r3 = reward3;
        r4 = reward4;
        r5 = reward5;
        r6 = reward6;
        fullObj.SetActive(true);
        cardChoose.SetActive(true);
        cardPicker.SetActive(false);
        inputTime = inputTimeStop;
        UpdateDeckCursor();
        // Runs last, after all panels for the title screen have been switched on or off.
        ButtonPrompts.Scan();
    }
}
