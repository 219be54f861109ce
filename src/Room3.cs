/*
 * Holds room 3 of the escape puzzle: Initialize looks up the room and shelf-detail sprites, clears
 * the room's flags and wires click handlers, and OnChangeRoom resets sprite visibility each time
 * the room is entered. ChangeImagesByFlag turns the flags into what is shown, and every handler
 * that sets a flag calls it afterwards. The puzzle is a chain: item 1 breaks the glass, the books
 * give item 2 and reveal the button, item 3 removes kagudome, the button then works, moving tana
 * and revealing ink, and ink gives item 4.
 */
using UnityEngine;
using System.Collections.Generic;
using com.webclap.unityLibraries.LS;

public class Room3
{
	/// <summary>
	/// Root of the room; hidden while the shelf detail layout is shown.
	/// </summary>
	private static GameObject selfLayout;
	/// <summary>
	/// Room and detail sprites keyed by name; filled in Initialize and read by every other method,
	/// so Initialize must run first.
	/// </summary>
	public static Dictionary<string, UISprite> sprites = new Dictionary<string, UISprite>();
	public static Dictionary<string, GameObject> detailLayout = new Dictionary<string, GameObject>();

	public static void Initialize ()
	{
		selfLayout = GameObject.Find( "SubLayout_Room3" );

		// Its children are looked up below, so this layout must be active here, since
		// GameObject.Find only returns active objects.
		detailLayout[ "tana" ] = GameObject.Find( "SubLayout_Room3_detail_tana" );

		sprites[ "background" ] = selfLayout.transform.Find( "background" ).GetComponent< UISprite >();
		sprites[ "books" ] = selfLayout.transform.Find( "books" ).GetComponent< UISprite >();
		sprites[ "button" ] = selfLayout.transform.Find( "button" ).GetComponent< UISprite >();
		sprites[ "button_pushed" ] = selfLayout.transform.Find( "button_pushed" ).GetComponent< UISprite >();
		sprites[ "glass" ] = selfLayout.transform.Find( "glass" ).GetComponent< UISprite >();
		sprites[ "glass_break" ] = selfLayout.transform.Find( "glass_break" ).GetComponent< UISprite >();
		sprites[ "kagudome" ] = selfLayout.transform.Find( "kagudome" ).GetComponent< UISprite >();
		sprites[ "ondokei" ] = selfLayout.transform.Find( "ondokei" ).GetComponent< UISprite >();
		sprites[ "tana" ] = selfLayout.transform.Find( "tana" ).GetComponent< UISprite >();
		sprites[ "ink" ] = selfLayout.transform.Find( "ink" ).GetComponent< UISprite >();

		//詳細画面
		sprites[ "detail_tana_book" ] = detailLayout[ "tana" ].transform.Find( "room3_tana_detail_book" ).GetComponent< UISprite >();
		sprites[ "detail_tana_button" ] = detailLayout[ "tana" ].transform.Find( "room3_tana_detail_button" ).GetComponent< UISprite >();
		sprites[ "detail_tana_button_pushed" ] = detailLayout[ "tana" ].transform.Find( "room3_tana_detail_button_pushed" ).GetComponent< UISprite >();
		sprites[ "detail_tana_glass" ] = detailLayout[ "tana" ].transform.Find( "room3_tana_detail_glass" ).GetComponent< UISprite >();
		sprites[ "detail_tana_glass_break" ] = detailLayout[ "tana" ].transform.Find( "room3_tana_detail_glass_break" ).GetComponent< UISprite >();


		// Starting visibility: books shown; button, pushed button, broken glass and ink hidden, in
		// both room and detail views.
		GameScript.ObjectMoveIn( sprites[ "books" ] );
		GameScript.ObjectMoveIn( sprites[ "detail_tana_book" ] );
		GameScript.ObjectMoveOut( sprites[ "button" ] );
		GameScript.ObjectMoveOut( sprites[ "button_pushed" ] );
		GameScript.ObjectMoveOut( sprites[ "glass_break" ] );
		GameScript.ObjectMoveOut( sprites[ "ink" ] );
		GameScript.ObjectMoveOut( sprites[ "detail_tana_button" ] );
		GameScript.ObjectMoveOut( sprites[ "detail_tana_button_pushed" ] );
		GameScript.ObjectMoveOut( sprites[ "detail_tana_glass_break" ] );

		// Every puzzle flag of this room starts false, so ChangeImagesByFlag shows the initial
		// state until a handler sets one.
		Globals.SetFlags( "R3_glass_break", false, false );
		Globals.SetFlags( "R3_item2Get", false, false );
		Globals.SetFlags( "R3_kagudome_off", false, false );
		Globals.SetFlags( "R3_button_on", false, false );
		Globals.SetFlags( "R3_item4Get", false, false );

		// Opening the detail view swaps the layouts and the arrow mode; OnChangeRoom hides the
		// detail again.
		ClickEvent.SetOnClickEvent( sprites[ "tana" ], delegate() {
			GameScript.SetDetailModeArrow();
			detailLayout[ "tana" ].SetActive( true );
			selfLayout.SetActive( false );
		} );

		ClickEvent.SetOnClickEvent( sprites[ "detail_tana_glass" ], delegate() {
			onClickGlass();
		} );

		ClickEvent.SetOnClickEvent( sprites[ "detail_tana_book" ], delegate() {
			onClickBooks();
		} );

		ClickEvent.SetOnClickEvent( sprites[ "kagudome" ], delegate() {
			onClickKagudome();
		} );

		ClickEvent.SetOnClickEvent( sprites[ "detail_tana_button" ], delegate() {
			onClickButton();
		} );

		ClickEvent.SetOnClickEvent( sprites[ "ink" ], delegate() {
			onClickInk();
		} );

		ClickEvent.SetOnClickEvent( sprites[ "background" ], delegate() {
			GameScript.StartEventMode(
				"text 这里什么都没有 hohoemi "
				);
		} );

		ClickEvent.SetOnClickEvent( sprites[ "ondokei" ], delegate() {
			GameScript.StartEventMode(
				"text 这是温度计。室温很低啊・・・ komari      "
				);
		} );
	}

	/// <summary>
	/// Resets every sprite to its default before ChangeImagesByFlag applies the flags; the order
	/// matters because ChangeImagesByFlag only hides the glass and kagudome when their flags are
	/// set and never shows them again.
	/// </summary>
	public static void OnChangeRoom ()
	{
		GameScript.ObjectMoveIn( sprites[ "books" ] );
		GameScript.ObjectMoveIn( sprites[ "glass" ] );
		GameScript.ObjectMoveIn( sprites[ "detail_tana_glass" ] );
		GameScript.ObjectMoveIn( sprites[ "ondokei" ] );
		GameScript.ObjectMoveIn( sprites[ "detail_tana_book" ] );
		GameScript.ObjectMoveIn( sprites[ "kagudome" ] );
		GameScript.ObjectMoveOut( sprites[ "button" ] );
		GameScript.ObjectMoveOut( sprites[ "button_pushed" ] );
		GameScript.ObjectMoveOut( sprites[ "glass_break" ] );
		GameScript.ObjectMoveOut( sprites[ "ink" ] );
		GameScript.ObjectMoveOut( sprites[ "detail_tana_button" ] );
		GameScript.ObjectMoveOut( sprites[ "detail_tana_button_pushed" ] );
		GameScript.ObjectMoveOut( sprites[ "detail_tana_glass_break" ] );

		GameScript.SetRoomModeArrow();
		ChangeImagesByFlag();
		detailLayout[ "tana" ].SetActive( false );
	}

	/// <summary>
	/// Applies the flags in a fixed order; the R3_button_on block runs after the R3_item2Get block
	/// so it can hide the button that block just showed. Example: with both flags true, button ends
	/// hidden, button_pushed shown, and tana sits at x = -200.
	/// </summary>
	public static void ChangeImagesByFlag ()
	{
		if( Globals.GetFlags( "R3_glass_break" ) ){
			GameScript.ObjectMoveOut( sprites[ "glass" ] );
			GameScript.ObjectMoveIn( sprites[ "glass_break" ] );
			GameScript.ObjectMoveOut( sprites[ "detail_tana_glass" ] );
			GameScript.ObjectMoveIn( sprites[ "detail_tana_glass_break" ] );
		}

		if( Globals.GetFlags( "R3_item2Get" ) ) {
			GameScript.ObjectMoveOut( sprites[ "books" ] );
			GameScript.ObjectMoveOut( sprites[ "detail_tana_book" ] );
			GameScript.ObjectMoveIn( sprites[ "button" ] );
			GameScript.ObjectMoveIn( sprites[ "detail_tana_button" ] );
		}
		else {
			GameScript.ObjectMoveIn( sprites[ "books" ] );
			GameScript.ObjectMoveIn( sprites[ "detail_tana_book" ] );
			GameScript.ObjectMoveOut( sprites[ "button" ] );
			GameScript.ObjectMoveOut( sprites[ "detail_tana_button" ] );
		}

		if( Globals.GetFlags( "R3_kagudome_off" ) ) {
			GameScript.ObjectMoveOut( sprites[ "kagudome" ] );
		}

		if( Globals.GetFlags( "R3_button_on" ) ) {
			GameScript.ObjectMoveOut( sprites[ "button" ] );
			GameScript.ObjectMoveOut( sprites[ "detail_tana_button" ] );
			GameScript.ObjectMoveOut( sprites[ "ondokei" ] );
			GameScript.ObjectMoveIn( sprites[ "button_pushed" ] );
			GameScript.ObjectMoveIn( sprites[ "detail_tana_button_pushed" ] );
			GameScript.ObjectMoveIn( sprites[ "ink" ] );
			// Shifts tana, the broken glass and the pushed button 200 units left together; only
			// tana is put back to 0 when the flag is false.
			sprites[ "tana" ].transform.localPosition = new Vector3( -200, 0, 0 );
			sprites[ "glass_break" ].transform.localPosition = new Vector3( -200, 0, 0 );
			sprites[ "button_pushed" ].transform.localPosition = new Vector3( -200, 0, 0 );
		}
		else {
			sprites[ "tana" ].transform.localPosition = new Vector3( 0, 0, 0 );
		}
	}

	/// <summary>
	/// With item 1 selected, the event script itself sets R3_glass_break, refreshes the images and
	/// removes item 1, in that order, between lines of dialogue; otherwise only a line is shown.
	/// </summary>
	public static void onClickGlass ()
	{
		if( Globals.selectedItem == 1 ){
			GameScript.StartEventMode(
				"text 用这、这根棒子・・・？真的可以吗？主人@ odoroki   ",
				"text 我、我知道了。我来吧。@ komari   ",
				"text 啊！@ ikari ",
				"flag R3_glass_break true",
				"ChangeImagesByFlag()",
				"itemLost 1",
				"text 嘿呀！@  ",
				"text 嗯嗯、玻璃碎掉了 komari    "
			);

		}
		else{
			GameScript.StartEventMode(
				"text 玻璃里面的东西没法拿到啊 komari      "
			);
		}
	}

	/// <summary>
	/// Grants item 2 with no guard of its own; the refresh right after hides both book sprites once
	/// R3_item2Get is set.
	/// </summary>
	public static void onClickBooks ()
	{
		GameScript.GetItem( 2 );
		Globals.SetFlags( "R3_item2Get", true, true );
		ChangeImagesByFlag();

		GameScript.StartEventMode(
			"voice 9",
			"lipAnimation false",
			"textBig ！@ odoroki",
			"voice 10",
			"textBig （什么…）@ komari",
			"voice 11",
			"textBig （这是我的相册。）@ hannnaki   ",
			"textBig ・・・@ hannnaki",
			"voice 12",
			"textBig （话说、我为什么会到雪山来？）@ hannnaki        ",
			"voice 13",
			"textBig （过去的记忆完全想不起来。）@ hannnaki "
			);

		// Reports hint point 3; kagudome and the button report 4 and 5.
		webclapUnityPlugin2.sendGoogleAnalyticsEvent( "game", "hint_point", "3" );
	}

	/// <summary>
	/// Only item 3 removes kagudome; the item is taken away and R3_kagudome_off set, which
	/// onClickButton requires.
	/// </summary>
	public static void onClickKagudome ()
	{
		if( Globals.selectedItem == 3 ){
			Globals.SetFlags( "R3_kagudome_off", true, true );
			ChangeImagesByFlag();
			GameScript.LostItem( 3 );
			webclapUnityPlugin2.sendGoogleAnalyticsEvent( "game", "hint_point", "4" );
			GameScript.StartEventMode(
				"text 取下了固定书柜的铁架。书柜稍微有些松动。 hohoemi        "
			);
		}
		else{
			GameScript.StartEventMode(
				"text 书柜是固定住的。用铁架好好的固定住。 hohoemi         "
			);
		}
	}

	/// <summary>
	/// The button reacts only once R3_kagudome_off is true; setting R3_button_on then moves tana
	/// and reveals ink through ChangeImagesByFlag.
	/// </summary>
	public static void onClickButton ()
	{
		if( Globals.GetFlags( "R3_kagudome_off" ) ){
			Globals.SetFlags( "R3_button_on", true, true );
			ChangeImagesByFlag();
			GameScript.StartEventMode(
				"text 嘟嘟噜♪@ warai ",
				"text 哇哇哇！？@ odoroki ",
				"text 吓我一跳・・・。书柜居然滑动了 odoroki        "
			);

			webclapUnityPlugin2.sendGoogleAnalyticsEvent( "game", "hint_point", "5" );
		}
		else{
			GameScript.StartEventMode(
				"text 嘟嘟噜♪@ warai ",
				"text 什么反应也没有・・・ tere      "
			);
		}
	}

	/// <summary>
	/// Item 4 is granted once; after that R3_item4Get routes clicks to a different line of text.
	/// </summary>
	public static void onClickInk ()
	{
		if( !Globals.GetFlags( "R3_item4Get" ) ){
			GameScript.GetItem( 4 );
			Globals.SetFlags( "R3_item4Get", true, true );
			ChangeImagesByFlag();

			GameScript.StartEventMode(
			"text 那个、在这四周仔细看看吧。说不定能找到提示。 hohoemi       "
			);
		}
		else{
			GameScript.StartEventMode(
			"text 那个、这应该和十二生肖有关没错吧？画在这个地方。到底是什么意思呢 hohoemi          "
			);
		}
	}
}
