/*
 * Changes how placed cards look: it tints a card's four corner labels and animates a card turning
 * to its white or black side, and it also keeps a touch countdown each frame. Each card method
 * finds its card object through board[col][row]. OriginalOwner picks between pCards and fCards,
 * and HandSlot indexes into that array. Because board is indexed column first, callers pass row
 * and col in the opposite order. The flip methods take no progress argument and read the shared
 * placeTime field instead. LateUpdate is separate from the card methods and updates touchTime from
 * mouse state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public partial class QuadGame : MonoBehaviour {

	/// <summary>
	/// Tints one corner label of a board card. which picks the child Text TL, TR, BL or BR (1 to
	/// 4), and a value outside 1 to 4 matches no branch, so nothing changes. color -1 gives red, 1
	/// gives green, and any other value, 0 included, gives white.
	/// </summary>
	public void AddAttackColor(int row, int col, int which, int color)
	{
		Color red = new Color(1f, 0.3f, 0.4f);
		Color green = new Color(0.3f, 1f, 0.4f);
		Color White = new Color(1, 1f, 1f);
		// White is the fall-through case, so passing any color other than -1 or 1 is how a tint is
		// cleared back to plain.
		if (color == -1)
		{
			// Player as OriginalOwner means pCards, and every other owner value means fCards. The
			// same test is repeated in each color branch.
			if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)
			{
        	if (which == 1)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().color = red;
				}
    		else if (which == 2)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().color = red;
				}
    		else if (which == 3)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().color = red;
				}
    		else if (which == 4)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().color = red;
				}
			}
			else
			{
        	if (which == 1)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().color = red;
				}
    		else if (which == 2)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().color = red;
				}
    		else if (which == 3)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().color = red;
				}
    		else if (which == 4)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().color = red;
				}
			}
		}
		else if (color == 1)
		{
			if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)		
			{
        	if (which == 1)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().color = green;
				}
    		else if (which == 2)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().color = green;
				}
    		else if (which == 3)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().color = green;
				}
    		else if (which == 4)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().color = green;
				}
			}
			else
			{
        	if (which == 1)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().color = green;
				}
    		else if (which == 2)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().color = green;
				}
    		else if (which == 3)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().color = green;
				}
    		else if (which == 4)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().color = green;
				}
			}
		}
		else 
		{
			if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)		
			{
        	if (which == 1)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().color = White;
				}
    		else if (which == 2)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().color = White;
				}
    		else if (which == 3)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().color = White;
				}
    		else if (which == 4)
				{
					pCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().color = White;
				}
			}
			else
			{
        	if (which == 1)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("TL").GetComponent<Text>().color = White;
				}
    		else if (which == 2)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("TR").GetComponent<Text>().color = White;
				}
    		else if (which == 3)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("BL").GetComponent<Text>().color = White;
				}
    		else if (which == 4)
				{
					fCards[board[col][row].HandSlot].transform.FindChild("BR").GetComponent<Text>().color = White;
				}
			}
			
		}
	}
	
	/// <summary>
	/// Draws one frame of a card turning to its white side, with placeTime as progress. Below 1,
	/// the Image child is scaled and rotated for that moment. At 1 or above, the final pose is set,
	/// the Body sprite becomes wB, and the root's Mask and Image are switched off.
	/// </summary>
	public void FlipCardWhite(int row, int col)
	{
			if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)
			{
			    
					
				// Mask and Image on the card root are enabled only while the flip is in progress.
				// On a call where placeTime has reached 1, the next block disables them again.
				if (placeTime < 1)
				{
				  pCards[board[col][row].HandSlot].transform.GetComponent<Mask>().enabled = true;
        		  pCards[board[col][row].HandSlot].transform.GetComponent<Image>().enabled = true;
				}
				if (placeTime >= 1)
				{
					
	                // Finished white pose: x scale +0.5, no rotation, so the Image child ends
	                // unmirrored.
	                pCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(0.5f,0.5f,1);
					pCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);
					pCards[board[col][row].HandSlot].transform.FindChild("Body").GetComponent<Image>().sprite = wB;
					pCards[board[col][row].HandSlot].transform.GetComponent<Mask>().enabled = false;
	        		pCards[board[col][row].HandSlot].transform.GetComponent<Image>().enabled = false;
				}
				else
				{
					// The scale curve has two halves. Up to 0.5 the magnitude grows from 0.5 at
					// t=0 to 0.8 at t=0.5 (0.5 + 0.3*0.5*2). Above 0.5 it starts from 0.86 and
					// shrinks toward 0.56 near t=1 (0.86 - 0.3*0.5*2). In this flip x stays
					// negative, opposite in sign to y.
					if (placeTime > 1f/2f)
					{
						pCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(-0.86f + 0.3f*(placeTime - 0.5f)*2f,0.86f - 0.3f*(placeTime - 0.5f)*2f,1);
					}
					else
					{
						pCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(-0.5f - 0.3f*placeTime*2,0.5f + 0.3f*placeTime*2,1);
					}
					// Rotation about Y is placeTime*180 degrees, for example 45 at t=0.25 and 90
					// at t=0.5, where the image is edge-on. It goes back to 0 in the finished
					// pose.
					pCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, placeTime*180, 0);
				}
			}
			else
			{
			    
					
				// The same steps for a card held in fCards.
				if (placeTime < 1)
				{
				  fCards[board[col][row].HandSlot].transform.GetComponent<Mask>().enabled = true;
        		  fCards[board[col][row].HandSlot].transform.GetComponent<Image>().enabled = true;
				}
				if (placeTime >= 1)
				{
					
	                fCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(0.5f,0.5f,1);
					fCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);
					fCards[board[col][row].HandSlot].transform.FindChild("Body").GetComponent<Image>().sprite = wB;
					fCards[board[col][row].HandSlot].transform.GetComponent<Mask>().enabled = false;
	        		fCards[board[col][row].HandSlot].transform.GetComponent<Image>().enabled = false;
				}
				else
				{
					if (placeTime > 1f/2f)
					{
						fCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(-0.86f + 0.3f*(placeTime - 0.5f)*2f,0.86f - 0.3f*(placeTime - 0.5f)*2f,1);
					}
					else
					{
						fCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(-0.5f - 0.3f*placeTime*2,0.5f + 0.3f*placeTime*2,1);
					}
					fCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, placeTime*180, 0);
				}				
			}
		
	}
	
	/// <summary>
	/// Same flip as FlipCardWhite with the x sign swapped. During the flip the Image child's x
	/// scale is positive and equal to y. The finished pose has x scale -0.5, and the Body sprite is
	/// set to bB.
	/// </summary>
	public void FlipCardBlack(int row, int col)
	{
			if (board[col][row].OriginalOwner == QuadCardData.OWNERTYPE.Player)
			{
			
			
				if (placeTime < 1)
				{
				  pCards[board[col][row].HandSlot].transform.GetComponent<Mask>().enabled = true;
        		  pCards[board[col][row].HandSlot].transform.GetComponent<Image>().enabled = true;
				}
				if (placeTime >= 1)
				{
	                // Negative x mirrors the Image child at rest. Apart from the sprite, this is
	                // the only end-state difference from the white flip.
	                pCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(-0.5f,0.5f,1);
					pCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);
					pCards[board[col][row].HandSlot].transform.FindChild("Body").GetComponent<Image>().sprite = bB;
					pCards[board[col][row].HandSlot].transform.GetComponent<Mask>().enabled = false;
	        		pCards[board[col][row].HandSlot].transform.GetComponent<Image>().enabled = false;
				}
				else
				{
					if (placeTime > 1f/2f)
					{
						// Worked value at t=0.75: both axes are 0.86 - 0.3*0.25*2 = 0.71, with a
						// rotation of 135 degrees.
						pCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(0.86f - 0.3f*(placeTime - 0.5f)*2f,0.86f - 0.3f*(placeTime - 0.5f)*2f,1);
					}
					else
					{
						// At t=0.5 this branch gives 0.8 on both axes. The other branch takes over
						// for any placeTime above 0.5.
						pCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(0.5f + 0.3f*placeTime*2,0.5f + 0.3f*placeTime*2,1);
					}
					pCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, placeTime*180, 0);
				}
			}
			else{
			
			
				if (placeTime < 1)
				{
				  fCards[board[col][row].HandSlot].transform.GetComponent<Mask>().enabled = true;
        		  fCards[board[col][row].HandSlot].transform.GetComponent<Image>().enabled = true;
				}
				if (placeTime >= 1)
				{
	                fCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(-0.5f,0.5f,1);
					fCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);
					fCards[board[col][row].HandSlot].transform.FindChild("Body").GetComponent<Image>().sprite = bB;
					fCards[board[col][row].HandSlot].transform.GetComponent<Mask>().enabled = false;
	        		fCards[board[col][row].HandSlot].transform.GetComponent<Image>().enabled = false;
				}
				else
				{
					if (placeTime > 1f/2f)
					{
						fCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(0.86f - 0.3f*(placeTime - 0.5f)*2f,0.86f - 0.3f*(placeTime - 0.5f)*2f,1);
					}
					else
					{
						fCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().localScale = new Vector3(0.5f + 0.3f*placeTime*2,0.5f + 0.3f*placeTime*2,1);
					}
					fCards[board[col][row].HandSlot].transform.FindChild("Image").GetComponent<RectTransform>().rotation = Quaternion.Euler(0, placeTime*180, 0);
				}				
			}
			
	}
	
	/// <summary>
	/// Unity runs LateUpdate once per frame, after every Update. While the left button is held,
	/// touchTime drops by one per frame and stops at 0. On any frame without the button it resets
	/// to touchTimeStop. With touchTimeStop at 3, for example, touchTime reads 2, 1, 0, 0 over held
	/// frames, so 0 means the button has been down for at least touchTimeStop frames.
	/// </summary>
	void LateUpdate()
	{
		if(Input.GetMouseButton(0))
		{
			// The > 0 guard keeps the counter from going below zero on long holds.
			if (touchTime > 0)
			  --touchTime;
			  
		}
		else
			touchTime = touchTimeStop;
	}

}
