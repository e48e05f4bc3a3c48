/*
 * Refreshes the deck-selection panel for whichever menu row the cursor field points at. Rows 0 to
 * 4 each stand for one of five stored decks. For those rows the marker moves to that row, the
 * description names the deck, and ten card slots are filled from that deck's array of card ids. An
 * id of 0 leaves a slot face down; any other id n takes its element art, tint, four corner numbers
 * and picture from entry n - 1 of the shared card list. Rows 5 and 6 move the marker, set their
 * own description and turn every slot face down. All lookups go by child name under
 * deckChooseInterface, so the hierarchy names, the deck arrays and the card list in Globals.Global
 * must be in place before this is called.
 */
using UnityEngine;
using UnityEngine.UI; //for Text component
using UnityEngine.Networking;

public partial class QuadGame : MonoBehaviour {
    /// <summary>
    /// Only writes to UI objects: it reads no input and never changes a deck array, so it can be
    /// called any number of times. Each call rewrites every slot it touches, except the element art
    /// and tints, which change only when a recognised element is found. A cursor value outside 0 to
    /// 6 matches no case and leaves the panel exactly as the previous call drew it. Every FindChild
    /// call returns null when no child has that name, and the chained GetComponent or SetActive
    /// then throws, so renaming an object in the scene breaks this method.
    /// </summary>
    public void SetDeckSelectionCards() {
        // The cursor is both the menu row and, for rows 0 to 4, the deck number minus one. Each
        // deck case reads the matching array, deck1 through deck5, and shows cursor + 1 in its
        // text.
        switch (cursor) {
            case 0:
                // Row 0 is the top entry. Each later row puts the marker lower on the y axis, in
                // steps of roughly 45 to 51 units, while x stays at -62 so every position lines up
                // in one column.
                deckChooseInterface.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-62, 247.6f);
                // With cursor 0 this builds "Assign cards to deck #1.". The same expression is
                // repeated in each deck case, so the number always follows the row.
                deckChooseInterface.transform.FindChild("Description").GetComponent<Text>().text = "Assign cards to deck #" + (cursor + 1) + ".";
                // One pass per slot, ten in all, so deck1 must hold at least ten entries or the
                // index throws. Slot index i maps to children named with i + 1: i = 0 targets
                // "Deck Card 1" and "Deck Back 1", and i = 9 targets "Deck Card 10" and "Deck Back
                // 10".
                for (int i = 0; i < 10; i++) {
                    // A stored value of 0 marks an empty slot. Any other value is a 1-based card
                    // id, turned into a cardList index by subtracting 1, so id 1 reads cardList[0]
                    // and id 12 reads cardList[11]. An id larger than the list's count throws an
                    // index error in the branch below.
                    if (Globals.Global.deck1[i] == 0) {
                        // Hiding the face and showing the back leaves exactly one of the two
                        // paired objects active, whatever state the slot was in before.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(false);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(true);
                    }
                    else {
                        // The element picks two sprites and one tint, and the four tests run in
                        // order. If the card's element is none of Fire, Ice, Sky or Nox, no branch
                        // runs, and this slot keeps the art and tint of whatever card it last
                        // displayed.
                        if (Globals.Global.cardList[Globals.Global.deck1[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire) {
                            // The sprites come from the fG and fE fields on this script. If a
                            // field is unassigned, the Image receives a null sprite.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = fG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = fE;
                            // Each corner child carries both a Gradient component, whose vertex2
                            // colour is set here, and a Text component that later receives the
                            // corner number. Fire uses (1, 0.65, 0.55), with the red channel full
                            // and the others lowered.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            // All four corners get the same vertex2 value. Only vertex2 is
                            // written, so any other settings on each Gradient keep what they
                            // already hold.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck1[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice) {
                            // Ice follows the Fire pattern but uses the iG and iE sprite fields.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = iG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = iE;
                            // The Ice tint (0.55, 0.65, 1) puts the full channel on blue, the
                            // mirror of Fire's red-heavy value.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck1[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky) {
                            // Sky uses the sG and sE sprite fields.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = sG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = sE;
                            // The Sky tint (0.75, 0.65, 0.4) is the only one of the four with no
                            // channel at 1.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck1[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox) {
                            // Nox uses the nG and nE sprite fields.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = nG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = nE;
                            // The Nox tint (0.55, 1, 0.65) puts the full channel on green.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
                        }
                        // The corner numbers are written outside the element branches, so every
                        // non-empty slot gets fresh numbers even when no element matched. ToString
                        // turns each corner value into the label text.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck1[i] - 1].TopLeft.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck1[i] - 1].TopRight.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck1[i] - 1].BottomLeft.ToString();
                        // The four labels pair TL, TR, BL and BR with TopLeft, TopRight,
                        // BottomLeft and BottomRight in that order. Swapping a child name here
                        // would put a number on the wrong corner.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck1[i] - 1].BottomRight.ToString();
                        // The picture is loaded by path from a Resources folder, so ImageName "x"
                        // resolves to "Cards/x". Resources.Load returns null when no sprite exists
                        // at that path, which leaves the Image without a sprite instead of
                        // throwing. The load runs on every refresh for every filled slot.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.deck1[i] - 1].ImageName);
                        // The face is turned on only after all of its content has been written,
                        // and the back is then hidden, so the pair again has one active member.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(true);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(false);
                    }
                }
                break;
            // Row 1 repeats the row 0 steps but reads deck2; only the marker height and the source
            // array differ.
            case 1:
                // The marker goes to y 200.9, which is 46.7 units below row 0.
                deckChooseInterface.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-62, 200.9f);
                // The cursor is 1 here, so the text reads deck #2.
                deckChooseInterface.transform.FindChild("Description").GetComponent<Text>().text = "Assign cards to deck #" + (cursor + 1) + ".";
                for (int i = 0; i < 10; i++) {
                    // deck2 follows the same rule: 0 means empty, and any other value is an id to
                    // reduce by one.
                    if (Globals.Global.deck2[i] == 0) {
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(false);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(true);
                    }
                    else {
                        // The expression deck2[i] - 1 is evaluated again in every condition and
                        // label line. An id of 0 never reaches it because the empty test above
                        // catches that case, so the index cannot drop to -1.
                        if (Globals.Global.cardList[Globals.Global.deck2[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire) {
                            // The sprite pairs are the same as in row 0: fire art always comes
                            // from fG and fE, whichever deck holds the card.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = fG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = fE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck2[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = iG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = iE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck2[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = sG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = sE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck2[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = nG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = nE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
                        }
                        // A slot whose element matched no branch still gets this card's numbers
                        // and picture. It can therefore show the new values over the previous
                        // card's colours.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck2[i] - 1].TopLeft.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck2[i] - 1].TopRight.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck2[i] - 1].BottomLeft.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck2[i] - 1].BottomRight.ToString();
                        // The picture path is built the same way as in row 0, so a sprite must
                        // exist under Cards with exactly the stored ImageName.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.deck2[i] - 1].ImageName);
                        // Turning the face on last means the slot becomes visible only after its
                        // numbers and picture have been written.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(true);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(false);
                    }
                }
                break;
            // Row 2 selects deck3 and otherwise runs the same steps as rows 0 and 1.
            case 2:
                // The marker goes to y 155.5, which is 45.4 units below row 1.
                deckChooseInterface.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-62, 155.5f);
                deckChooseInterface.transform.FindChild("Description").GetComponent<Text>().text = "Assign cards to deck #" + (cursor + 1) + ".";
                for (int i = 0; i < 10; i++) {
                    // deck3 must also hold at least ten entries, and each must be 0 or a valid
                    // 1-based id into cardList.
                    if (Globals.Global.deck3[i] == 0) {
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(false);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(true);
                    }
                    else {
                        // The lookup cardList[deck3[i] - 1] is repeated in each test; id 3, for
                        // example, reads cardList[2] every time.
                        if (Globals.Global.cardList[Globals.Global.deck3[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = fG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = fE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck3[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = iG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = iE;
                            // The Ice tint is the same for every deck, so one card shows identical
                            // colours in whichever deck row displays it.
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck3[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = sG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = sE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck3[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = nG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = nE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
                        }
                        // The corner labels are rewritten here for every filled slot, independent
                        // of the element branch above.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck3[i] - 1].TopLeft.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck3[i] - 1].TopRight.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck3[i] - 1].BottomLeft.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck3[i] - 1].BottomRight.ToString();
                        // Each refresh calls Resources.Load again for every filled slot, even when
                        // the same card appears in several slots.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.deck3[i] - 1].ImageName);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(true);
                        // Showing the face and hiding the back keeps the pair in step for this
                        // slot.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(false);
                    }
                }
                break;
            // Row 3 selects deck4.
            case 3:
                // The marker goes to y 107.6, which is 47.9 units below row 2.
                deckChooseInterface.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-62, 107.6f);
                deckChooseInterface.transform.FindChild("Description").GetComponent<Text>().text = "Assign cards to deck #" + (cursor + 1) + ".";
                for (int i = 0; i < 10; i++) {
                    // A 0 in deck4 shows the card back for that slot, exactly as in the earlier
                    // decks.
                    if (Globals.Global.deck4[i] == 0) {
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(false);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(true);
                    }
                    else {
                        // For deck4 too, the element tests run in the order Fire, Ice, Sky, Nox,
                        // and at most one of them applies.
                        if (Globals.Global.cardList[Globals.Global.deck4[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = fG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = fE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck4[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = iG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = iE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck4[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = sG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = sE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck4[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = nG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = nE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
                        }
                        // The corner text comes from the same cardList entry as the art, so
                        // numbers and colours always describe one card when an element matched.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck4[i] - 1].TopLeft.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck4[i] - 1].TopRight.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck4[i] - 1].BottomLeft.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck4[i] - 1].BottomRight.ToString();
                        // A missing sprite at "Cards/" plus the name gives a null result and an
                        // empty picture, with no error.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.deck4[i] - 1].ImageName);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(true);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(false);
                    }
                }
                break;
            // Row 4 is the last deck row and reads deck5.
            case 4:
                // The marker goes to y 62.8, which is 44.8 units below row 3.
                deckChooseInterface.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-62, 62.8f);
                // The cursor is 4, so the description names deck #5.
                deckChooseInterface.transform.FindChild("Description").GetComponent<Text>().text = "Assign cards to deck #" + (cursor + 1) + ".";
                for (int i = 0; i < 10; i++) {
                    // deck5 is checked slot by slot with the same empty test as the other four
                    // decks.
                    if (Globals.Global.deck5[i] == 0) {
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(false);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(true);
                    }
                    else {
                        // A non-zero value here must lie between 1 and the count of cardList, or
                        // the index fails.
                        if (Globals.Global.cardList[Globals.Global.deck5[i] - 1].Element == QuadCardData.CARDELEMTYPE.Fire) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = fG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = fE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(1f, 0.65f, 0.55f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck5[i] - 1].Element == QuadCardData.CARDELEMTYPE.Ice) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = iG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = iE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 0.65f, 1f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck5[i] - 1].Element == QuadCardData.CARDELEMTYPE.Sky) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = sG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = sE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.75f, 0.65f, 0.4f);
                        }
                        else if (Globals.Global.cardList[Globals.Global.deck5[i] - 1].Element == QuadCardData.CARDELEMTYPE.Nox) {
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Gradient").GetComponent<Image>().sprite = nG;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Elem Right").GetComponent<Image>().sprite = nE;
                            deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
							deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Gradient>().vertex2 = new Color(0.55f, 1f, 0.65f);
                        }

                        // The numbers, picture and visibility follow the same order as in the
                        // other deck rows: labels, then picture, then face on and back off.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck5[i] - 1].TopLeft.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("TR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck5[i] - 1].TopRight.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BL").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck5[i] - 1].BottomLeft.ToString();
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("BR").GetComponent<Text>().text = Globals.Global.cardList[Globals.Global.deck5[i] - 1].BottomRight.ToString();
                        // The picture is reloaded from Resources on every call, just as in the
                        // earlier rows.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).transform.FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Cards/" + Globals.Global.cardList[Globals.Global.deck5[i] - 1].ImageName);
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(true);
                        // After this loop, each of the ten slots has exactly one of its face or
                        // back active.
                        deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(false);
                    }
                }
                break;
            // Row 5 is not tied to a deck, so no deck array or cardList entry is read, and no card
            // content changes.
            case 5:
                // The marker goes to y 17.4, which is 45.4 units below row 4.
                deckChooseInterface.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-62, 17.4f);
                deckChooseInterface.transform.FindChild("Description").GetComponent<Text>().text = "Look through your card collection.";
                // All ten faces are hidden and all backs shown. The hidden faces keep the content
                // of the last deck displayed, but every deck row rewrites a face before turning it
                // back on.
                for (int i = 0; i < 10; i++) {
                    deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(false);
                    deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(true);
                }
                break;
            // Row 6 is the last menu entry.
            case 6:
                // The marker goes to y -33.5, which is 50.9 units below row 5, the widest gap of
                // any row.
                deckChooseInterface.transform.FindChild("Cursor").GetComponent<RectTransform>().anchoredPosition = new Vector2(-62, -33.5f);
                deckChooseInterface.transform.FindChild("Description").GetComponent<Text>().text = "Return to title screen.";
                // The same all-backs loop as row 5 leaves no card face visible while this row is
                // selected.
                for (int i = 0; i < 10; i++) {
                    deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Card " + (i + 1)).gameObject.SetActive(false);
                    deckChooseInterface.transform.FindChild("Chosen Cards").transform.FindChild("Deck Back " + (i + 1)).gameObject.SetActive(true);
                }
                // Only rows 0 to 6 exist, so any other cursor value skips every case and changes
                // nothing.
                break;
        }
    }
}
