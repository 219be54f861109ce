/*
 * Plays the game end to end as xUnit facts, each one driving a Player that feeds the host tap
 * paths, "back" or empty lines and then reads back what the host printed. Checks compare whole
 * printed lines: a shown object's path with its sprite name, alpha or label text, and the ad,
 * sound, analytics, OpenURL and quit lines. A Player starts at the title, either plainly, with
 * given save values (WithSave) or in a kept folder, and its using block disposes of it. NewGame
 * and Continued are the usual starting points, and the arrow constants are the paths most taps go
 * through.
 */
using System.Collections.Generic;
using System.Threading;
using Xunit;

/// <summary>
/// One test a job of ../shared/GAME.md, each played through the example host from MainScript's start.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Assert.Contains on the frame list compares whole lines, so these bare paths match only while
	/// the arrow prints with no sprite name or label after it.
	/// </summary>
	const string right = "Layout_Game/roomChangeArrowRight";
	const string left = "Layout_Game/roomChangeArrowLeft";
	const string backArrow = "Layout_Game/backToRoomArrow";

	// A new game past the intro event.
	static Player NewGame ()
	{
		Player player = new Player();
		// On a fresh save ButtonStart goes straight into the game, because the title dialog
		// appears only once there is progress.
		player.Send( "Layout_Title/ButtonStart" );
		player.TapThrough();
		return player;
	}

	// A saved game entered with Continue.
	static Player Continued ( params string[] prefs )
	{
		// Each prefs string is one line of the save in the key=value form that PlayerPrefs.Load
		// parses, with the value read as an int.
		Player player = Player.WithSave( prefs );
		player.Send( "Layout_Title/ButtonContinue" );
		return player;
	}

	[Fact]
	public void StartShowsTheTitleWithItsButtons ()
	{
		using( Player player = new Player() ){
			// The analytics line prints its category, action and label, separated by spaces.
			Assert.Contains( "analytics application start mainScript", player.frame );
			// Ad.Move prints only while the ad is shown, so this line also proves the ad was
			// already visible when it was moved.
			Assert.Contains( "ad WebclapAd moved to 0, -372", player.frame );
			Assert.Contains( "Layout_Title/SoundSwitch sound_on", player.frame );
			foreach( string button in new string[] { "ButtonStart", "ButtonContinue", "ButtonOtherGame", "ButtonProfile" } )
				Assert.Contains( "Layout_Title/" + button, player.frame );
			Assert.False( player.Shows( "Layout_Game" ) );
			// GameStart switches BlackOut off after the first scene change, so the title appears
			// without the black-out.
			Assert.False( player.Shows( "Layout_LS/BlackOut" ) );
		}
	}

	[Fact]
	public void NewGameAsksFirstWhenThereIsProgress ()
	{
		using( Player player = new Player() ){
			player.Send( "Layout_Title/ButtonStart" );
			// The exact line "SubLayout_Room1" is the sub-layout's root, which prints with nothing
			// after it.
			Assert.Contains( "SubLayout_Room1", player.frame );
			Assert.Contains( "Layout_Game/BigModeTextarea （这是…哪？）", player.frame );

			// "back" sets Input.pressed to Escape for one frame, and LS.Loop runs the back-key
			// handler before the scene's Loop, which here returns to the title.
			player.Send( "back" );
			player.Send( "Layout_Title/ButtonStart" );
			// The first start has already saved progress, so ButtonStart now opens the dialog and
			// leaves the game layout hidden.
			Assert.True( player.Shows( "SubLayout_TitleDialog" ) );
			Assert.False( player.Shows( "Layout_Game" ) );
			// Cancel closes the dialog and stays on the title. The ok button tapped further down
			// confirms the new game and replays the opening text.
			player.Send( "SubLayout_TitleDialog/button_cancel" );
			Assert.False( player.Shows( "SubLayout_TitleDialog" ) );
			Assert.True( player.Shows( "Layout_Title" ) );

			player.Send( "Layout_Title/ButtonStart" );
			player.Send( "SubLayout_TitleDialog/button_ok" );
			Assert.Contains( "Layout_Game/BigModeTextarea （这是…哪？）", player.frame );
		}
	}

	// Continue in the same run, and again after a restart on the same save; Room 2 keeps its
	// saved flags, and the game scene is not initialized again on entry.
	[Fact]
	public void ContinueEntersTheGameAsItWasLeft ()
	{
		string folder;
		using( Player player = NewGame() ){
			// PlayerPrefs reads its file only once, when the class is first used, and from the
			// working directory. The second Player therefore reopens the same folder to read the
			// save the way a fresh run would.
			folder = player.folder;
			player.Send( right );
			player.Send( "SubLayout_Room2/item1" );
			player.TapThrough();
			player.Send( "back" );
			// Continuing in the same run keeps the bag and skips the opening text that a new game
			// shows.
			player.Send( "Layout_Title/ButtonContinue" );
			Assert.Contains( "Layout_Game/itemImage1 game_item1", player.frame );
			Assert.DoesNotContain( "Layout_Game/BigModeTextarea （这是…哪？）", player.frame );
		}
		using( Player player = new Player( folder ) ){
			player.Send( "Layout_Title/ButtonContinue" );
			player.Send( right );
			Assert.Contains( "SubLayout_Room2", player.frame );
			Assert.Contains( "SubLayout_Room2/door", player.frame );
			// After the restart the taken item stays out of Room 2, the bag still shows it in slot
			// 1, and slot 2 stays empty.
			Assert.DoesNotContain( "SubLayout_Room2/item1", player.frame );
			Assert.Contains( "Layout_Game/itemImage1 game_item1", player.frame );
			Assert.False( player.Shows( "Layout_Game/itemImage2" ) );
		}
	}

	[Fact]
	public void SoundSwitchMutesTheVoices ()
	{
		using( Player player = new Player() ){
			// Each tap flips the switch's sprite between sound_on and sound_off.
			player.Send( "Layout_Title/SoundSwitch" );
			Assert.Contains( "Layout_Title/SoundSwitch sound_off", player.frame );
			player.Send( "Layout_Title/ButtonStart" );
			// Sound.PlaySE returns at once while mute is set, so the opening voice prints no
			// "plays" line.
			Assert.DoesNotContain( "sound Sound/d1 plays", player.frame );
			player.Send( "back" );
			// The switch keeps its state after going into the game and back to the title.
			Assert.Contains( "Layout_Title/SoundSwitch sound_off", player.frame );
			player.Send( "Layout_Title/SoundSwitch" );
			Assert.Contains( "Layout_Title/SoundSwitch sound_on", player.frame );
		}
	}

	[Fact]
	public void TitleAndHintLinksOpenTheirAddresses ()
	{
		using( Player player = new Player() ){
			player.Send( "Layout_Title/ButtonOtherGame" );
			// Application.OpenURL only prints the address, so each link is checked by its printed
			// line.
			Assert.Contains( "OpenURL http://games.example/category.html?category=escape", player.frame );
			player.Send( "Layout_Title/ButtonProfile" );
			Assert.Contains( "OpenURL http://games.example/character_detail.html?chara=heroine", player.frame );

			player.Send( "Layout_Title/ButtonStart" );
			player.TapThrough();
			player.Send( "Layout_Game/helpIcon" );
			// The hint and the extra hint page each carry their own link, and both open the same
			// address as the title's button.
			player.Send( "SubLayout_hint/button_otherGame" );
			Assert.Contains( "OpenURL http://games.example/category.html?category=escape", player.frame );
			player.Send( "SubLayout_hint/button_more" );
			player.Send( "SubLayout_hint_more/button_otherGame" );
			Assert.Contains( "OpenURL http://games.example/category.html?category=escape", player.frame );
		}
	}

	// The back key goes from the game to the title, hiding the game and every sub-layout, and
	// then the title's own handler quits.
	[Fact]
	public void BackKeyGoesToTheTitleAndThenQuits ()
	{
		using( Player player = NewGame() ){
			player.Send( "Layout_Game/helpIcon" );
			Assert.True( player.Shows( "SubLayout_hint" ) );
			player.Send( "back" );
			Assert.True( player.Shows( "Layout_Title" ) );
			Assert.False( player.Shows( "Layout_Game" ) );
			// The argument is the prefix that every sub-layout name shares. changeSencery hides
			// all sub-layouts on each scene change, the open hint among them.
			Assert.False( player.Shows( "SubLayout_" ) );
			player.Send( "back" );
			// Application.Quit prints its line and then calls Environment.Exit(0), so the line can
			// still be read after the host process has ended.
			Assert.Contains( "Application.Quit", player.frame );
			Assert.True( player.HasExited() );
		}
	}

	[Fact]
	public void ArrowsCycleTheRoomsAndDetailViewsReturn ()
	{
		using( Player player = NewGame() ){
			// Four taps on the right arrow from Room 1 go to rooms 2, 3 and 4 and then wrap back
			// to 1.
			foreach( int room in new int[] { 2, 3, 4, 1 } ){
				player.Send( right );
				Assert.True( player.Shows( "SubLayout_Room" + room ) );
				// Root lines have no slash, so this counts the room and detail sub-layouts on
				// screen and requires exactly one of them.
				Assert.Single( player.frame.FindAll( line => line.StartsWith( "SubLayout_Room" ) && !line.Contains( "/" ) ) );
			}
			// Left from Room 1 wraps around to Room 4.
			player.Send( left );
			Assert.Contains( "SubLayout_Room4", player.frame );

			player.Send( right );
			player.Send( "SubLayout_Room1/danro" );
			Assert.Contains( "SubLayout_Room1_detail_danro", player.frame );
			// The room's root line is gone, and PrintShown skips the children of an inactive
			// object, so none of the room's objects print either.
			Assert.DoesNotContain( "SubLayout_Room1", player.frame );
			Assert.Contains( backArrow, player.frame );
			// In a detail view only the back arrow shows, and the room arrows come back with the
			// room.
			Assert.DoesNotContain( right, player.frame );
			player.Send( backArrow );
			Assert.Contains( "SubLayout_Room1", player.frame );
			Assert.DoesNotContain( "SubLayout_Room1_detail_danro", player.frame );
			Assert.Contains( right, player.frame );
		}
	}

	[Fact]
	public void EventScriptsShowPauseAndChangeTheGame ()
	{
		using( Player player = new Player() ){
			player.Send( "Layout_Title/ButtonStart" );
			// PlaySE names the clip by its resource path, so a voice appears as "sound <path>
			// plays".
			Assert.Contains( "sound Sound/d1 plays", player.frame );
			Assert.Contains( "Layout_Game/CharacterBase", player.frame );
			// The character parts print with their sprite names, and the eye's sprite names the
			// expression in use.
			Assert.Contains( "Layout_Game/CharacterEye hannnaki_eye", player.frame );
			Assert.Contains( "Layout_Game/EventModeTapArea", player.frame );
			player.Send( "Layout_Game/EventModeTapArea" );
			Assert.Contains( "sound Sound/d2 plays", player.frame );
			Assert.Contains( "Layout_Game/BigModeTextarea （头好晕、记忆也…）", player.frame );
			player.TapThrough();
			Assert.False( player.Shows( "Layout_Game/CharacterBase" ) );
			// AudioSource.Stop prints only for a source that is playing, so this line shows the
			// voice was still playing when the event ended.
			Assert.Contains( "sound Sound/d8 stops", player.frame );

			player.Send( right );
			player.Send( "SubLayout_Room2/item1" );
			// PrintShown writes a label's newline as a backslash followed by n, which the escaped
			// "\\n" here matches.
			Assert.Contains( "Layout_Game/Textarea 拿下来了。\\n・・・啊？", player.frame );
			Assert.Contains( "Layout_Game/TextareaFace textare_hohoemi", player.frame );
			// The item stays in the room while its event text shows. It leaves only on the next
			// tap, together with the tap area.
			Assert.Contains( "SubLayout_Room2/item1", player.frame );
			player.Send( "Layout_Game/EventModeTapArea" );
			Assert.Contains( "Layout_Game/Textarea 把门把手取了下来・・・", player.frame );
			Assert.Contains( "Layout_Game/itemImage1 game_item1", player.frame );
			Assert.DoesNotContain( "SubLayout_Room2/item1", player.frame );
			Assert.DoesNotContain( "Layout_Game/EventModeTapArea", player.frame );
			// The flag is written to the save as soon as the item is taken.
			Assert.Equal( 1, player.Saved( "flag_R2_item1Get" ) );
		}
	}

	// A narrator line (textBig with no face word, padded with spaces) hides the character and the
	// face; the next line with a face brings the character back.
	[Fact]
	public void NarratorLinesShowNoCharacter ()
	{
		using( Player player = Continued( "flag_R1_FirstEvent=1", "ItemBag_1=6" ) ){
			player.Send( "SubLayout_Room1/danro" );
			player.Send( "Layout_Game/itemArea1" );
			player.Send( "SubLayout_Room1_detail_danro/Room1_detail_danro_background" );
			Assert.Contains( "Layout_Game/TextareaFace textare_ikari", player.frame );
			// Three taps step through the fire event's lines up to the narrator line.
			for( int i = 0; i < 3; i++ )
				player.Send( "Layout_Game/EventModeTapArea" );
			Assert.Contains( "Layout_Game/BigModeTextarea 暖炉有火之后屋子就变暖和了", player.frame );
			Assert.False( player.Shows( "Layout_Game/Character" ) );
			Assert.False( player.Shows( "Layout_Game/TextareaFace" ) );
			player.Send( "Layout_Game/EventModeTapArea" );
			player.Send( "Layout_Game/EventModeTapArea" );
			// Two more taps reach the next line, which brings the character back with a new eye
			// sprite.
			Assert.Contains( "Layout_Game/CharacterEye tere_eye", player.frame );
		}
	}

	[Fact]
	public void ItemBagFillsTheFirstEmptySlotAndSelects ()
	{
		// Slot 2 holds item 3 and slot 1 is empty, so the item taken next goes into slot 1, the
		// first empty slot.
		using( Player player = Continued( "flag_R1_FirstEvent=1", "ItemBag_2=3" ) ){
			Assert.Contains( "Layout_Game/itemImage2 game_item3", player.frame );
			player.Send( right );
			player.Send( "SubLayout_Room2/item1" );
			player.TapThrough();
			Assert.Contains( "Layout_Game/itemImage1 game_item1", player.frame );

			// Tapping a slot selects it, tapping another slot moves the selection there, and
			// tapping the selected slot again clears it.
			player.Send( "Layout_Game/itemArea1" );
			Assert.Contains( "Layout_Game/itemArea1 game_item_base_selected", player.frame );
			player.Send( "Layout_Game/itemArea2" );
			Assert.Contains( "Layout_Game/itemArea1 game_item_base", player.frame );
			Assert.Contains( "Layout_Game/itemArea2 game_item_base_selected", player.frame );
			player.Send( "Layout_Game/itemArea2" );
			Assert.Contains( "Layout_Game/itemArea2 game_item_base", player.frame );

			// Item 1 is selected and used on the glass. This empties slot 1 and clears its
			// selection, while slot 2 keeps item 3.
			player.Send( "Layout_Game/itemArea1" );
			player.Send( right );
			player.Send( "SubLayout_Room3/tana" );
			player.Send( "SubLayout_Room3_detail_tana/room3_tana_detail_glass" );
			player.TapThrough();
			Assert.False( player.Shows( "Layout_Game/itemImage1" ) );
			Assert.Contains( "Layout_Game/itemArea1 game_item_base", player.frame );
			Assert.Contains( "Layout_Game/itemImage2 game_item3", player.frame );
		}
	}

	[Fact]
	public void PuzzlesPlayThroughToTheClearScreen ()
	{
		// The whole route from a new game to the clear screen, one tap path per entry, with
		// backArrow leaving each detail view.
		string[] steps = {
			right, "SubLayout_Room2/item1",
			right, "SubLayout_Room3/tana", "Layout_Game/itemArea1",
			"SubLayout_Room3_detail_tana/room3_tana_detail_glass", "SubLayout_Room3_detail_tana/room3_tana_detail_book",
			backArrow, left, "SubLayout_Room2/bookDummy", "Layout_Game/itemArea1", "SubLayout_Room2/bookDummy",
			"SubLayout_Room2/clockBase", "SubLayout_Room2_detail_clock/Room2_detail_clock_base",
			"SubLayout_Room2_detail_clock/Room2_detail_clock_item3",
			backArrow, right, "Layout_Game/itemArea1", "SubLayout_Room3/kagudome",
			"SubLayout_Room3/tana", "SubLayout_Room3_detail_tana/room3_tana_detail_button",
			backArrow, "SubLayout_Room3/ink",
			right, right, "SubLayout_Room1/heart", "Layout_Game/itemArea1", "SubLayout_Room1/heart", "SubLayout_Room1/dia",
			"SubLayout_Room1/item5",
			right, "SubLayout_Room2/clockBase", "Layout_Game/itemArea1", "SubLayout_Room2_detail_clock/Room2_detail_clock_base",
			"SubLayout_keyPad/pad_1", "SubLayout_keyPad/pad_7", "SubLayout_keyPad/pad_1", "SubLayout_keyPad/pad_3", "SubLayout_keyPad/pad_finish",
			"SubLayout_keyPad/pad_0", "SubLayout_keyPad/pad_5", "SubLayout_keyPad/pad_1", "SubLayout_keyPad/pad_2", "SubLayout_keyPad/pad_finish",
			"SubLayout_Room2_detail_clock/Room2_detail_clock_item6",
			backArrow, left, "SubLayout_Room1/danro", "Layout_Game/itemArea1",
			"SubLayout_Room1_detail_danro/Room1_detail_danro_background",
			backArrow, left, "SubLayout_Room4/panel", "SubLayout_colorPad/pad_finish",
			"SubLayout_colorPad/pad_1", "SubLayout_colorPad/pad_3", "SubLayout_colorPad/pad_4", "SubLayout_colorPad/pad_finish",
			right, right, "SubLayout_Room2/door_open"
		};
		List< string > seen = new List< string >();
		using( Player player = NewGame() ){
			foreach( string step in steps ){
				// Program.Tap only prints a message for a path that is off screen, so each step is
				// first checked as shown, making the test fail at the step that went wrong.
				Assert.True( player.Shows( step ), step + " is not on screen" );
				// Lines from every Send and tap-through are kept, because texts shown partway
				// through the route are gone from the last frame.
				seen.AddRange( player.Send( step ) );
				seen.AddRange( player.TapThrough() );
			}
			Assert.Contains( "Layout_Game/Textarea 把相册垫在这里就能够到挂钟了吧", seen );
			Assert.Contains( "Layout_Game/Textarea 这个心形标志没有颜色啊", seen );
			Assert.Contains( "Layout_Game/Textarea 嗯、什么也没发生。是搞错了什么吗", seen );
			Assert.Contains( "Layout_Game/Textarea 什么都没有发生", seen );
			// The keypad shows each entered digit as a sprite on its answer slot.
			Assert.Contains( "SubLayout_keyPad/answer4 keyPad_number_3", seen );
			Assert.Contains( "SubLayout_colorPad/pad_4 colorPad_4_red", seen );
			Assert.True( player.Shows( "Layout_Clear" ) );
			Assert.False( player.Shows( "Layout_Game" ) );
		}
	}

	// A first tap on the clock with item 5 selected plays the story; item 5 is used on the next tap.
	[Fact]
	public void ClockStoryIsNotCutShortByItem5 ()
	{
		// Slot 1 holds item 5, and the itemArea1 tap selects it before the clock is tapped.
		using( Player player = Continued( "flag_R1_FirstEvent=1", "flag_R2_books_on=1", "ItemBag_1=5" ) ){
			player.Send( right );
			player.Send( "SubLayout_Room2/clockBase" );
			player.Send( "Layout_Game/itemArea1" );
			player.Send( "SubLayout_Room2_detail_clock/Room2_detail_clock_base" );
			Assert.Contains( "Layout_Game/BigModeTextarea （这个挂钟、好像是我去年去世的奶奶家的东西）", player.frame );
			Assert.False( player.Shows( "SubLayout_keyPad" ) );
			player.TapThrough();
			player.Send( "SubLayout_Room2_detail_clock/Room2_detail_clock_base" );
			Assert.Contains( "Layout_Game/Textarea 这里应该填几点钟？？", player.frame );
			Assert.True( player.Shows( "SubLayout_keyPad" ) );
		}
	}

	[Fact]
	public void HintShowsTheProgressAndMovesTheAds ()
	{
		using( Player player = NewGame() ){
			player.Send( "Layout_Game/helpIcon" );
			// The hint body follows progress: body1 at the start, and body2 once item 1 has been
			// taken, as checked further down.
			Assert.Contains( "SubLayout_hint/body hint_body1", player.frame );
			Assert.Contains( "ad IMobileIconAd moved to 0, -366", player.frame );
			// Ad.Show prints only when the ad was hidden, and it prints the ad's stored position.
			Assert.Contains( "ad IMobileBannerAd shown at 0, 0", player.frame );
			Assert.Contains( "ad WebclapAd moved to 0, 373", player.frame );
			player.Send( "SubLayout_hint/button_more" );
			Assert.Contains( "SubLayout_hint_more/body hint_more_body1", player.frame );
			// The hint's root line is gone, so the extra page replaces the hint rather than
			// covering it.
			Assert.DoesNotContain( "SubLayout_hint", player.frame );
			player.Send( "SubLayout_hint_more/button_back" );
			Assert.False( player.Shows( "SubLayout_hint" ) );
			Assert.Contains( "ad IMobileIconAd moved to 0, -465", player.frame );
			// Hide prints only for an ad that is shown, so both ads that appeared with the hint
			// are hidden again on leaving it.
			Assert.Contains( "ad IMobileBannerAd hidden", player.frame );
			Assert.Contains( "ad WebclapAd hidden", player.frame );

			player.Send( right );
			player.Send( "SubLayout_Room2/item1" );
			player.TapThrough();
			player.Send( "Layout_Game/helpIcon" );
			Assert.Contains( "SubLayout_hint/body hint_body2", player.frame );
			// The header arrow closes the hint just as the back button does.
			player.Send( "SubLayout_hint/button_header_arrow" );
			Assert.False( player.Shows( "SubLayout_hint" ) );
		}
	}

	// The eyes blink whatever the lip setting; the mouth moves only while a voice plays with
	// lipAnimation on.
	[Fact]
	public void FaceBlinksAndMovesItsMouthWithTheVoice ()
	{
		using( Player player = new Player() ){
			player.Send( "Layout_Title/ButtonStart" );
			// Program sets Time.deltaTime to the time since the previous frame, so after this
			// sleep the next frame sees about 1.1 seconds pass and the eyes close.
			Thread.Sleep( 1100 );
			// The host treats an empty line as a frame with no tap and no key.
			player.Send( string.Empty );
			Assert.Contains( "Layout_Game/CharacterEye hannnaki_eye_close", player.frame );
			Assert.Contains( "Layout_Game/CharacterLip hannnaki_lip", player.frame );
			// One frame 150 ms later the eyes have opened again.
			Thread.Sleep( 150 );
			player.Send( string.Empty );
			Assert.Contains( "Layout_Game/CharacterEye hannnaki_eye", player.frame );

			for( int i = 0; i < 3; i++ )
				player.Send( "Layout_Game/EventModeTapArea" );
			Assert.Contains( "Layout_Game/BigModeTextarea …喂！主、主人？这…这究竟是在哪里啊？", player.frame );
			// The new line's voice is playing, so 300 ms later the mouth is closed, and 150 ms
			// after that it is open again.
			Thread.Sleep( 300 );
			player.Send( string.Empty );
			Assert.Contains( "Layout_Game/CharacterLip odoroki_lip_close", player.frame );
			Thread.Sleep( 150 );
			player.Send( string.Empty );
			Assert.Contains( "Layout_Game/CharacterLip odoroki_lip", player.frame );
		}
	}

	// The last event's alphaCharacter, whiteOut and GameClear, then the Clear screen twice.
	[Fact]
	public void ClearScreenLinksAndGoesBackToTheTitle ()
	{
		using( Player player = Continued( "flag_R1_FirstEvent=1", "flag_R1_danro_fired=1", "flag_R4_ColorPadClear=1" ) ){
			player.Send( right );
			player.Send( "SubLayout_Room2/door_open" );
			List< string > seen = player.TapThrough();
			// PrintShown adds the alpha only when it is below 1, so this line catches the fade in
			// the last event.
			Assert.Contains( "Layout_Game/CharacterEye hohoemi_eye (alpha 0.5)", seen );
			Assert.Contains( "Layout_Game/whiteOut", seen );
			// The clear ad is shown at its stored position.
			Assert.Contains( "ad GameClear shown at 0, 159", player.frame );
			Assert.Contains( "analytics game hint_point game_clear", player.frame );
			Assert.Contains( "Layout_Clear/Button_Top", player.frame );

			player.Send( "Layout_Clear/Button_Review" );
			Assert.Contains( "OpenURL market://details?id=com.MIVATRA.escapeFromTheClosedRoomWithAGirl", player.frame );
			player.Send( "Layout_Clear/Button_Profile" );
			Assert.Contains( "OpenURL http://app.example/character_detail.html?chara=kyoka", player.frame );
			// Button_Top goes back to the title and hides the clear ad.
			player.Send( "Layout_Clear/Button_Top" );
			Assert.True( player.Shows( "Layout_Title" ) );
			Assert.Contains( "ad GameClear hidden", player.frame );

			// A second clear, reached through Continue, shows the ad again, and the back key also
			// leaves the clear screen for the title.
			player.Send( "Layout_Title/ButtonContinue" );
			player.Send( right );
			player.Send( "SubLayout_Room2/door_open" );
			player.TapThrough();
			Assert.Contains( "ad GameClear shown at 0, 159", player.frame );
			player.Send( "back" );
			Assert.True( player.Shows( "Layout_Title" ) );
		}
	}

	[Fact]
	public void SaveKeepsFlagsAndBagUntilANewGame ()
	{
		using( Player player = NewGame() ){
			player.Send( right );
			player.Send( "SubLayout_Room2/item1" );
			player.TapThrough();
			// The bag slot stores the item's number, so slot 1 holds 1 for item 1.
			Assert.Equal( 1, player.Saved( "flag_R1_FirstEvent" ) );
			Assert.Equal( 1, player.Saved( "flag_R2_item1Get" ) );
			Assert.Equal( 1, player.Saved( "ItemBag_1" ) );

			// Item 1 is left selected; the new game's empty bag must not still use it on the glass.
			player.Send( "Layout_Game/itemArea1" );
			player.Send( "back" );
			player.Send( "Layout_Title/ButtonStart" );
			player.Send( "SubLayout_TitleDialog/button_ok" );
			// Confirming a new game sets the room flag and the bag to zero but keeps
			// flag_R1_FirstEvent.
			Assert.Equal( 0, player.Saved( "flag_R2_item1Get" ) );
			Assert.Equal( 0, player.Saved( "ItemBag_1" ) );
			Assert.Equal( 1, player.Saved( "flag_R1_FirstEvent" ) );
			player.TapThrough();
			player.Send( left );
			player.Send( left );
			player.Send( "SubLayout_Room3/tana" );
			player.Send( "SubLayout_Room3_detail_tana/room3_tana_detail_glass" );
			// With the bag empty, the glass shows its plain text instead of using the item that
			// was left selected.
			Assert.Contains( "Layout_Game/Textarea 玻璃里面的东西没法拿到啊", player.frame );
		}
	}

	[Fact]
	public void RoomsSendTheirHintPoints ()
	{
		using( Player player = Continued( "flag_R1_FirstEvent=1", "ItemBag_1=3" ) ){
			player.Send( left );
			player.Send( left );
			player.Send( "Layout_Game/itemArea1" );
			// Slot 1 holds item 3, and it is selected before the tap on kagudome in Room 3, two
			// left taps from Room 1.
			player.Send( "SubLayout_Room3/kagudome" );
			// The event prints as category, action and label, with the label here being hint point
			// 4.
			Assert.Contains( "analytics game hint_point 4", player.frame );
		}
	}
}
