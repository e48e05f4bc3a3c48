/*
 * Loads a fixed set of button prompt sprites from Resources into private static fields, once. Scan
 * is the public entry: its first call runs Setup, which loads each sprite by its path under
 * Icons/Buttons, then sets init so later calls skip the loading. Nothing in the class resets init
 * or clears the sprites.
 */
using UnityEngine;

using UnityEngine.UI;



using Globals;


public static class ButtonPrompts {
	static Sprite A = null;
	static Sprite AK;
	static Sprite AS;
	static Sprite B;
	static Sprite BK;
	static Sprite BS;
	static Sprite LB;
	static Sprite LBK;
	static Sprite LBS;	
	static Sprite LT;
	static Sprite LTK;
	static Sprite LTS;
	static Sprite RB;
	static Sprite RBK;
	static Sprite RBS;
	static Sprite RT;
	static Sprite RTK;
	static Sprite RTS;
	static Sprite X;
	static Sprite XK;
	static Sprite XS;
	static Sprite Y;
	static Sprite YK;
	static Sprite YS;
	/// <summary>
	/// False until the first Scan completes Setup; being static, it is shared by every caller.
	/// </summary>
	static bool init = false;
	
	/// <summary>
	/// Resources.Load returns null when no asset exists at a path, so a missing file leaves that
	/// field null without raising an error.
	/// </summary>
	static void Setup(){
		A = Resources.Load<Sprite>("Icons/Buttons/btnA");
		AK = Resources.Load<Sprite>("Icons/Buttons/btnAK");
		AS = Resources.Load<Sprite>("Icons/Buttons/btnAS");
		B = Resources.Load<Sprite>("Icons/Buttons/btnB");
		BK = Resources.Load<Sprite>("Icons/Buttons/btnBK");
		BS = Resources.Load<Sprite>("Icons/Buttons/btnBS");
		X = Resources.Load<Sprite>("Icons/Buttons/btnX");
		XK = Resources.Load<Sprite>("Icons/Buttons/btnXK");
		XS = Resources.Load<Sprite>("Icons/Buttons/btnXS");
		Y = Resources.Load<Sprite>("Icons/Buttons/btnY");
		YK = Resources.Load<Sprite>("Icons/Buttons/btnYK");
		YS = Resources.Load<Sprite>("Icons/Buttons/btnYS");
		LB = Resources.Load<Sprite>("Icons/Buttons/btnLB");
		LBK = Resources.Load<Sprite>("Icons/Buttons/btnLBK");
		LBS = Resources.Load<Sprite>("Icons/Buttons/btnLBS");
		RB = Resources.Load<Sprite>("Icons/Buttons/btnRB");
		RBK = Resources.Load<Sprite>("Icons/Buttons/btnRBK");
		RBS = Resources.Load<Sprite>("Icons/Buttons/btnRBS");
		LT = Resources.Load<Sprite>("Icons/Buttons/btnLT");
		LTK = Resources.Load<Sprite>("Icons/Buttons/btnLTK");
		LTS = Resources.Load<Sprite>("Icons/Buttons/btnLTS");
		RT = Resources.Load<Sprite>("Icons/Buttons/btnRT");
		RTK = Resources.Load<Sprite>("Icons/Buttons/btnRTK");
		RTS = Resources.Load<Sprite>("Icons/Buttons/btnRTS");
	}
	
	/// <summary>
	/// Loads the prompt sprites through Setup on the first call and sets init; later calls do nothing.
	/// </summary>
	public static void Scan(){
		if (!init){
			Setup();
			// Set only after Setup returns, so a Scan cut short by an exception inside Setup
			// leaves init false and the next call tries again.
			init = true;
		}
	}
}
