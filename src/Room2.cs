/*
 * Static controller for one room of a point-and-click puzzle. Initialize looks up the room's
 * layouts and sprites by name, resets the room's flags and attaches every click handler.
 * OnChangeRoom restores a default set of visible sprites, then ChangeImagesByFlag adjusts them to
 * match the flags. Progress runs as a chain: item 2 on bookDummy unlocks the clock close-up, item
 * 5 on the clock opens the keypad, and the right code reveals item 6. The open door appears only
 * once another room's flag, R4_ColorPadClear, is set. All state lives in the static dictionaries,
 * KyePad_input and the global flag store, so Initialize must run before any other member.
 */
using UnityEngine;
using System.Collections.Generic;
using com.webclap.unityLibraries.LS;

/// <summary>
/// Room2
/// </summary>
public class Room2
{
	//ロード時の変数---------
	static GameObject selfLayout;
	/// <summary>
	/// Filled only by Initialize; any lookup before it runs, or with a key it did not add, throws
	/// KeyNotFoundException.
	/// </summary>
	public static Dictionary<string, UISprite> sprites = new Dictionary<string, UISprite>();
	/// <summary>
	/// Holds the "clock" and "keyPad" overlays, which handlers swap against selfLayout with
	/// SetActive.
	/// </summary>
	public static Dictionary<string, GameObject> detailLayout = new Dictionary<string, GameObject>();
	
	
	/// <summary>
	/// Digits typed so far, from empty up to four characters; each character is one digit because
	/// onClick_keyPadNumber appends ints 0 to 9.
	/// </summary>
	public static string KyePad_input = string.Empty;
	
	// ロード時
	public static void Initialize(){
		// GameObject.Find only returns active objects, so these three layouts must be active when
		// Initialize runs, or the lookups below fail.
		selfLayout = GameObject.Find("SubLayout_Room2");
		detailLayout["clock"] = GameObject.Find("SubLayout_Room2_detail_clock");
		detailLayout["keyPad"] = GameObject.Find("SubLayout_keyPad");
		
		//sprites
		sprites["background"] = selfLayout.transform.Find("background").GetComponent<UISprite>();
		sprites["clockBase"] = selfLayout.transform.Find("clockBase").GetComponent<UISprite>();
		sprites["clockDoor"] = selfLayout.transform.Find("clockDoor").GetComponent<UISprite>();
		sprites["hato"] = selfLayout.transform.Find("hato").GetComponent<UISprite>();
		sprites["item1"] = selfLayout.transform.Find("item1").GetComponent<UISprite>();
		sprites["item3"] = selfLayout.transform.Find("item3").GetComponent<UISprite>();
		sprites["item6"] = selfLayout.transform.Find("item6").GetComponent<UISprite>();
		sprites["door"] = selfLayout.transform.Find("door").GetComponent<UISprite>();
		sprites["door_open"] = selfLayout.transform.Find("door_open").GetComponent<UISprite>();
		sprites["bookDummy"] = selfLayout.transform.Find("bookDummy").GetComponent<UISprite>();
		sprites["books"] = selfLayout.transform.Find("books").GetComponent<UISprite>();
		
		// Close-up sprites carry a "Room2_detail_clock_" prefix in the hierarchy but are stored
		// under shorter keys.
		sprites["detail_clock_base"] = detailLayout["clock"].transform.Find("Room2_detail_clock_base").GetComponent<UISprite>();
		sprites["detail_clock_hato"] = detailLayout["clock"].transform.Find("Room2_detail_clock_hato").GetComponent<UISprite>();
		sprites["detail_clock_item3"] = detailLayout["clock"].transform.Find("Room2_detail_clock_item3").GetComponent<UISprite>();
		sprites["detail_clock_item6"] = detailLayout["clock"].transform.Find("Room2_detail_clock_item6").GetComponent<UISprite>();
		sprites["detail_clock_background"] = detailLayout["clock"].transform.Find("Room2_detail_clock_background").GetComponent<UISprite>();
		
		sprites["pad_0"] = detailLayout["keyPad"].transform.Find("pad_0").GetComponent<UISprite>();
		sprites["pad_1"] = detailLayout["keyPad"].transform.Find("pad_1").GetComponent<UISprite>();
		sprites["pad_2"] = detailLayout["keyPad"].transform.Find("pad_2").GetComponent<UISprite>();
		sprites["pad_3"] = detailLayout["keyPad"].transform.Find("pad_3").GetComponent<UISprite>();
		sprites["pad_4"] = detailLayout["keyPad"].transform.Find("pad_4").GetComponent<UISprite>();
		sprites["pad_5"] = detailLayout["keyPad"].transform.Find("pad_5").GetComponent<UISprite>();
		sprites["pad_6"] = detailLayout["keyPad"].transform.Find("pad_6").GetComponent<UISprite>();
		sprites["pad_7"] = detailLayout["keyPad"].transform.Find("pad_7").GetComponent<UISprite>();
		sprites["pad_8"] = detailLayout["keyPad"].transform.Find("pad_8").GetComponent<UISprite>();
		sprites["pad_9"] = detailLayout["keyPad"].transform.Find("pad_9").GetComponent<UISprite>();
		sprites["pad_back"] = detailLayout["keyPad"].transform.Find("pad_back").GetComponent<UISprite>();
		sprites["pad_finish"] = detailLayout["keyPad"].transform.Find("pad_finish").GetComponent<UISprite>();
		
		// The four display slots are numbered so onClick_keyPadNumber can build the key as
		// "answer" + i.
		sprites["answer1"] = detailLayout["keyPad"].transform.Find("answer1").GetComponent<UISprite>();
		sprites["answer2"] = detailLayout["keyPad"].transform.Find("answer2").GetComponent<UISprite>();
		sprites["answer3"] = detailLayout["keyPad"].transform.Find("answer3").GetComponent<UISprite>();
		sprites["answer4"] = detailLayout["keyPad"].transform.Find("answer4").GetComponent<UISprite>();
		
		
		//当たり判定追加
		NGUITools.AddWidgetCollider(sprites["bookDummy"].gameObject);
		
		//----------------------------
		//1.全て表示
		//アイテムを取っていない場合、表示
		GameScript.ObjectMoveIn(sprites["item1"]);
		// item3 has two copies, one in the room and one in the close-up, and every visibility
		// change keeps them in step.
		GameScript.ObjectMoveIn(sprites["item3"]);
		GameScript.ObjectMoveIn(sprites["detail_clock_item3"]);
		
		//ゲートを開けていない場合、非表示
		GameScript.ObjectMoveOut(sprites["books"]);
		// These start hidden and are revealed later by ChangeImagesByFlag once the keypad or
		// another room's puzzle is cleared.
		GameScript.ObjectMoveOut(sprites["hato"]);
		GameScript.ObjectMoveOut(sprites["item6"]);
		GameScript.ObjectMoveOut(sprites["detail_clock_hato"]);
		GameScript.ObjectMoveOut(sprites["detail_clock_item6"]);
		GameScript.ObjectMoveOut(sprites["door_open"]);
		
		
		/******************　フラグ初期化ここから　***************/
		//アイテムを取ったかどうかをflagで管理しています
		Globals.SetFlags("R2_item1Get", false, false);
		// Each Initialize resets these room flags to false; R4_ColorPadClear, which
		// ChangeImagesByFlag also reads, is not reset here.
		Globals.SetFlags("R2_books_on", false, false);
		Globals.SetFlags("R2_item3Get", false, false);
		Globals.SetFlags("R2_item5used", false, false);
		Globals.SetFlags("R2_KyePadClear", false, false);
		Globals.SetFlags("R2_item6Get", false, false);
		Globals.SetFlags("R2_ClockEventViewed", false, false);
		/******************　フラグ初期化ここまで　***************/
		
		ClickEvent.ModificationColliderSize(sprites["item1"],5.0f,1.0f);
		ClickEvent.SetOnClickEvent(sprites["item1"], ()=>{onClick_item1();});
		ClickEvent.SetOnClickEvent(sprites["bookDummy"], ()=>{onClick_bookDummy();});
		ClickEvent.SetOnClickEvent(sprites["clockBase"], ()=>{onClick_clockBase();});
		
		ClickEvent.ModificationColliderSize(sprites["detail_clock_item3"],2.0f,2.0f);
		ClickEvent.SetOnClickEvent(sprites["detail_clock_item3"], ()=>{onClick_item3();});
		ClickEvent.SetOnClickEvent(sprites["detail_clock_base"], ()=>{onClick_detail_clock_base();});
		
		
		ClickEvent.SetOnClickEvent(sprites["pad_0"], ()=>{onClick_keyPadNumber(0);});
		ClickEvent.SetOnClickEvent(sprites["pad_1"], ()=>{onClick_keyPadNumber(1);});
		ClickEvent.SetOnClickEvent(sprites["pad_2"], ()=>{onClick_keyPadNumber(2);});
		ClickEvent.SetOnClickEvent(sprites["pad_3"], ()=>{onClick_keyPadNumber(3);});
		ClickEvent.SetOnClickEvent(sprites["pad_4"], ()=>{onClick_keyPadNumber(4);});
		ClickEvent.SetOnClickEvent(sprites["pad_5"], ()=>{onClick_keyPadNumber(5);});
		ClickEvent.SetOnClickEvent(sprites["pad_6"], ()=>{onClick_keyPadNumber(6);});
		ClickEvent.SetOnClickEvent(sprites["pad_7"], ()=>{onClick_keyPadNumber(7);});
		ClickEvent.SetOnClickEvent(sprites["pad_8"], ()=>{onClick_keyPadNumber(8);});
		ClickEvent.SetOnClickEvent(sprites["pad_9"], ()=>{onClick_keyPadNumber(9);});
		ClickEvent.SetOnClickEvent(sprites["pad_back"], ()=>{onClick_keyPadBack();});
		ClickEvent.SetOnClickEvent(sprites["pad_finish"], ()=>{onClick_keyPadFinish();});
		
		ClickEvent.ModificationColliderSize(sprites["detail_clock_item6"],1.0f,3.0f);
		ClickEvent.SetOnClickEvent(sprites["detail_clock_item6"], ()=>{onClick_item6();});
		
		ClickEvent.SetOnClickEvent(sprites["door_open"], ()=>{onClick_door_open();});
		
		
		// The full-screen backgrounds have handlers too, giving a generic line for taps on empty
		// scenery.
		ClickEvent.SetOnClickEvent(sprites["background"], ()=>{GameScript.StartEventMode(new string[]{"text 这里什么都没有 hohoemi "});});
		ClickEvent.SetOnClickEvent(sprites["detail_clock_background"], ()=>{GameScript.StartEventMode(new string[]{"text 这里什么都没有 hohoemi "});});
		// The door's message depends only on R2_item1Get; once the door opens, door is hidden and
		// door_open takes its taps.
		ClickEvent.SetOnClickEvent(sprites["door"], ()=>{
			if(!Globals.GetFlags("R2_item1Get")){
				GameScript.StartEventMode(new string[]{"text 是门啊。把门把手取下来就行了吗？ hohoemi          "});
			}else{
				GameScript.StartEventMode(new string[]{"text 要怎么打开才好呢・・・ komari        "});
			}
		});
	}
	
	
	//部屋に入ったとき
	public static void OnChangeRoom(){
		//1.全て表示
		GameScript.ObjectMoveIn(sprites["item1"]);
		GameScript.ObjectMoveIn(sprites["item3"]);
		GameScript.ObjectMoveIn(sprites["detail_clock_item3"]);
		// door is re-shown on every entry because ChangeImagesByFlag hides it but never shows it
		// again.
		GameScript.ObjectMoveIn(sprites["door"]);
		//2.必要に応じて変更
		GameScript.ObjectMoveIn(sprites["bookDummy"]);
		//ダミーの位置調整
		sprites["bookDummy"].transform.localPosition = new Vector3(-167,-124,0);
		// Everything that depends on progress starts hidden here, so ChangeImagesByFlag only has
		// to reveal or hide per flag.
		GameScript.ObjectMoveOut(sprites["books"]);
		GameScript.ObjectMoveOut(sprites["hato"]);
		GameScript.ObjectMoveOut(sprites["item6"]);
		GameScript.ObjectMoveOut(sprites["detail_clock_hato"]);
		GameScript.ObjectMoveOut(sprites["detail_clock_item6"]);
		GameScript.ObjectMoveOut(sprites["door_open"]);
		
		//部屋の切り替えボタンを表示
		GameScript.SetRoomModeArrow();
		
		//フラグによって画像を変化
		ChangeImagesByFlag();
		// Both overlays are closed so entering the room always starts on the main view.
		detailLayout["clock"].SetActive(false);
		detailLayout["keyPad"].SetActive(false);
	}
	
	//フラグによって画像を変化
	public static void ChangeImagesByFlag(){
		//item1
		if(Globals.GetFlags("R2_item1Get")){
			// Pairs like this both show and hide, so the method is correct even when called
			// mid-room after a pickup.
			GameScript.ObjectMoveOut(sprites["item1"]);
		}else{
			GameScript.ObjectMoveIn(sprites["item1"]);
		}
		
		//books
		if(Globals.GetFlags("R2_books_on")){
			// This branch has no else; it relies on OnChangeRoom having reset bookDummy and books
			// first.
			GameScript.ObjectMoveOut(sprites["bookDummy"]);
			GameScript.ObjectMoveIn(sprites["books"]);
		}
		
		//item3
		if(Globals.GetFlags("R2_item3Get")){
			GameScript.ObjectMoveOut(sprites["item3"]);
			GameScript.ObjectMoveOut(sprites["detail_clock_item3"]);
		}else{
			GameScript.ObjectMoveIn(sprites["item3"]);
			GameScript.ObjectMoveIn(sprites["detail_clock_item3"]);
		}
		
		//gimmick1.
		if(Globals.GetFlags("R2_KyePadClear")){
			// Once the keypad is cleared, item6 is shown only if not yet taken.
			GameScript.ObjectMoveIn(sprites["detail_clock_hato"]);
			GameScript.ObjectMoveIn(sprites["hato"]);
			if(!Globals.GetFlags("R2_item6Get")){
				GameScript.ObjectMoveIn(sprites["detail_clock_item6"]);
				GameScript.ObjectMoveIn(sprites["item6"]);
			}
		}
		
		//item6
		if(Globals.GetFlags("R2_item6Get")){
			// Also hides item6 in case its flag is set while the keypad flag is not.
			GameScript.ObjectMoveOut(sprites["detail_clock_item6"]);
			GameScript.ObjectMoveOut(sprites["item6"]);
		}
		
		//gimmick2.
		if(Globals.GetFlags("R4_ColorPadClear")){
			// Driven by a flag from another room; door and door_open swap so only one is
			// clickable.
			GameScript.ObjectMoveIn(sprites["door_open"]);
			GameScript.ObjectMoveOut(sprites["door"]);
		}
	}
	
	public static void onClick_item1(){
		// The script sets R2_item1Get before the ChangeImagesByFlag() entry, the same
		// set-then-refresh order the direct handlers use, so item1 disappears mid-dialogue.
		GameScript.StartEventMode (new string[]{"text 拿下来了。\n・・・啊？@ hohoemi      ", "itemGet 1","flag R2_item1Get true" , "ChangeImagesByFlag()","text 把门把手取了下来・・・ komari     "});
		// Reports hint point "2" to analytics when item1 is taken.
		webclapUnityPlugin2.sendGoogleAnalyticsEvent("game", "hint_point", "2");
	}
	
	public static void onClick_bookDummy(){
		// Only selected item 2 is accepted; the flag is set and the view refreshed before the item
		// is removed from inventory.
		if(Globals.selectedItem == 2){
			Globals.SetFlags("R2_books_on", true, true);
			ChangeImagesByFlag();
			GameScript.LostItem(2);
			GameScript.StartEventMode (new string[]{"text 这只是个挂钟而已 warai   "});
		}else{
			GameScript.StartEventMode (new string[]{"text 把相册垫在这里就能够到挂钟了吧 hohoemi      "});
		}
	}
	
	public static void onClick_clockBase(){
		// The close-up is reachable only after the books are placed; the main layout is hidden
		// while it shows.
		if(Globals.GetFlags("R2_books_on")){
			GameScript.SetDetailModeArrow();
			detailLayout["clock"].SetActive(true);
			selfLayout.SetActive(false);
		}else{
			GameScript.StartEventMode (new string[]{"text 我很在意那个挂钟啊、不过现在没什么・・・ komari"});
		}
	}
	
	/// <summary>
	/// No flag check guards this handler; it is reachable only while detail_clock_item3 is visible,
	/// which ChangeImagesByFlag ends by hiding it.
	/// </summary>
	public static void onClick_item3(){
		GameScript.GetItem(3);
		Globals.SetFlags("R2_item3Get", true, true);
		ChangeImagesByFlag();
		GameScript.StartEventMode (new string[]{"text 啊、时针掉下来了。是一把螺丝刀 odoroki                    "});
	}
	
	/// <summary>
	/// Same pattern as onClick_item3, plus an analytics hint point "7".
	/// </summary>
	public static void onClick_item6(){
		GameScript.GetItem(6);
		Globals.SetFlags("R2_item6Get", true, true);
		ChangeImagesByFlag();
		GameScript.StartEventMode (new string[]{"text 鸽子先生叼着一根木棒 hohoemi       "});
		webclapUnityPlugin2.sendGoogleAnalyticsEvent("game", "hint_point", "7");
	}
	
	public static void onClick_detail_clock_base(){
		// The story plays only on the first tap. Because of the else-if, item 5 cannot be used on
		// that same tap.
		if(!Globals.GetFlags("R2_ClockEventViewed")){
			Globals.SetFlags("R2_ClockEventViewed",true,true);
			
			
			GameScript.StartEventMode(new string[]{
				"voice 14","lipAnimation false",
				"textBig （这个挂钟、好像是我去年去世的奶奶家的东西）@ odoroki      ",
				"voice 15", "textBig （不会错的、我清楚的记得当年是被这个挂钟砸到受伤了）@ komari          ",
				"textBig ？？？@ komari","voice 16","textBig （嗯…我的奶奶是谁？）@ tere      ",
				"voice 17","textBig （我、到底是怎么了）@ hannnaki        "
			});
		}
		// Item 5 is used on a later tap, so that this line does not cut the story dialogue short.
		else if(Globals.selectedItem == 5){
			Globals.SetFlags("R2_item5used", true, true);
			GameScript.LostItem(5);
			GameScript.StartEventMode (new string[]{"text 这里应该填几点钟？？ odoroki        "});
		}
		
		// Runs on every tap, so the keypad opens right after item 5 is used and on each later tap
		// until the code is solved.
		if(Globals.GetFlags("R2_item5used") && !Globals.GetFlags("R2_KyePadClear")){
			
			// Clears any digits left from an earlier visit before showing the pad.
			KeyPadInitialize();
			
			detailLayout["clock"].SetActive(false);
			detailLayout["keyPad"].SetActive(true);
			// Room arrows are turned off while the pad is shown; the pad's back button is the way
			// out.
			GameScript.SetArrowOff();
		}
	}
	
	public static void KeyPadInitialize(){
		KyePad_input = string.Empty;
	 	
		// Every slot shows the placeholder image until a digit is typed.
		sprites["answer1"].spriteName = "keyPad_number_dummy";
		sprites["answer2"].spriteName = "keyPad_number_dummy";
		sprites["answer3"].spriteName = "keyPad_number_dummy";
		sprites["answer4"].spriteName = "keyPad_number_dummy";
	}
	
	public static void onClick_keyPadNumber(int number){
		// A fifth digit is ignored. For example, with input "051", pressing 2 gives "0512", and
		// the loop sets answer1 to answer4 to keyPad_number_0, _5, _1 and _2.
		if(KyePad_input.Length >= 4)return;
		KyePad_input += number;
		for(int i = 1; i <= KyePad_input.Length; i ++){
			sprites["answer" + i].spriteName = "keyPad_number_" + KyePad_input.Substring(i - 1, 1);
		}
	}
	
	public static void onClick_keyPadBack(){
		// Leaves the pad without clearing KyePad_input; the next opening clears it through
		// KeyPadInitialize.
		GameScript.SetActiveRoomLayout();
	}
	
	public static void onClick_keyPadFinish(){
		// Two four-digit codes are accepted; shorter input never matches. On success the view
		// returns to the clock close-up, where ChangeImagesByFlag has just revealed the new
		// sprites.
		if(KyePad_input == "0512" || KyePad_input == "1712"){
			Globals.SetFlags("R2_KyePadClear", true, true);
			ChangeImagesByFlag();
			GameScript.SetDetailModeArrow();
			detailLayout["clock"].SetActive(true);
			detailLayout["keyPad"].SetActive(false);
			
			GameScript.StartEventMode(new string[]{"text 好像猜对的样子♪鸽子先生出来了♪ warai       "});
		}else{
			GameScript.StartEventMode (new string[]{"text 嗯、什么也没发生。是搞错了什么吗 komari         "});
			// A wrong code clears the input and slots so the player retypes all four digits.
			KeyPadInitialize();
		}
	}
	
	public static void onClick_door_open(){
		// The ending sequence. It plays on every tap of door_open and finishes with the GameClear
		// entry.
		GameScript.StartEventMode(new string[]{
			"voice 26", "lipAnimation false",
			"textBig （能平安出来真是太好了…）@ hohoemi",
			
			"voice 27", "lipAnimation true",
			"textBig 那个主人…其实、有件事必须告诉您。@ hohoemi         ",
			"alphaCharacter()",
			"voice 28",
			"textBig 我本以为自己是三次元的人，但是我错了。@ hohoemi ",
			"voice 29",
			"textBig 我只是呆在主人手机里的人物罢了。@ hohoemi              ",
			"voice 30",
			"textBig 但是我无论如何都想见主人和主人在一起。@ tere             ",
			"voice 31",
			"textBig 如果我消失的话、那么这些事情我也都会忘记。@ hannnaki    ",
			"voice 32",
			"textBig 把您卷入这么危险的境况真是抱歉。@ hannnaki   ",
			"voice 33",
			"textBig 您还记得吗？最开始主人和我…@ komari    ",
			"whiteOut()",
			"voice 34",
			"textBig 已经没有多少时间了。@ tere   ",
			"voice 35",
			"textBig 我有些事无论如何都想告诉主人。@ hohoemi            ",
			"voice 36",
			"textBig 我爱你@ warai  ",
			"GameClear"
		});
	}
}
