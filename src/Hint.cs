/*
 * Drives a two-page hint screen. Initialize caches both pages' sprites and wires their buttons:
 * back and header arrow close everything, "more" flips to the second page, the second page's hint
 * button returns to the first, and the other-game buttons open an external page. ShowHint opens
 * the first page, shows and moves the ads, and picks the hint image from progress flags.
 * HideAllHint reverses the layouts and ads. Initialize must run after MainScript has registered
 * the "SubLayout_hint" and "SubLayout_hint_more" sub-layouts.
 */
using System.Collections.Generic;
using UnityEngine;
using com.webclap.unityLibraries.LS;

//ヒントページ
public class Hint {
	
	//ヒントスプライト
	public static Dictionary<string, UISprite> sprites = new Dictionary<string, UISprite>();
	
	//初期化
	public static void Initialize(){
		//スプライト初期化
		sprites ["hint_body"] = Control.subLayouts ["SubLayout_hint"].transform.Find ("body").GetComponent<UISprite> ();
		// Transform.Find returns null for a missing child, and GetComponent on that null then
		// throws, so these child names must match the scene hierarchy.
		sprites ["hint_button_back"] = Control.subLayouts ["SubLayout_hint"].transform.Find ("button_back").GetComponent<UISprite> ();
		sprites ["hint_button_header_arrow"] = Control.subLayouts ["SubLayout_hint"].transform.Find ("button_header_arrow").GetComponent<UISprite> ();
		sprites ["hint_button_more"] = Control.subLayouts ["SubLayout_hint"].transform.Find ("button_more").GetComponent<UISprite> ();
		sprites ["hint_button_otherGame"] = Control.subLayouts ["SubLayout_hint"].transform.Find ("button_otherGame").GetComponent<UISprite> ();
		
		sprites ["hint_more_body"] = Control.subLayouts ["SubLayout_hint_more"].transform.Find ("body").GetComponent<UISprite> ();
		sprites ["hint_more_button_back"] = Control.subLayouts ["SubLayout_hint_more"].transform.Find ("button_back").GetComponent<UISprite> ();
		sprites ["hint_more_button_header_arrow"] = Control.subLayouts ["SubLayout_hint_more"].transform.Find ("button_header_arrow").GetComponent<UISprite> ();
		sprites ["hint_more_button_hint"] = Control.subLayouts ["SubLayout_hint_more"].transform.Find ("button_hint").GetComponent<UISprite> ();
		sprites ["hint_more_button_otherGame"] = Control.subLayouts ["SubLayout_hint_more"].transform.Find ("button_otherGame").GetComponent<UISprite> ();
		
		//クリックイベント
		ClickEvent.SetOnClickEvent (sprites ["hint_button_back"], delegate() {
			HideAllHint();
		});
		
		ClickEvent.SetOnClickEvent (sprites ["hint_button_header_arrow"], delegate() {
			HideAllHint();
		});
		
		ClickEvent.SetOnClickEvent (sprites ["hint_button_more"], delegate() {
			ShowMore();
		});
		
		ClickEvent.SetOnClickEvent (sprites ["hint_button_otherGame"], delegate() {
			Application.OpenURL("http://games.example/category.html?category=escape");
		});
		
		ClickEvent.SetOnClickEvent (sprites ["hint_more_button_back"], delegate() {
			HideAllHint();
		});
		
		ClickEvent.SetOnClickEvent (sprites ["hint_more_button_header_arrow"], delegate() {
			HideAllHint();
		});
		
		// Goes through ShowHint rather than just swapping pages, so the ad setup and the
		// hint-image choice run again.
		ClickEvent.SetOnClickEvent (sprites ["hint_more_button_hint"], delegate() {
			ShowHint();
		});
		
		ClickEvent.SetOnClickEvent (sprites ["hint_more_button_otherGame"], delegate() {
			Application.OpenURL("http://games.example/category.html?category=escape");
		});
	}
	
	//ヒントを表示する
	public static void ShowHint(){
		// The ad keys used here must match those registered in MainScript.Start.
		AdManager adman = AdManager.GetInstance();
		adman.Get("IMobileIconAd").Move(0, -366);
		adman.Get("IMobileBannerAd").Show();
		adman.Get("WebclapAd").Show();
		adman.Get("WebclapAd").Move(0, 373);
		Control.subLayouts ["SubLayout_hint"].SetActive (true);
		Control.subLayouts ["SubLayout_hint_more"].SetActive (false);

		//ヒント内容をフラグに合わせて表示
		if (Globals.GetFlags ("R1_danro_fired")) {
			// Flags are tested from the latest stage to the earliest, and the first true one wins.
			// For example, with R3_item2Get and R2_item1Get true and the later flags false, body3
			// is shown. Every flag named here must already be known to Globals, or GetFlags
			// throws.
			sprites ["hint_body"].spriteName = "hint_body8";
			sprites ["hint_more_body"].spriteName = "hint_more_body8";
		} else if (Globals.GetFlags ("R2_item6Get")) {
			sprites ["hint_body"].spriteName = "hint_body7";
			sprites ["hint_more_body"].spriteName = "hint_more_body7";
		} else if (Globals.GetFlags ("R1_item5Get")) {
			sprites ["hint_body"].spriteName = "hint_body6";
			sprites ["hint_more_body"].spriteName = "hint_more_body6";
		} else if (Globals.GetFlags ("R3_button_on")) {
			sprites ["hint_body"].spriteName = "hint_body5";
			sprites ["hint_more_body"].spriteName = "hint_more_body5";
		} else if (Globals.GetFlags ("R3_kagudome_off")) {
			sprites ["hint_body"].spriteName = "hint_body4";
			sprites ["hint_more_body"].spriteName = "hint_more_body4";
		} else if (Globals.GetFlags ("R3_item2Get")) {
			sprites ["hint_body"].spriteName = "hint_body3";
			sprites ["hint_more_body"].spriteName = "hint_more_body3";
		} else if (Globals.GetFlags ("R2_item1Get")) {
			sprites ["hint_body"].spriteName = "hint_body2";
			sprites ["hint_more_body"].spriteName = "hint_more_body2";
		} else {
			// With no progress flag set, the first-stage hint is shown.
			sprites ["hint_body"].spriteName = "hint_body1";
			sprites ["hint_more_body"].spriteName = "hint_more_body1";
		}
	}
	
	//himts Moreを表示する
	public static void ShowMore(){
		// Only swaps pages; the ad positions set by ShowHint stay in place.
		Control.subLayouts ["SubLayout_hint"].SetActive (false);
		Control.subLayouts ["SubLayout_hint_more"].SetActive (true);
	}
	
	//すべてのヒントを非表示する
	public static void HideAllHint(){
		Control.subLayouts ["SubLayout_hint"].SetActive (false);
		Control.subLayouts ["SubLayout_hint_more"].SetActive (false);
		AdManager adman = AdManager.GetInstance();
		adman.Get("IMobileIconAd").Move(0, -465);
		adman.Get("IMobileBannerAd").Hide();
		// -372 is the same value as the y the web-view ad was registered with in MainScript.
		adman.Get("WebclapAd").Move(0, -372);
		adman.Get("WebclapAd").Hide();
	}
}
