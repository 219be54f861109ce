/*
 * Runs the title scene. Initialize finds the Layout_Title object, stores the sound switch sprite
 * and wires the menu buttons and the confirm dialog. OnChangeScenery makes the back key quit,
 * shows the title ads and sets the sound icon from Sound.mute. Starting a new game clears save
 * data through onClickStart, Continue loads it, and both then switch to the Game scene.
 */
using System.Collections.Generic;
using UnityEngine;
using com.webclap.unityLibraries.LS;

/// <summary>
/// タイトルシーン管理用クラス
/// </summary>
public class TitleScript : ISceneryBase
{
    //タイトルシーンのレイアウト
    private static GameObject selfLayout;
    //スプライト各種
    public static Dictionary<string, UISprite> sprites = new Dictionary<string, UISprite> ();

    /// <summary>
    /// タイトルシーンに遷移した際に一度だけ呼ばれるメソッド
    /// </summary>
    public void Initialize()
    {
        //タイトルシーンのレイアウト取得
        selfLayout = GameObject.Find ("Layout_Title");

        //スプライト群の取得
        sprites["SoundSwitch"] = selfLayout.transform.Find ("SoundSwitch").GetComponent<UISprite>();

        //「スタート」クリック時のイベント
        ClickEvent.SetOnClickEvent (selfLayout.transform.Find ("ButtonStart"), () =>
        {
            // A non-zero flag_R1_FirstEvent in PlayerPrefs counts as existing progress, so Start
            // opens the confirm dialog instead of clearing save data at once. The dialog's OK
            // button calls onClickStart, and Cancel only hides the dialog.
            if (PlayerPrefs.GetInt ("flag_R1_FirstEvent", 0) != 0)
            {
                Control.subLayouts ["SubLayout_TitleDialog"].SetActive (true);
            }
            else
            {
                //開始処理
                onClickStart ();
            }
        });
        //「つづきから」クリック時のイベント
        ClickEvent.SetOnClickEvent (selfLayout.transform.Find ("ButtonContinue"), () => onClickContinue ());
        //「他のゲーム」クリック時のイベント
        ClickEvent.SetOnClickEvent (selfLayout.transform.Find ("ButtonOtherGame"), () => Application.OpenURL ("http://games.example/category.html?category=escape"));
        //「プロフィール」クリック時のイベント
        ClickEvent.SetOnClickEvent (selfLayout.transform.Find ("ButtonProfile"), () => Application.OpenURL ("http://games.example/character_detail.html?chara=heroine"));
        //「サウンド」クリック時のイベント
        ClickEvent.SetOnClickEvent (sprites ["SoundSwitch"], () => onSoundSwitch ());
        //確認ダイアログ「OK」クリック時のイベント
        ClickEvent.SetOnClickEvent (Control.subLayouts ["SubLayout_TitleDialog"].transform.Find ("button_ok"), () => onClickStart ());
        //確認ダイアログ「キャンセル」クリック時のイベント
        ClickEvent.SetOnClickEvent (Control.subLayouts ["SubLayout_TitleDialog"].transform.Find ("button_cancel"), () => Control.subLayouts ["SubLayout_TitleDialog"].SetActive (false));
    }

    /// <summary>
    /// このシーンに遷移した際、既に遷移中シーンとして初期化されているかに関係なく呼ばれるメソッド
    /// </summary>
    public void OnChangeScenery()
    {
        //バックキーのイベント再設定（アプリ終了）
        Control.SetBackKeyEvent (() => MainScript.GameQuit ());

        //広告設定
        AdManager adManager = AdManager.GetInstance ();
        adManager.HideAll();
        // After all ads are hidden, the banner and a second ad are shown, and the second is moved
        // to offset (0, -372).
        adManager.Get ("IMobileBannerAd").Show ();
        adManager.Get ("WebclapAd").Show ();
        adManager.Get ("WebclapAd").Move (0, -372);

        //サウンドスイッチ更新
        if (Sound.mute)
        {
            // The icon is set again from Sound.mute on every entry, rather than depending on the
            // last toggle.
            sprites ["SoundSwitch"].spriteName = "sound_off";
        }
        else
        {
            sprites ["SoundSwitch"].spriteName = "sound_on";
        }
    }

    /// <summary>
    /// 本ゲーム仕様を施したループ処理
    /// </summary>
    public void Loop()
    {
    }

    /// <summary>
    /// ゲーム開始処理
    /// </summary>
    public static void onClickStart()
    {
        //セーブデータ初期化
        Globals.SaveDataKill ();

        //ゲームシーンへ進行
        Control.changeSencery ("Game");
    }

    /// <summary>
    /// 「つづきから」クリック時の処理
    /// </summary>
    public static void onClickContinue()
    {
        //セーブデータを読み込む
        Globals.SaveDataLoad ();
        //ゲームシーンへ
        Control.changeSencery ("Game");
    }

    /// <summary>
    /// 「サウンド」クリック時の処理
    /// </summary>
    public static void onSoundSwitch()
    {
        // Flips Sound.mute and switches the icon in the same branch, so sound_off is shown exactly
        // when mute is true.
        if (Sound.mute)
        {
            Sound.mute = false;
            sprites ["SoundSwitch"].spriteName = "sound_on";
        }
        else
        {
            Sound.mute = true;
            sprites ["SoundSwitch"].spriteName = "sound_off";
        }
    }
}
