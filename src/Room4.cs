/*
 * Holds room 4: Initialize looks up the room, two card detail layouts and the color pad layout,
 * hides the panel and cards, clears R4_ColorPadClear and wires the clicks. Once R1_danro_fired is
 * set, ChangeImagesByFlag swaps the two crystals for the cards and panel. Clicking the panel opens
 * a six-pad color puzzle whose state lives in ColorPadBlue; each pad click flips one entry and
 * redraws every pad, and the finish button checks for one fixed pattern, sets R4_ColorPadClear and
 * returns to the room.
 */
using UnityEngine;
using System.Collections.Generic;
using com.webclap.unityLibraries.LS;

public class Room4
{
	private static GameObject selfLayout;
	public static Dictionary<string, UISprite> sprites = new Dictionary<string, UISprite>();
	public static Dictionary<string, GameObject> detailLayout = new Dictionary<string, GameObject>();

	/// <summary>
	/// Pad colors indexed 1 to 6 to match the pad numbers; index 0 is never used, hence the length
	/// of 7. True means blue.
	/// </summary>
	public static bool[] ColorPadBlue = new bool[7];

	public static void Initialize ()
	{
		selfLayout = GameObject.Find( "SubLayout_Room4" );

		// Detail layouts shown in place of the room when a card is clicked or the pad puzzle
		// opens.
		detailLayout[ "detail_card_blue" ] = GameObject.Find( "SubLayout_Room4_detail_card_blue" );
		detailLayout[ "detail_card_red" ] = GameObject.Find( "SubLayout_Room4_detail_card_red" );

		detailLayout[ "color_pad" ] = GameObject.Find( "SubLayout_colorPad" );

		sprites[ "background" ] = selfLayout.transform.Find( "background" ).GetComponent< UISprite >();
		sprites[ "crystal_blue" ] = selfLayout.transform.Find( "crystal_blue" ).GetComponent< UISprite >();
		sprites[ "crystal_pink" ] = selfLayout.transform.Find( "crystal_pink" ).GetComponent< UISprite >();
		sprites[ "card_blue" ] = selfLayout.transform.Find( "card_blue" ).GetComponent< UISprite >();
		sprites[ "card_red" ] = selfLayout.transform.Find( "card_red" ).GetComponent< UISprite >();
		sprites[ "panel" ] = selfLayout.transform.Find( "panel" ).GetComponent< UISprite >();

		sprites[ "colorPad_pad1" ] = detailLayout[ "color_pad" ].transform.Find( "pad_1" ).GetComponent< UISprite >();
		sprites[ "colorPad_pad2" ] = detailLayout[ "color_pad" ].transform.Find( "pad_2" ).GetComponent< UISprite >();
		sprites[ "colorPad_pad3" ] = detailLayout[ "color_pad" ].transform.Find( "pad_3" ).GetComponent< UISprite >();
		sprites[ "colorPad_pad4" ] = detailLayout[ "color_pad" ].transform.Find( "pad_4" ).GetComponent< UISprite >();
		sprites[ "colorPad_pad5" ] = detailLayout[ "color_pad" ].transform.Find( "pad_5" ).GetComponent< UISprite >();
		sprites[ "colorPad_pad6" ] = detailLayout[ "color_pad" ].transform.Find( "pad_6" ).GetComponent< UISprite >();
		sprites[ "colorPad_finish" ] = detailLayout[ "color_pad" ].transform.Find( "pad_finish" ).GetComponent< UISprite >();
		sprites[ "colorPad_back" ] = detailLayout[ "color_pad" ].transform.Find( "pad_back" ).GetComponent< UISprite >();


		//詳細画像用
		sprites[ "detail_card_blue" ] = detailLayout[ "detail_card_blue" ].transform.Find( "Room4_detail_card_blue_card_blue" ).GetComponent< UISprite >();
		sprites[ "detail_card_red" ] = detailLayout[ "detail_card_red" ].transform.Find( "Room4_detail_card_blue_card_red" ).GetComponent< UISprite >();

		// Panel and cards start hidden; they only appear through ChangeImagesByFlag.
		GameScript.ObjectMoveOut( sprites[ "panel" ] );
		GameScript.ObjectMoveOut( sprites[ "card_blue" ] );
		GameScript.ObjectMoveOut( sprites[ "card_red" ] );

		Globals.SetFlags( "R4_ColorPadClear", false, false );

		ClickEvent.ModificationColliderSize( sprites[ "card_blue" ], 3f, 1f );
		ClickEvent.SetOnClickEvent( sprites[ "card_blue" ], delegate() {
			GameScript.SetDetailModeArrow();
			detailLayout[ "detail_card_blue" ].SetActive( true );
			selfLayout.SetActive( false );
		} );

		ClickEvent.ModificationColliderSize( sprites[ "card_red" ], 3f, 1f );
		ClickEvent.SetOnClickEvent( sprites[ "card_red" ], delegate() {
			GameScript.SetDetailModeArrow();
			detailLayout[ "detail_card_red" ].SetActive( true );
			selfLayout.SetActive( false );
		} );

		ClickEvent.SetOnClickEvent( sprites[ "panel" ], delegate() {
			onClick_panel();
		} );

		// Each pad passes its own number, which is both its ColorPadBlue index and part of its
		// sprite name.
		ClickEvent.SetOnClickEvent( sprites[ "colorPad_pad1" ], delegate() {
			onClick_colorPad( 1 );
		} );

		ClickEvent.SetOnClickEvent( sprites[ "colorPad_pad2" ], delegate() {
			onClick_colorPad( 2 );
		} );

		ClickEvent.SetOnClickEvent( sprites[ "colorPad_pad3" ], delegate() {
			onClick_colorPad( 3 );
		} );

		ClickEvent.SetOnClickEvent( sprites[ "colorPad_pad4" ], delegate() {
			onClick_colorPad( 4 );
		} );

		ClickEvent.SetOnClickEvent( sprites[ "colorPad_pad5" ], delegate() {
			onClick_colorPad( 5 );
		} );

		ClickEvent.SetOnClickEvent( sprites[ "colorPad_pad6" ], delegate() {
			onClick_colorPad( 6 );
		} );

		ClickEvent.SetOnClickEvent( sprites[ "colorPad_finish" ], delegate() {
			onClick_colorPadFinish();
		} );

		ClickEvent.SetOnClickEvent( sprites[ "colorPad_back" ], delegate() {
			onClick_colorPadBack();
		} );

		ClickEvent.SetOnClickEvent( sprites[ "background" ], delegate() {
			GameScript.StartEventMode(
				"text 这里什么都没有 hohoemi "
				);
		} );

		ClickEvent.SetOnClickEvent( sprites[ "crystal_blue" ], delegate() {
			GameScript.StartEventMode(
				"text 我说、这个是冰吧？摸上去感觉很凉 odoroki   "
				);
		} );

		ClickEvent.SetOnClickEvent( sprites[ "crystal_pink" ], delegate() {
			GameScript.StartEventMode(
				"text 这么大块冰放在这、怪不得屋里这么冷・・・ komari            "
				);
		} );

		ClickEvent.SetOnClickEvent( sprites[ "crystal_pink" ], delegate() {
			GameScript.StartEventMode(
				"text 这么大块冰放在这、怪不得屋里这么冷・・・ komari            "
				);
		} );

		ClickEvent.SetOnClickEvent( sprites[ "detail_card_blue" ], delegate() {
			GameScript.StartEventMode(
				"text 融化冰之后得到解密的卡片・・・？这有什么意义么？ komari  "
				);
		} );

		ClickEvent.SetOnClickEvent( sprites[ "detail_card_red" ], delegate() {
			GameScript.StartEventMode(
				"text 有什么规律性的地方吗？ komari    "
				);
		} );
	}

	/// <summary>
	/// Restores the crystals and hides panel and cards before the flag check, then closes all three
	/// detail layouts so the room always opens in room view.
	/// </summary>
	public static void OnChangeRoom ()
	{
		GameScript.ObjectMoveIn( sprites[ "crystal_blue" ] );
		GameScript.ObjectMoveIn( sprites[ "crystal_pink" ] );
		GameScript.ObjectMoveOut( sprites[ "panel" ] );
		GameScript.ObjectMoveOut( sprites[ "card_blue" ] );
		GameScript.ObjectMoveOut( sprites[ "card_red" ] );

		GameScript.SetRoomModeArrow();
		ChangeImagesByFlag();
		detailLayout[ "detail_card_blue" ].SetActive( false );
		detailLayout[ "detail_card_red" ].SetActive( false );
		detailLayout[ "color_pad" ].SetActive( false );
	}

	/// <summary>
	/// Keys on a flag from room 1; while it is false nothing changes, so the defaults set by
	/// OnChangeRoom stay.
	/// </summary>
	public static void ChangeImagesByFlag ()
	{
		if( Globals.GetFlags( "R1_danro_fired" ) ){
			GameScript.ObjectMoveIn( sprites[ "card_blue" ] );
			GameScript.ObjectMoveIn( sprites[ "card_red" ] );
			GameScript.ObjectMoveIn( sprites[ "panel" ] );
			GameScript.ObjectMoveOut( sprites[ "crystal_blue" ] );
			GameScript.ObjectMoveOut( sprites[ "crystal_pink" ] );
		}
	}

	/// <summary>
	/// Once the pad puzzle is cleared the panel does nothing; before that each click resets all
	/// pads to blue, so an unfinished attempt is not kept.
	/// </summary>
	public static void onClick_panel ()
	{
		if( Globals.GetFlags( "R4_ColorPadClear" ) )
			return;

		GameScript.StartEventMode(
			"text 嗯、该怎么办才好呢 komari        "
			);
		ColorPadInitialize();
		selfLayout.SetActive( false );
		detailLayout[ "color_pad" ].SetActive( true );
		// Arrows are off while the pad is open; the back and finish buttons lead out.
		GameScript.SetArrowOff();
	}

	public static void ColorPadInitialize ()
	{
		ColorPadBlue[ 1 ] = true;
		ColorPadBlue[ 2 ] = true;
		ColorPadBlue[ 3 ] = true;
		ColorPadBlue[ 4 ] = true;
		ColorPadBlue[ 5 ] = true;
		ColorPadBlue[ 6 ] = true;

		SetColorPadImages();
	}

	/// <summary>
	/// Builds each sprite name from pad number and color, e.g. pad 3 while red gives
	/// "colorPad_3_red".
	/// </summary>
	public static void SetColorPadImages ()
	{
		for( int i = 1; i <= 6; i++ ){
			sprites[ "colorPad_pad" + i ].spriteName = "colorPad_" + i + "_" + ( ColorPadBlue[ i ] ? "blue" : "red" );
		}
	}

	public static void onClick_colorPad ( int number )
	{
		// Flips one pad, then redraws all six.
		ColorPadBlue[ number ] = ( ColorPadBlue[ number ] ? false : true );
		SetColorPadImages();
	}

	/// <summary>
	/// Leaves the puzzle without setting any flag; pad state is reset the next time the panel
	/// opens.
	/// </summary>
	public static void onClick_colorPadBack ()
	{
		GameScript.SetActiveRoomLayout();
	}

	/// <summary>
	/// The solution is pads 2, 5 and 6 blue and pads 1, 3 and 4 red. Example: from the all-blue
	/// start, clicking pads 1, 3 and 4 once each reaches it; any other pattern only shows a line.
	/// </summary>
	public static void onClick_colorPadFinish ()
	{
		if( ColorPadBlue[ 1 ] == false
			&& ColorPadBlue[ 2 ] == true
			&& ColorPadBlue[ 3 ] == false
			&& ColorPadBlue[ 4 ] == false
			&& ColorPadBlue[ 5 ] == true
			&& ColorPadBlue[ 6 ] == true
		)
		{
			Globals.SetFlags( "R4_ColorPadClear", true, true );

			ChangeImagesByFlag();

			// Returns straight to room view, restoring the arrows and layouts that onClick_panel
			// switched off.
			GameScript.SetRoomModeArrow();
			selfLayout.SetActive( true );
			detailLayout[ "color_pad" ].SetActive( false );

			GameScript.StartEventMode(
				"text 不知道哪里有嘟嘟嘟・・・的声音。看来猜对了呢 warai    "
				);
		}
		else
		{
			GameScript.StartEventMode(
				"text 什么都没有发生 komari "
				);
		}
	}
}
