/*
 * Sets up and drives one room of a point-and-click scene built from UISprite children of two
 * layouts, the room itself and a fireplace close-up. Initialize must run first: it fills the
 * static sprite and layout tables that every other method indexes, resets this room's flags and
 * binds all click handlers. OnChangeRoom runs on entry, and ChangeImagesByFlag redraws sprite
 * visibility from the global flags. Clicks either change flags and redraw, or just start a
 * dialogue through GameScript.StartEventMode.
 */
using com.webclap.unityLibraries.LS;
using UnityEngine;
using System.Collections.Generic;

public class Room1 {

	/// <summary>
	/// Keyed by short names chosen in Initialize. Indexing a key before Initialize has run throws
	/// KeyNotFoundException.
	/// </summary>
	public static Dictionary<string, UISprite> sprites = new Dictionary<string, UISprite>();
	private static GameObject	selfLayout;
	/// <summary>
	/// Holds only the "danro" close-up layout, which is shown and hidden in place of selfLayout.
	/// </summary>
	public static Dictionary<string, GameObject>	detailLayout = new Dictionary<string, GameObject>();


	/// <summary>
	/// GameObject.Find only returns active objects, so both layouts must be active when this runs.
	/// Transform.Find returns null for a missing child, which makes the GetComponent call throw.
	/// </summary>
	public static void Initialize(){
		selfLayout = GameObject.Find("SubLayout_Room1");
		detailLayout["danro"] = GameObject.Find("SubLayout_Room1_detail_danro");

		sprites["background"] = selfLayout.transform.Find ("background").GetComponent<UISprite> ();
		sprites["box"] = selfLayout.transform.Find ("box").GetComponent<UISprite> ();
		sprites["box_open"] = selfLayout.transform.Find ("box_open").GetComponent<UISprite> ();
		sprites["item5"] = selfLayout.transform.Find ("item5").GetComponent<UISprite> ();
		sprites["danro"] = selfLayout.transform.Find ("danro").GetComponent<UISprite> ();
		sprites["danro_fire"] = selfLayout.transform.Find ("danro_fire").GetComponent<UISprite> ();
		sprites["clover"] = selfLayout.transform.Find ("clover").GetComponent<UISprite> ();
		sprites["heart"] = selfLayout.transform.Find ("heart").GetComponent<UISprite> ();
		sprites["heart_colored"] = selfLayout.transform.Find ("heart_colored").GetComponent<UISprite> ();
		sprites["dia"] = selfLayout.transform.Find ("dia").GetComponent<UISprite> ();
		sprites["dia_colored"] = selfLayout.transform.Find ("dia_colored").GetComponent<UISprite> ();
		sprites["spade"] = selfLayout.transform.Find ("spade").GetComponent<UISprite> ();

//		detail_danro
		sprites["detail_danro_background"] = detailLayout["danro"].transform.Find ("Room1_detail_danro_background").GetComponent<UISprite> ();
		sprites["detail_danro_fire"] = detailLayout["danro"].transform.Find ("room1_danro_detail_fire").GetComponent<UISprite> ();

		// Hides every sprite that depends on puzzle state. The plain background and the fireplace
		// sprite stay visible.
		GameScript.ObjectMoveOut (sprites ["danro_fire"]);
		GameScript.ObjectMoveOut (sprites ["box"]);
		GameScript.ObjectMoveOut (sprites ["box_open"]);
		GameScript.ObjectMoveOut (sprites ["item5"]);
		GameScript.ObjectMoveOut (sprites ["clover"]);
		GameScript.ObjectMoveOut (sprites ["heart"]);
		GameScript.ObjectMoveOut (sprites ["heart_colored"]);
		GameScript.ObjectMoveOut (sprites ["dia_colored"]);
		GameScript.ObjectMoveOut (sprites ["dia"]);
		GameScript.ObjectMoveOut (sprites ["spade"]);
		GameScript.ObjectMoveOut (sprites ["detail_danro_fire"]);

		// Clears this room's flags, so calling Initialize again restarts the room's progress.
		Globals.SetFlags ("R1_danro_fire", false, false);
		Globals.SetFlags ("R1_heart_colored", false, false);
		Globals.SetFlags ("R1_dia_colored", false, false);
		Globals.SetFlags ("R1_item5Get", false, false);
		Globals.SetFlags ("R1_danro_fired", false, false);
		Globals.SetFlags ("R1_FirstEvent", false, false);

		// Switches to the close-up by activating its layout and deactivating the room layout.
		// OnChangeRoom reverses this.
		sprites  ["danro"].SetOnClickEvent (() => {
			GameScript.SetDetailModeArrow();
			detailLayout ["danro"].SetActive (true);
			selfLayout.SetActive (false);
		});

		sprites["heart"].SetOnClickEvent (()=>{
			onClick_heart ();
		});

		sprites["dia"].SetOnClickEvent (()=>{
			onClick_dia ();
		});

		// Adjusts item5's collider with the arguments 2 and 2 before its click handler is bound.
		sprites ["item5"].ModificationColliderSize (2f,2f);
		sprites["item5"].SetOnClickEvent (()=>{
			onClick_item5 ();
		});

		sprites["detail_danro_background"].SetOnClickEvent (()=>{
			onClick_detail_danro ();
		});

		sprites["background"].SetOnClickEvent (()=>{
			GameScript.StartEventMode (	new string[] {
				"text 这里什么都没有 hohoemi "
			});
		});

		sprites["spade"].SetOnClickEvent (()=>{
			GameScript.StartEventMode (	new string[] {
				"text 是扑克牌里黑桃的标志 hohoemi      "
			});
		});

		sprites ["clover"].SetOnClickEvent (()=>{
			GameScript.StartEventMode (	new string[] {
				"text 三叶草。是个时尚俱乐部的标志 hohoemi        "
			});
		});

		sprites ["box"].SetOnClickEvent (()=>{
			GameScript.StartEventMode (	new string[] {
				"text 这地方、感觉可以打开的样子・・・ komari         "
			});
		});

		sprites ["box_open"].SetOnClickEvent (()=>{
			GameScript.StartEventMode (	new string[] {
				"text 已经什么都没有了 hohoemi "
			});
		});

		sprites ["heart_colored"].SetOnClickEvent (()=>{
			GameScript.StartEventMode (	new string[] {
				"text 嗯、这里的心是红色的哦 hohoemi        "
			});
		});

		sprites ["dia_colored"].SetOnClickEvent (()=>{
			GameScript.StartEventMode (	new string[] {
				"text 鲜红的钻石 hohoemi      "
			});
		});
	}

	/// <summary>
	/// The box_open and fireplace close-up fire sprites are hidden first. ChangeImagesByFlag then
	/// brings them back only if their flags hold.
	/// </summary>
	public static void OnChangeRoom(){
		GameScript.ObjectMoveOut (sprites ["box_open"]);
		GameScript.ObjectMoveOut (sprites ["detail_danro_fire"]);
		GameScript.SetRoomModeArrow ();
		ChangeImagesByFlag ();
		detailLayout ["danro"].SetActive (false);


		// The opening dialogue plays only on the first entry. The flag is set right after the
		// event starts, so later entries skip it.
		if (!Globals.GetFlags ("R1_FirstEvent")) {
			GameScript.StartEventMode (new string[] {
				"voice 1",
				"lipAnimation false",
				"textBig （这是…哪？）@ hannnaki  ",
				"voice 2",
				"textBig （头好晕、记忆也…）@ tere       ",
				"voice 3",
				"textBig （有主人的气味…这是、主人的上衣…？）@ komari    ",
				"voice 4",
				"lipAnimation true",
				"textBig …喂！主、主人？这…这究竟是在哪里啊？@ odoroki        ",
				"voice 5",
				"textBig 诶！？雪山…？我们、遇难了…我晕倒了之后、主人把我背到了这里？@ tere     ",
				"voice 6",
				"textBig 主人…真是谢谢您…@ hohoemi        ",
				"voice 7",
				"lipAnimation false",
				"textBig （我感觉不冷、但是主人好像很冷的样子）@ komari     ",
				"voice 8",
				"textBig （我的身体到底怎么了？）@ komari  "
			});
			Globals.SetFlags ("R1_FirstEvent", true);
		}
	}


	/// <summary>
	/// The order of the blocks matters because later blocks override earlier ones. For example,
	/// with R3_button_on and R1_heart_colored both true, heart is moved in and then moved out
	/// again, and heart_colored is shown.
	/// </summary>
	public static void ChangeImagesByFlag(){
		if (Globals.GetFlags ("R1_danro_fire")) {
			GameScript.ObjectMoveIn (sprites ["danro_fire"]);
		} else {
			GameScript.ObjectMoveOut (sprites ["danro_fire"]);
		}

		// A flag from another room decides whether the suit symbols and the box appear at all.
		if (Globals.GetFlags ("R3_button_on")) {
			GameScript.ObjectMoveIn (sprites ["box"]);
			GameScript.ObjectMoveIn (sprites ["clover"]);
			GameScript.ObjectMoveIn (sprites ["dia"]);
			GameScript.ObjectMoveIn (sprites ["heart"]);
			GameScript.ObjectMoveIn (sprites ["spade"]);
		} else {
			GameScript.ObjectMoveOut (sprites ["box"]);
			GameScript.ObjectMoveOut (sprites ["clover"]);
			GameScript.ObjectMoveOut (sprites ["dia"]);
			GameScript.ObjectMoveOut (sprites ["heart"]);
			GameScript.ObjectMoveOut (sprites ["spade"]);
		}

		if (Globals.GetFlags ("R1_heart_colored")) {
			GameScript.ObjectMoveOut (sprites ["heart"]);
			GameScript.ObjectMoveIn (sprites ["heart_colored"]);
		} else {
			GameScript.ObjectMoveOut (sprites ["heart_colored"]);
		}

		if (Globals.GetFlags ("R1_dia_colored")) {
			GameScript.ObjectMoveOut (sprites ["dia"]);
			GameScript.ObjectMoveIn (sprites ["dia_colored"]);
		} else {
			GameScript.ObjectMoveOut (sprites ["dia_colored"]);
		}

		// Runs on every redraw while both symbols are coloured, so LostItem(4) is called each
		// time. item5 appears only until it has been taken.
		if (Globals.GetFlags ("R1_heart_colored") && Globals.GetFlags ("R1_dia_colored")) {
			GameScript.LostItem (4);
			GameScript.ObjectMoveIn (sprites ["box_open"]);
			if (!Globals.GetFlags ("R1_item5Get")) {
				GameScript.ObjectMoveIn (sprites ["item5"]);
			}
		}

		// Placed after the block above so a taken item stays hidden.
		if (Globals.GetFlags ("R1_item5Get")) {
			GameScript.ObjectMoveOut (sprites ["item5"]);
		}

		// Comes last, so R1_danro_fired shows both fire sprites even when R1_danro_fire is false
		// and the first block hid them.
		if (Globals.GetFlags ("R1_danro_fired")) {
			GameScript.ObjectMoveIn (sprites ["danro_fire"]);
			GameScript.ObjectMoveIn (sprites ["detail_danro_fire"]);
		}
	}

	/// <summary>
	/// Colouring needs item 4 selected and the heart not yet coloured. Any other case gives the
	/// default line. Once the heart is coloured, the plain heart is hidden and clicks go to
	/// heart_colored instead.
	/// </summary>
	public static void onClick_heart(){
		if (Globals.selectedItem == 4 && !Globals.GetFlags ("R1_heart_colored")) {
			Globals.SetFlags ("R1_heart_colored", true);
			ChangeImagesByFlag ();
			GameScript.StartEventMode ( new string[]{
				"text 涂好了哦♪ warai    "
			});
		} else {
			GameScript.StartEventMode (	new string[] {
				"text 这个心形标志没有颜色啊 komari        "
			});
		}
	}

	/// <summary>
	/// Mirrors onClick_heart for the diamond. Colouring both symbols opens the box through
	/// ChangeImagesByFlag.
	/// </summary>
	public static void onClick_dia(){
		if (Globals.selectedItem == 4 && !Globals.GetFlags ("R1_dia_colored")) {
			Globals.SetFlags ("R1_dia_colored", true);
			ChangeImagesByFlag ();
			GameScript.StartEventMode ( new string[]{
				"text 应该要用墨水涂红吧♪ warai    "
			});
		} else {
			GameScript.StartEventMode (	new string[] {
				"text 这个方片标志没有颜色啊 komari"
			});
		}
	}

	/// <summary>
	/// Grants item 5 and sets the flag before the redraw, so ChangeImagesByFlag hides the sprite.
	/// It also reports hint point 6 to Google Analytics.
	/// </summary>
	public static void onClick_item5(){
		GameScript.GetItem (5);
		Globals.SetFlags ("R1_item5Get", true);
		ChangeImagesByFlag ();
		GameScript.StartEventMode ( new string[]{
			"text 啊，打开了！这应该是挂钟的钥匙吧？ odoroki       "
		});
		webclapUnityPlugin2.sendGoogleAnalyticsEvent ("game", "hint_point", "6");
	}

	/// <summary>
	/// With item 6 selected, R1_danro_fired is not set here. The event script sets it through its
	/// "flag" command, then drops the item and calls for a redraw as the script reaches those
	/// lines. The else-if branch therefore sees the flag only on later clicks.
	/// </summary>
	public static void onClick_detail_danro(){
		if (Globals.selectedItem == 6) {
			GameScript.StartEventMode (	new string[] {
				"text 只能用最原始的办法钻木取火了・・・！@ ikari        ",
				"text ・・・嗯！还差一点！@ ikari  ",
				"flag R1_danro_fired true",
				"itemLost 6",
				"ChangeImagesByFlag()",
				"text 做到了！@ warai  ",

				"textBig 暖炉有火之后屋子就变暖和了@     ",
				"textBig 看着京香凝视着暖炉好像在想什么@           ",
				"voice 18",
				"lipAnimation false",
				"textBig （这个密室是主人带我进来的。）@ tere          ",
				"voice 19",
				"textBig （而且来到雪山的记忆里除了主人不记得有别人）@ tere ",
				"voice 20",
				"textBig （明明现在这么糟糕却很冷静、应该是为了不让我担心吧…真温柔…）@ hohoemi  ",
				"voice 21",
				"textBig （如果能在这密室中和主人过一辈子好像也不错…）@ tere    ",
				"voice 22",
				"textBig （但是这样会给主人造成困扰的吧）@ tere   ",
				"voice 23",
				"textBig （两个人的事之类的…还有、今后的生活…）@ hannnaki           ",
				"voice 24",
				"textBig （现在不是思考这些的时候啊、要快点离开这里。）@ ikari",
				"textBig … hannnaki",
				"voice 25",
				"textBig （我真怕再也见不到你了…我们还有机会再见面吗？）@ hannnaki      "
			});
			// Sent as soon as the event starts, not when the script finishes.
			webclapUnityPlugin2.sendGoogleAnalyticsEvent ("game", "hint_point", "8");

		} else if (Globals.GetFlags("R1_danro_fired") == true){
			GameScript.StartEventMode (	new string[] {
				"text 主人、暖和一些了吗？ hohoemi     "
			});
		} else {						//danro_firedがfalse
			GameScript.StartEventMode (	new string[] {
				"text 有暖炉啊。但是要怎样把火点燃呢 komari       "
			});
		}
	}
}
