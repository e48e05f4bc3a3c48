/*
 * Runs the hand-and-score side of a four-by-four card game in Unity. It builds the player's hand
 * of card objects from a deck held in Globals.Global. It turns pointer and skill clicks into
 * shared hover indices and a current-card choice, sets the chosen character's avatar and skill
 * label, and shows the foe's highest-id unplaced card face up. Scores are recounted from card
 * claims across both hands, while AIWin grades a hypothetical board for the foe. SetupPlayer must
 * run before the pointer handlers, because they index pHand through each card object's myID.
 * StartPlayerTurn clears hover and hint state before it switches quadState to playerpick.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class QuadGame : MonoBehaviour
{
    /// <summary>
    /// Copied from the global limit when the component is created, so a later change to
    /// Globals.Global.MAXCARDS does not reach an existing instance.
    /// </summary>
    int maxCards = Globals.Global.MAXCARDS;
    /// <summary>
    /// Reset value for inputTime: OnSkillName and the field's initializer both set inputTime back
    /// to this count.
    /// </summary>
    const int inputTimeStop = 10;
    const int touchTimeStop = 8;
    const int boardLeft = 0;
    const int boardTop = 0;
    const int squareWidth = 161;
    const int squareHeight = 161;
    const int horizSquares = 4;
    const int vertSquares = 4;
    /// <summary>
    /// Ten cards per hand; OnSkillName's marker value 10 is one past the last hand slot (0 to 9),
    /// and SetRikCard scans exactly ten foe slots.
    /// </summary>
    const int handSize = 10;
    Vector2 playerCardOffscreen = new Vector2(-460, 500);
    Vector2 playerCardFirst = new Vector2(-460, 240);
    float playerCardDealY = -42;
    Vector2 foeCardOffscreen = new Vector2(460, -500);
    Vector2 foeCardFirst = new Vector2(460, -130);
    float foeCardDealY = 42;
    Vector2 topLeftSquare = new Vector2(-243, 243);
    float cardDelta = 162;

    /// <summary>
    /// Player's card data in deal order; pCards holds the matching UI object at the same index, and
    /// each object's CardMouseHandler.myID equals that index.
    /// </summary>
    public List<QuadCardData> pHand;
    /// <summary>
    /// Foe's card data; SetRikCard reads slots 0 to 9 directly, so it expects at least ten entries.
    /// </summary>
    public List<QuadCardData> fHand;
    public List<GameObject> pCards;
    public List<GameObject> fCards;
    public List<GameObject> fCardBacks;
    public GameObject fullObj;
    public GameObject boardObj;
    public GameObject cardBase;
    public GameObject cardBackBase;
    public GameObject playerNameLabel;
    public GameObject playerScoreLabel;
    public GameObject foeNameLabel;
    public GameObject foeScoreLabel;
    public GameObject deckChooseInterface;
    public GameObject abandonConfirm;
    public GameObject victoryLabel;
    public GameObject acquiredScreen;
    public GameObject cardChoose;
    public GameObject chooseChar;
    public GameObject chooseOpponent;
    public GameObject charactersScreen;
    public GameObject helpScreen;
    public GameObject cardPicker;
    public GameObject skillCursor;
    public GameObject rikCard;
    public GameObject fallingCards;
    public GameObject lobby;
    public GameObject netController;
    public GameObject onlineHelp;
    public GameObject versionInfo;
    public GameObject hintCard;

    public QuadCardMenu cardMenu;

    public Image pAvatar;
    public Image fAvatar;
    public Image skillIcon;
    public Sprite portPrin1;
    public Sprite portPrin2;
    public Sprite portRik1;
    public Sprite portRik2;
    public Sprite portTox1;
    public Sprite portTox2;
    public Sprite portLaw1;
    public Sprite portLaw2;
    public Sprite portSonya1;
    public Sprite portSonya2;
    public Sprite portLux1;
    public Sprite portLux2;
    public Sprite portSyx1;
    public Sprite portSyx2;
    public Sprite portVax1;
    public Sprite portVax2;
    public Sprite portNix1;
    public Sprite portNix2;
    public Text skillName;
    public Sprite fG;
    public Sprite iG;
    public Sprite sG;
    public Sprite nG;
    public Sprite wB;
    public Sprite bB;
    Color blue;
    public Sprite fE;
    public Sprite iE;
    public Sprite sE;
    public Sprite nE;

    public int SIMMAX = 500;
    /// <summary>
    /// Starting totals of 10 each match ResetScores; RefactorScores and AIWin overwrite both fields
    /// with fresh counts.
    /// </summary>
    public int playerScore = 10;
    public int foeScore = 10;
    public bool pauseForCompare = false;
    public bool lostPlace = false;
    public bool foeWaitDone = false;
    int foeTimer;
    public int hintSlot = -1;
    public int hintFlashDir = 1;
    /// <summary>
    /// Counts down from hintTimerMax; SetupPlayer and StartPlayerTurn both restore it to the
    /// maximum and hide the hint square.
    /// </summary>
    int hintTimer = 400;
    int hintTimerMax = 400;

    float lawBonus = 0;

    public int coin = 0;
    public int offRow = 0;
    public int offCol = 0;
    public int defRow = 0;
    public int defCol = 0;
    public int offColor1 = 0;
    public int offColor2 = 0;
    public int defColor1 = 0;
    public int defColor2 = 0;
    public int cardFlip = 0;
    public int currTesting;
    public int offNum1 = 0;
    public int offNum2 = 0;
    public int defNum1 = 0;
    public int defNum2 = 0;
    public int pc;
    /// <summary>
    /// Chosen hand slot, or 10 when the character skill has been picked instead of a card.
    /// </summary>
    public int currCard;
    public int currRow;
    public int currCol;
    public int r1;
    public int r2;
    public int r3;
    public int r4;
    public int r5;
    public int r6;
    public int cursor;
    float cursorDir = 1;
    float cursorFlash;
    float hintFlash;
    /// <summary>
    /// Starts at the stop value, the same value OnSkillName restores after a skill pick.
    /// </summary>
    public int inputTime = inputTimeStop;
    public int touchTime;
    public int pauseTime = 30;
    public int selection = 1;

    public string foeName;
    public int difficulty;
    public int foeID;

    public int subSel;
    public int selX;
    public int selY;
    public int xOffset;
    public int yOffset;

    /// <summary>
    /// Grids addressed as [column or row][index]; AIWin reads hypoBoard[j][i] for i and j from 0 to
    /// 3, so hypoBoard needs at least four lists of four.
    /// </summary>
    public List<List<QuadCardData>> board;
    public List<List<QuadCardData>> hypoBoard;

    public bool isUpdated;
    public bool lossState = false;

    float placeTime = 0;
    bool placing = false;

    public CompareState compare;
    /// <summary>
    /// Turn state; OnSkillName acts only while this is playerpick, which StartPlayerTurn sets.
    /// </summary>
    public CardGameState quadState;

    public AudioSource audioSource;
    public AudioSource voiceSource;
    public AudioClip menuClick;
    public AudioClip menuNav;
    public AudioClip menuConfirm;
    public AudioClip menuCancel;
    public AudioClip menuFail;
    public AudioClip menuPlace;
    public AudioClip cardLay;
    public AudioClip cardComp;
    public AudioClip cardTurn;
    public AudioClip gameWin;
    public AudioClip gameLose;
    public AudioClip princessOpen;
    public AudioClip rikOpen;
    public AudioClip toxOpen;
    public AudioClip lawrenceOpen;
    public AudioClip sonyaOpen;
    public AudioClip luxOpen;
    public AudioClip syxOpen;
    public AudioClip vaxOpen;
    public AudioClip nixOpen;

    public List<AIMOVE> moves;

    /// <summary>
    /// Records the hovered hand card in Globals.Global.mouseCardOver by using the object's myID as
    /// a pHand index. Placed cards are ignored and do not clear the value, so hovering a placed
    /// card keeps the last unplaced card recorded.
    /// </summary>
    public void OnPointerEnter(GameObject cO)
    {
        if (!pHand[cO.GetComponent<CardMouseHandler>().myID].isPlaced)
            Globals.Global.mouseCardOver = cO.GetComponent<CardMouseHandler>().myID;
    }

    /// <summary>
    /// Opens a fixed download page through Application.OpenURL.
    /// </summary>
    public void OnDownloadClick()
    {
    	Application.OpenURL("http://games.example/quad/downloads/");
    }

    /// <summary>
    /// Stores the hovered board slot as given, with no range check; StartPlayerTurn resets it to
    /// -1.
    /// </summary>
    public void OnPointerSquare(int s)
    {
        Globals.Global.mouseSlotOver = s;
    }

    /// <summary>
    /// Chooses the character skill as the current pick by setting currCard to the marker value 10.
    /// This happens only when skills are allowed, the skill is unused this game, it is not already
    /// chosen, eVortex is zero and the player is picking. pSkillUsed is not set here. After the
    /// optional click sound, inputTime is reset and the hand display is rebuilt to reflect the
    /// selection.
    /// </summary>
    public void OnSkillName(int s)
    {
        if (Globals.Global.skillsAllowed && !Globals.Global.pSkillUsed && currCard != 10 && Globals.Global.eVortex == 0 && quadState == CardGameState.playerpick)
        {
            currCard = 10;
            if (Globals.Global.soundsOn)
                audioSource.PlayOneShot(menuClick);
            inputTime = inputTimeStop;
            UpdatePlayerCardList();
        }
    }

    /// <summary>
    /// Each known character loads its portrait from Resources under Cards/. When skills are
    /// allowed, it also shows the skill icon and name and clears pSkillUsed, which makes the skill
    /// available again. An unknown character value leaves the avatar and skill UI exactly as they
    /// were.
    /// </summary>
    public void SetPlayerAvatar()
    {
        switch (Globals.Global.playerChar)
        {
            case Globals.Global.PRINCESS:
                pAvatar.sprite = Resources.Load<Sprite>("Cards/QCardPrin1");
                if (Globals.Global.skillsAllowed)
                {
                    skillIcon.enabled = true;
                    skillName.text = "En Garde";
                    skillName.enabled = true;
                    Globals.Global.pSkillUsed = false;
                }
                return;
            case Globals.Global.RIK:
                pAvatar.sprite = Resources.Load<Sprite>("Cards/QCardRik1");
                if (Globals.Global.skillsAllowed)
                {
                    skillIcon.enabled = true;
                    skillName.text = "Sneak a Peek";
                    Globals.Global.pSkillUsed = false;
                    skillName.enabled = true;
                }
                return;
            case Globals.Global.TOX:
                pAvatar.sprite = Resources.Load<Sprite>("Cards/QCardTox1");
                if (Globals.Global.skillsAllowed)
                {
                    skillIcon.enabled = true;
                    skillName.text = "Dracon Affinity";
                    Globals.Global.pSkillUsed = false;
                    skillName.enabled = true;
                }
                return;
            case Globals.Global.LAWRENCE:
                pAvatar.sprite = Resources.Load<Sprite>("Cards/QCardLawrence1");
                if (Globals.Global.skillsAllowed)
                {
                    skillIcon.enabled = true;
                    skillName.text = "Power Overwhelming";
                    Globals.Global.pSkillUsed = false;
                    skillName.enabled = true;
                }
                return;
            case Globals.Global.SONYA:
                pAvatar.sprite = Resources.Load<Sprite>("Cards/QCardSonya1");
                if (Globals.Global.skillsAllowed)
                {
                    skillIcon.enabled = true;
                    skillName.text = "Arrow's Sting";
                    Globals.Global.pSkillUsed = false;
                    skillName.enabled = true;
                }
                return;
            case Globals.Global.LUX:
                pAvatar.sprite = Resources.Load<Sprite>("Cards/QCardLux1");
                if (Globals.Global.skillsAllowed)
                {
                    skillIcon.enabled = true;
                    skillName.text = "Deep Freeze";
                    Globals.Global.pSkillUsed = false;
                    skillName.enabled = true;
                }
                return;
            case Globals.Global.SYX:
                pAvatar.sprite = Resources.Load<Sprite>("Cards/QCardSyx1");
                if (Globals.Global.skillsAllowed)
                {
                    skillIcon.enabled = true;
                    skillName.text = "Noxious Flood";
                    Globals.Global.pSkillUsed = false;
                    skillName.enabled = true;
                }
                return;
            case Globals.Global.VAX:
                pAvatar.sprite = Resources.Load<Sprite>("Cards/QCardVax1");
                if (Globals.Global.skillsAllowed)
                {
                    skillIcon.enabled = true;
                    skillName.text = "Reign of Fire";
                    Globals.Global.pSkillUsed = false;
                    skillName.enabled = true;
                }
                return;
            case Globals.Global.NIX:
                pAvatar.sprite = Resources.Load<Sprite>("Cards/QCardNix1");
                if (Globals.Global.skillsAllowed)
                {
                    skillIcon.enabled = true;
                    skillName.text = "Look Imposing";
                    Globals.Global.pSkillUsed = false;
                    skillName.enabled = true;
                }
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// Shows the foe's unplaced card with the largest id on rikCard. The comparison is strict, so
    /// ties keep the earliest slot: with unplaced ids 5, 12, 12 and 3, slot 1 is shown. If no
    /// unplaced card has an id above 0, currSlot stays 0 and slot 0 is displayed whatever its
    /// state.
    /// </summary>
    public void SetRikCard()
    {
        int currMax = 0;
        int currSlot = 0;
        for (int i = 0; i < 10; ++i)
        {
            if (!fHand[i].isPlaced)
            {
                if (fHand[i].id > currMax)
                {
                    currMax = fHand[i].id;
                    currSlot = i;
                }
            }
        }
        // Activated before the visuals are filled in; an element outside the four handled types
        // keeps whatever gradient, icon and corner tints rikCard last had.
        rikCard.SetActive(true);
        if (fHand[currSlot].Element == QuadCardData.CARDELEMTYPE.Fire)
        {
            rikCard.transform.FindChild("Gradient").GetComponent<Image>().sprite = fG;
            rikCard.transform.FindChild("Elem Right").GetComponent<Image>().sprite = fE;
            rikCard.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(1, 0.65f, 0.55f);
            rikCard.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(1, 0.65f, 0.55f);
            rikCard.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(1, 0.65f, 0.55f);
            rikCard.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(1, 0.65f, 0.55f);
        }
        else if (fHand[currSlot].Element == QuadCardData.CARDELEMTYPE.Ice)
        {
            rikCard.transform.FindChild("Gradient").GetComponent<Image>().sprite = iG;
            rikCard.transform.FindChild("Elem Right").GetComponent<Image>().sprite = iE;
            rikCard.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1);
            rikCard.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1);
            rikCard.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1);
            rikCard.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1);
        }
        else if (fHand[currSlot].Element == QuadCardData.CARDELEMTYPE.Sky)
        {
            rikCard.transform.FindChild("Gradient").GetComponent<Image>().sprite = sG;
            rikCard.transform.FindChild("Elem Right").GetComponent<Image>().sprite = sE;
            rikCard.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
            rikCard.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
            rikCard.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
            rikCard.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
        }
        else if (fHand[currSlot].Element == QuadCardData.CARDELEMTYPE.Nox)
        {
            rikCard.transform.FindChild("Gradient").GetComponent<Image>().sprite = nG;
            rikCard.transform.FindChild("Elem Right").GetComponent<Image>().sprite = nE;
            rikCard.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1, 0.65f);
            rikCard.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1, 0.65f);
            rikCard.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1, 0.65f);
            rikCard.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1, 0.65f);
        }

        // Corner numbers and art are written for every element, so they always match the chosen
        // card even when the tint branch was skipped.
        rikCard.transform.FindChild("TL").GetComponent<Text>().text = fHand[currSlot].TopLeft.ToString();
        rikCard.transform.FindChild("TR").GetComponent<Text>().text = fHand[currSlot].TopRight.ToString();
        rikCard.transform.FindChild("BL").GetComponent<Text>().text = fHand[currSlot].BottomLeft.ToString();
        rikCard.transform.FindChild("BR").GetComponent<Text>().text = fHand[currSlot].BottomRight.ToString();
        rikCard.transform.FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + fHand[currSlot].ImageName);
    }

    /// <summary>
    /// Appends one QuadCardData per entry of Globals.Global.manualDeck, filled through Set, then
    /// creates one UI card per hand entry. Existing pHand and pCards contents are not cleared, so a
    /// second call adds a second set after the first.
    /// </summary>
    public void SetupPlayer(int deck = 0)
    {
        QuadCardData qcd;
        for(int i = 0; i < Globals.Global.manualDeck.Count; ++i)
        {
            qcd = new QuadCardData();
            qcd.Set(Globals.Global.manualDeck[i]);
            pHand.Add(qcd);
        }

        // Restarting the hint countdown here keeps a hint from an earlier game from showing on the
        // new hand.
        hintTimer = hintTimerMax;
        HideHintSquare();

        for (int i = 0; i < pHand.Count; ++i)
        {
            // Both owner and current claim start as Player; RefactorScores later counts Claim, so
            // a card flipped by the foe moves one point across.
            pHand[i].OriginalOwner = QuadCardData.OWNERTYPE.Player;
            pHand[i].Claim = QuadCardData.OWNERTYPE.Player;
            pHand[i].HandSlot = i;
            // Each card is a clone of the cardBase template placed under the template's parent. It
            // goes last among the siblings so it draws above earlier ones. The template's local
            // scale is copied because SetParent keeps the world transform by default, which can
            // otherwise change the clone's scale.
            GameObject pO = GameObject.Instantiate(cardBase, Vector3.zero, Quaternion.identity) as GameObject;
            pO.transform.SetParent(cardBase.transform.parent);
            pO.transform.SetAsLastSibling();
            pO.transform.localScale = cardBase.transform.localScale;
            // Ties pointer events back to this hand index; OnPointerEnter uses it to look up
            // pHand.
            pO.GetComponent<CardMouseHandler>().myID = i;
            // Element picks the background sprite, the element icon and the tint of all four
            // corner numbers; only Fire, Ice, Sky and Nox are styled, and any other element keeps
            // the template's look.
            if (pHand[i].Element == QuadCardData.CARDELEMTYPE.Fire)
            {
                pO.transform.FindChild("Gradient").GetComponent<Image>().sprite = fG;
                pO.transform.FindChild("Elem Right").GetComponent<Image>().sprite = fE;
                pO.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(1, 0.65f, 0.55f);
                pO.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(1, 0.65f, 0.55f);
                pO.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(1, 0.65f, 0.55f);
                pO.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(1, 0.65f, 0.55f);
            }
            else if (pHand[i].Element == QuadCardData.CARDELEMTYPE.Ice)
            {
                pO.transform.FindChild("Gradient").GetComponent<Image>().sprite = iG;
                pO.transform.FindChild("Elem Right").GetComponent<Image>().sprite = iE;
                pO.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1);
                pO.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1);
                pO.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1);
                pO.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1);
            }
            else if (pHand[i].Element == QuadCardData.CARDELEMTYPE.Sky)
            {
                pO.transform.FindChild("Gradient").GetComponent<Image>().sprite = sG;
                pO.transform.FindChild("Elem Right").GetComponent<Image>().sprite = sE;
                pO.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                pO.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                pO.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                pO.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
            }
            else if (pHand[i].Element == QuadCardData.CARDELEMTYPE.Nox)
            {
                pO.transform.FindChild("Gradient").GetComponent<Image>().sprite = nG;
                pO.transform.FindChild("Elem Right").GetComponent<Image>().sprite = nE;
                pO.transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1, 0.65f);
                pO.transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1, 0.65f);
                pO.transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1, 0.65f);
                pO.transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1, 0.65f);
            }
            // Corner values are written as plain integers, and the art is loaded from Resources at
            // Cards/ plus the card's ImageName.
            pO.transform.FindChild("TL").GetComponent<Text>().text = pHand[i].TopLeft.ToString();
            pO.transform.FindChild("TR").GetComponent<Text>().text = pHand[i].TopRight.ToString();
            pO.transform.FindChild("BL").GetComponent<Text>().text = pHand[i].BottomLeft.ToString();
            pO.transform.FindChild("BR").GetComponent<Text>().text = pHand[i].BottomRight.ToString();
            pO.transform.FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + pHand[i].ImageName);
            // Added last, so pCards[i] lines up with pHand[i] for every card created in this call.
            pCards.Add(pO);
        }
    }

    /// <summary>
    /// Recounts both scores from the Claim of every card in both hands, whether placed or not. A
    /// claim that is neither Player nor Opponent counts for no one. For example, with ten cards
    /// each and three foe cards flipped, the player has 13 and the foe 7. The two totals are then
    /// written to the Player Score and Foe Score labels under fullObj.
    /// </summary>
    public void RefactorScores()
    {
        playerScore = 0;
        foeScore = 0;
        for (int i = 0; i < pHand.Count; ++i)
        {
            if (pHand[i].Claim == QuadCardData.OWNERTYPE.Player)
                playerScore++;
            else if (pHand[i].Claim == QuadCardData.OWNERTYPE.Opponent)
                foeScore++;
        }
        for (int i = 0; i < fHand.Count; ++i)
        {
            if (fHand[i].Claim == QuadCardData.OWNERTYPE.Player)
                playerScore++;
            else if (fHand[i].Claim == QuadCardData.OWNERTYPE.Opponent)
                foeScore++;
        }

        fullObj.transform.FindChild("Player Score").GetComponent<Text>().text = playerScore.ToString();
        fullObj.transform.FindChild("Foe Score").GetComponent<Text>().text = foeScore.ToString();
    }

    /// <summary>
    /// Restores the 10/10 opening totals without looking at any card, and shows them in the same
    /// labels RefactorScores uses.
    /// </summary>
    public void ResetScores()
    {
        playerScore = 10;
        foeScore = 10;

        fullObj.transform.FindChild("Player Score").GetComponent<Text>().text = playerScore.ToString();
        fullObj.transform.FindChild("Foe Score").GetComponent<Text>().text = foeScore.ToString();
    }

    /// <summary>
    /// Grades hypoBoard from the foe's side by counting claims on its 4x4 squares. The result is 8
    /// for a lead of 3 or more, 5 for any smaller lead, 2 for a tie, 1 when behind by up to 3, and
    /// -1 otherwise. For example, foe 9 and player 6 gives 8, while foe 7 and player 9 gives 1.
    /// playerScore and foeScore are left holding these board counts.
    /// </summary>
    public int AIWin(bool log = false)
    {
        playerScore = 0;
        foeScore = 0;

        for (int i = 0; i < 4; ++i)
        {
            for (int j = 0; j < 4; ++j)
            {
                if (hypoBoard[j][i].Claim == QuadCardData.OWNERTYPE.Player)
                    playerScore++;
                else if (hypoBoard[j][i].Claim == QuadCardData.OWNERTYPE.Opponent)
                    foeScore++;
            }
        }

        // Checks go from best to worst, so each return needs only its own bound: 9 versus 6 stops
        // here before the plain lead check is reached.
        if (foeScore >= playerScore + 3)
            return 8;
        if (foeScore > playerScore)
            return 5;
        if (foeScore == playerScore)
            return 2;
        if (foeScore >= playerScore - 3)
            return 1;
        return -1;
    }

    #region logic

    /// <summary>
    /// Prepares the player's turn. Hover indices are cleared so a card or slot from the previous
    /// turn is not treated as hovered. The hint countdown restarts, and the state label shows the
    /// turn message. Network ready flags are cleared, quadState becomes playerpick, and the hand
    /// display is rebuilt last.
    /// </summary>
    public void StartPlayerTurn()
    {
        FindFirstCard();
        Globals.Global.mouseCardOver = -1;
        Globals.Global.mouseSlotOver = -1;

        hintTimer = hintTimerMax;
        HideHintSquare();

        // A coin of 0 means the opening turn: the message announces that the player goes first,
        // and coin becomes -1 so later turns show only the plain message. Any other coin value
        // also gets the plain message.
        if (coin == 0)
        {
            fullObj.transform.FindChild("State").GetComponent<Text>().text = "Player goes first! Player's turn.";
            fullObj.transform.FindChild("State").GetComponent<Gradient>().vertex2 = new Color(0.35f, 0.55f, 0.95f);
            coin = -1;
        }
        else
        {
            fullObj.transform.FindChild("State").GetComponent<Text>().text = "Player's turn.";
            fullObj.transform.FindChild("State").GetComponent<Gradient>().vertex2 = new Color(0.35f, 0.55f, 0.95f);
        }
        // Cleared before the state changes to playerpick, so flags left from the previous exchange
        // do not carry into this turn.
        Globals.Global.net.isUpdated = false;
        Globals.Global.net.isReady = false;
        quadState = CardGameState.playerpick;
        UpdatePlayerCardList();
    }

    #endregion
}
