/*
 * Runs the game scene of a four-room game with a six-slot item bag and a scripted event mode.
 * Initialize reads named sprites and labels from the Layout_Game object into static fields,
 * empties the bag and wires click handlers. It must run before the other members, since methods
 * such as SetItemBagImage and EndEventMode read the sprites dictionary it fills. OnChangeScenery
 * resets overlays, opacity and text, then enters room 1 through SetActiveRoomLayout. Event mode
 * passes space-separated script lines to ProcessEvent one at a time, stops after any line that
 * leaves eventPause true, and resumes from eventLine when the tap area calls CancelEventPause;
 * after the last line EndEventMode takes the overlay down. Sprites are shown and hidden by moving
 * them, not by deactivating them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.webclap.unityLibraries.LS;

/// <summary>
/// ゲームシーン管理クラス
/// </summary>
public class GameScript : ISceneryBase
{
    //ゲームシーンのレイアウト
    private static GameObject selfLayout;
    //スプライト各種
    public static Dictionary<string, UISprite> sprites = new Dictionary<string, UISprite> ();
    //テキストエリア
    public static UILabel textArea;
    /// <summary>
    /// Used for the large text mode; EndEventMode empties it when an event finishes, while textArea
    /// is not cleared there.
    /// </summary>
    public static UILabel textAreaBig;
    //ゲーム再生中のスクリプト文
    public static string[] eventScripts;		//イベント設定
    //現在再生中のイベント行
    public static int eventLine = 0;
    //イベント行送り中か
    public static bool eventPause = false;

    /// <summary>
    /// ゲームシーンに遷移した際に一度だけ呼ばれるメソッド
    /// </summary>
    public void Initialize()
    {
        //ゲームシーンのレイアウト取得
        selfLayout = GameObject.Find ("Layout_Game");
        //ルームの初期化
        Room1.Initialize ();
        // Rooms 1 to 4 are set up here and are later entered through SetActiveRoomLayout, which
        // calls the matching OnChangeRoom.
        Room2.Initialize ();
        Room3.Initialize ();
        Room4.Initialize ();
        //ヒントの初期化
        Hint.Initialize();

        //スプライト群の取得
        sprites["itemImage1"] = selfLayout.transform.Find("itemImage1").GetComponent<UISprite>();
        // Item slot keys follow the pattern itemImageN and itemAreaN, with N from 1 to 6, because
        // SetItemBagImage rebuilds them by string concatenation; renaming a key or a child object
        // breaks those lookups. Transform.Find returns null for a missing child, so GetComponent
        // would then throw NullReferenceException.
        sprites["itemImage2"] = selfLayout.transform.Find("itemImage2").GetComponent<UISprite>();
        sprites["itemImage3"] = selfLayout.transform.Find("itemImage3").GetComponent<UISprite>();
        sprites["itemImage4"] = selfLayout.transform.Find("itemImage4").GetComponent<UISprite>();
        sprites["itemImage5"] = selfLayout.transform.Find("itemImage5").GetComponent<UISprite>();
        sprites["itemImage6"] = selfLayout.transform.Find("itemImage6").GetComponent<UISprite>();
        sprites["itemArea1"] = selfLayout.transform.Find("itemArea1").GetComponent<UISprite>();
        sprites["itemArea2"] = selfLayout.transform.Find("itemArea2").GetComponent<UISprite>();
        sprites["itemArea3"] = selfLayout.transform.Find("itemArea3").GetComponent<UISprite>();
        sprites["itemArea4"] = selfLayout.transform.Find("itemArea4").GetComponent<UISprite>();
        sprites["itemArea5"] = selfLayout.transform.Find("itemArea5").GetComponent<UISprite>();
        sprites["itemArea6"] = selfLayout.transform.Find("itemArea6").GetComponent<UISprite>();
        sprites["roomChangeArrowLeft"] = selfLayout.transform.Find("roomChangeArrowLeft").GetComponent<UISprite>();
        sprites["roomChangeArrowRight"] = selfLayout.transform.Find("roomChangeArrowRight").GetComponent<UISprite>();
        sprites["backToRoomArrow"] = selfLayout.transform.Find("backToRoomArrow").GetComponent<UISprite>();
        sprites["EventModeTapArea"] = selfLayout.transform.Find("EventModeTapArea").GetComponent<UISprite>();
        sprites["TextareaFace"] = selfLayout.transform.Find("TextareaFace").GetComponent<UISprite>();
        sprites["TextareaFaceBase"] = selfLayout.transform.Find("TextareaFaceBase").GetComponent<UISprite>();
        sprites["CharacterBase"] = selfLayout.transform.Find("CharacterBase").GetComponent<UISprite>();
        sprites["CharacterEtc"] = selfLayout.transform.Find("CharacterEtc").GetComponent<UISprite>();
        sprites["CharacterEye"] = selfLayout.transform.Find("CharacterEye").GetComponent<UISprite>();
        sprites["CharacterEyebrow"] = selfLayout.transform.Find("CharacterEyebrow").GetComponent<UISprite>();
        sprites["CharacterLip"] = selfLayout.transform.Find("CharacterLip").GetComponent<UISprite>();
        // The dictionary key is WhiteOut while the child object is named whiteOut; all later code
        // reads this sprite by its key.
        sprites["WhiteOut"] = selfLayout.transform.Find("whiteOut").GetComponent<UISprite>();
        sprites["helpIcon"] = selfLayout.transform.Find("helpIcon").GetComponent<UISprite>();

        //テキストエリアのUILabel取得
        textArea = selfLayout.transform.Find("Textarea").GetComponent<UILabel>();
        textAreaBig = selfLayout.transform.Find("BigModeTextarea").GetComponent<UILabel>();
        //テキストエリアのテキスト初期化
        textArea.text = string.Empty;
        textAreaBig.text = string.Empty;

        //アイテム欄初期化
        Globals.SetItemBag (1, 0, false);
        // Slot indices run from 1 to 6 and item number 0 means empty, the value GetItem looks for
        // and SetItemBagImage draws as a blank slot.
        Globals.SetItemBag (2, 0, false);
        Globals.SetItemBag (3, 0, false);
        Globals.SetItemBag (4, 0, false);
        Globals.SetItemBag (5, 0, false);
        Globals.SetItemBag (6, 0, false);

        //アイテム欄クリックイベント設定
        ClickEvent.SetOnClickEvent (sprites ["itemArea1"], () => onClickItemBag (1));
        // Each lambda captures a literal slot number, so clicking itemAreaN calls
        // onClickItemBag(N). That method ignores empty slots and otherwise selects or deselects
        // the item number in that slot.
        ClickEvent.SetOnClickEvent (sprites ["itemArea2"], () => onClickItemBag (2));
        ClickEvent.SetOnClickEvent (sprites ["itemArea3"], () => onClickItemBag (3));
        ClickEvent.SetOnClickEvent (sprites ["itemArea4"], () => onClickItemBag (4));
        ClickEvent.SetOnClickEvent (sprites ["itemArea5"], () => onClickItemBag (5));
        ClickEvent.SetOnClickEvent (sprites ["itemArea6"], () => onClickItemBag (6));

        //テキストエリア関連のスプライト初期化
        ObjectMoveOut (sprites ["EventModeTapArea"]);
        // The tap area and the dialogue and character parts start off-screen at x=1500;
        // StartEventMode moves the tap area back in.
        ObjectMoveOut (sprites ["TextareaFace"]);
        ObjectMoveOut (sprites ["TextareaFaceBase"]);
        ObjectMoveOut (sprites ["CharacterBase"]);
        ObjectMoveOut (sprites ["CharacterEtc"]);
        ObjectMoveOut (sprites ["CharacterEye"]);
        ObjectMoveOut (sprites ["CharacterEyebrow"]);
        ObjectMoveOut (sprites ["CharacterLip"]);
        //イベントモード中タップエリアのスプライトにコライダ設置
        NGUITools.AddWidgetCollider (sprites ["EventModeTapArea"].gameObject);
        //ホワイトアウトオブジェクトの初期化
        ObjectMoveOut (sprites ["WhiteOut"]);

        //ルーム遷移アイコンコライダサイズ拡大
        ClickEvent.ModificationColliderSize (sprites ["roomChangeArrowLeft"], 2.0f, 1.0f);
        //ルーム遷移アイコンクリックイベント設定
        ClickEvent.SetOnClickEvent (sprites ["roomChangeArrowLeft"], () =>
        {
            //現在いるルームを１部屋戻す
            Globals.nowRoom--;
            //ルーム再構築
            SetActiveRoomLayout ();
        });
        // The right arrow mirrors the left one. nowRoom may reach 5 here, or 0 with the left
        // arrow, and SetActiveRoomLayout wraps it back into the range 1 to 4 before using it.
        ClickEvent.ModificationColliderSize (sprites["roomChangeArrowRight"], 2.0f, 1.0f);
        ClickEvent.SetOnClickEvent (sprites ["roomChangeArrowRight"], () =>
        {
            //現在いるルームを１部屋進む
            Globals.nowRoom++;
            //ルーム再構築
            SetActiveRoomLayout ();
        });

        //部屋に戻る戻る矢印にクリックイベントを設定
        ClickEvent.SetOnClickEvent (sprites ["backToRoomArrow"], () => SetActiveRoomLayout ());
        //イベントモード中タップエリアにイベントモード解除のクリックイベント設定
        ClickEvent.SetOnClickEvent (sprites ["EventModeTapArea"], () => CancelEventPause ());
        //ヒントアイコンにクリックイベントを設定
        ClickEvent.SetOnClickEvent (sprites ["helpIcon"], () => Hint.ShowHint ());
    }

    /// <summary>
    /// このシーンに遷移した際、既に遷移中シーンとして初期化されているかに関係なく呼ばれるメソッド
    /// </summary>
    public void OnChangeScenery()
    {
        //バックキーのイベント再設定（無条件でタイトル画面へ移動）
        Control.SetBackKeyEvent (() => Control.changeSencery ("Title"));

        //広告設定
        AdManager adManager = AdManager.GetInstance ();
        // All ads are hidden first, so the icon ad is the one left showing in this scene, placed
        // at offset (0, -465).
        adManager.HideAll();
        adManager.Get ("IMobileIconAd").Show ();
        adManager.Get ("IMobileIconAd").Move (0, -465);
        // The overlay sprites are moved out again on every entry, so the scene never opens with
        // the event overlay, the character or the white flash still on screen from an earlier
        // visit.
        ObjectMoveOut (sprites ["EventModeTapArea"]);
        ObjectMoveOut (sprites ["TextareaFace"]);
        ObjectMoveOut (sprites ["TextareaFaceBase"]);
        ObjectMoveOut (sprites ["CharacterBase"]);
        ObjectMoveOut (sprites ["CharacterEtc"]);
        ObjectMoveOut (sprites ["CharacterEye"]);
        ObjectMoveOut (sprites ["CharacterEyebrow"]);
        ObjectMoveOut (sprites ["CharacterLip"]);
        ObjectMoveOut (sprites ["WhiteOut"]);

        //キャラクタスプライト不透明度調整
        sprites ["CharacterBase"].alpha = 1.0f;
        // Restores full opacity, undoing the 0.5 that alphaCharacter sets during an earlier event.
        sprites ["CharacterEtc"].alpha = 1.0f;
        sprites ["CharacterEye"].alpha = 1.0f;
        sprites ["CharacterEyebrow"].alpha = 1.0f;
        sprites ["CharacterLip"].alpha = 1.0f;

        //テキストウインドウ初期化
        textArea.text = string.Empty;
        textAreaBig.text = string.Empty;

        //ルーム1へ
        Globals.nowRoom = 1;
        //アイテム欄初期化
        SetItemBagImage ();

        //ルーム1へ移行
        SetActiveRoomLayout ();
    }

    /// <summary>
    /// 本ゲーム仕様を施したループ処理
    /// </summary>
    public void Loop()
    {
        //表情アニメーションのループ処理
        FaceAnimation.Loop ();
    }

    /// <summary>
    /// イベントシーン開始
    /// </summary>
    /// <param name="eventSetting">スクリプト文</param>
    public static void StartEventMode(params string[] eventSetting)
    {
        //処理行初期化
        eventLine = 0;
        //ゲーム中イベント取得
        eventScripts = eventSetting;
        //イベント停止フラグ初期化
        eventPause = false;

        //イベントモード中タップエリアスプライトを表示
        ObjectMoveIn (sprites ["EventModeTapArea"]);

        //イベントを読み解く
        for (int i = 0; i < eventScripts.Length; i++)
        {
            //イベント行実行
            ProcessEvent (eventScripts [i]);
            //イベント行数を増やす
            eventLine++;

            //イベントスクリプトの停止が必要な場合
            if (eventPause)
            {
                //イベントの読み解きを停止
                return;
            }
        }

        //イベントを全て読み解いたらイベントモードを終了する
        EndEventMode ();
    }

    /// <summary>
    /// イベント行送り再開
    /// </summary>
    public static void CancelEventPause()
    {
        //イベント一時停止フラグを解除
        eventPause = false;

        //残りの行を読み解く
        for (int i = eventLine; i < eventScripts.Length; i++)
        {
            //イベント行実行
            ProcessEvent (eventScripts [i]);
            //イベント行数を増やす
            eventLine++;

            //イベントスクリプトの停止が必要な場合
            if (eventPause)
            {
                //イベントの読み解きを停止
                return;
            }
        }
        //イベントを全て読み解いたらイベントモードを終了する
        EndEventMode ();
    }

    /// <summary>
    /// イベント終了
    /// </summary>
    public static void EndEventMode()
    {
        //イベント一時停止フラグを解除
        eventPause = false;

        //イベントモード中タップエリアスプライトを非表示
        ObjectMoveOut (sprites ["EventModeTapArea"]);
        //キャラクター関連のスプライトを非表示
        ObjectMoveOut (sprites ["CharacterBase"]);
        // Only the tap area and the character parts are hidden here. TextareaFace,
        // TextareaFaceBase and textArea are left as they are, while the big text label is emptied
        // below.
        ObjectMoveOut (sprites ["CharacterEtc"]);
        ObjectMoveOut (sprites ["CharacterEye"]);
        ObjectMoveOut (sprites ["CharacterEyebrow"]);
        ObjectMoveOut (sprites ["CharacterLip"]);
        //大テキストウインドウ初期化
        textAreaBig.text = string.Empty;
        //サウンド停止
        Sound.AllSoundStop();
    }

    /// <summary>
    /// イベント行処理
    /// </summary>
    /// <param name="eventLine">解析する一行</param>
    public static void ProcessEvent(string eventLine)
    {
        //スペースで分割したイベント行
        string[] eventLineGet = eventLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

        //コマンド部分だけを小文字にする
        eventLineGet[0] = eventLineGet[0].ToLower();

        //イベント行を条件分岐
        switch (eventLineGet[0])
        {
        // Commands are matched on the first token after the line is split on spaces and that token
        // is lowercased, so "Text" and "TEXT" both reach this case; the remaining tokens are
        // passed on unchanged. A line must contain at least one non-space token, and a command not
        // listed here is ignored.
        case "text":
            //テキストエリアに文章を表示
            ScriptEvent.text (eventLineGet);
            break;

        // textbig receives the same full token array, with the command itself at index 0.
        case "textbig":
            //大テキストエリアに文章を表示
            ScriptEvent.textbig (eventLineGet);
            break;

        // The second token is parsed as an integer item number, e.g. "itemget 3" gives GetItem(3).
        // int.Parse throws if the token is not a number, and a line with no second token throws on
        // the index.
        case "itemget":
            //アイテム獲得
            GetItem (int.Parse (eventLineGet[1]));
            break;

        // "itemlost 3" removes item 3 from the first slot that holds it and clears the current
        // selection.
        case "itemlost":
            //アイテム没収
            LostItem (int.Parse (eventLineGet[1]));
            break;

        case "flag":
            //フラグセット
            ScriptEvent.flag (eventLineGet);
            break;

        case "voice":
            //ボイス再生
            ScriptEvent.voice (eventLineGet);
            break;

        case "lipanimation":
            //口パク
            ScriptEvent.lipanimation (eventLineGet);
            break;

        // Commands without arguments are written with their parentheses, and after lowercasing the
        // token must match this text exactly, e.g. ChangeImagesByFlag() matches.
        case "changeimagesbyflag()":
            //フラグ参照による差分出力処理
            ScriptEvent.CallChangeImagesByFlag ();
            break;

        // Dims all the character parts to half opacity; OnChangeScenery sets them back to 1.
        case "alphacharacter()":
            //キャラクター暗転
            alphaCharacter ();
            break;

        // The flash sprite stays in view after this; the code here moves it out in Initialize and
        // OnChangeScenery.
        case "whiteout()":
            //画面を真っ白に光らす
            WhiteOut();
            break;

        // This case does not end the event loop in StartEventMode or CancelEventPause, so the
        // lines after gameclear are still processed unless eventPause is set.
        case "gameclear":
            //ゲームクリアへ
            Control.changeSencery ("Clear");
            break;
        }
    }

    /// <summary>
    /// アイテム取得
    /// </summary>
    /// <param name="itemNumber">アイテムの番号</param>
    public static void GetItem(int itemNumber)
    {
        //アイテム欄6ヶ所を調べる
        for (int i = 1; i <= 6; i++)
        {
            //アイテム欄に空きがあったら獲得
            if (Globals.GetItemBag (i) == 0)
            {
                //空きのアイテム欄にアイテムをセットして終了
                Globals.SetItemBag (i, itemNumber, true);
                // Breaking out stores the item in the first empty slot only, e.g. a bag of
                // 5,0,2,0,0,0 puts item 7 in slot 2. With all six slots full the item is not
                // stored, but the images are refreshed anyway.
                break;
            }
        }
        //アイテム欄のスプライトをアップデート
        SetItemBagImage ();
    }

    /// <summary>
    /// アイテム喪失
    /// </summary>
    /// <param name="itemNumber">アイテムの番号</param>
    public static void LostItem(int itemNumber)
    {
        //アイテム欄6ヶ所を調べる
        for (int i = 1; i <= 6; i++)
        {
            //アイテム欄に所持アイテムがあったら取り除く
            if (Globals.GetItemBag (i) == itemNumber)
            {
                //アイテムを取り除く
                Globals.SetItemBag (i, 0, true);
                // Only the first slot holding the item is emptied, so a duplicate in a later slot
                // stays. If no slot holds it, nothing is removed, yet the selection below is still
                // cleared.
                break;
            }
        }
        //選択アイテム番号を0に
        Globals.selectedItem = 0;
        //アイテム欄のスプライトをアップデート
        SetItemBagImage ();
    }

    /// <summary>
    /// アイテム欄画像更新
    /// </summary>
    public static void SetItemBagImage()
    {
        //アイテム欄の「6ヶ所」をチェック
        for(int i=1;i<=6;i++)
        {
            //アイテム欄になにもなかった時
            if (Globals.GetItemBag (i) == 0)
            {
                // An empty slot has its image moved off-screen to x=1500, the same as
                // ObjectMoveOut. A filled slot is placed at x = -405 + 95*i, y = 510, e.g. slot 1
                // at -310 and slot 6 at 165, so the slots sit 95 units apart.
                sprites["itemImage" + i.ToString()].transform.localPosition = new Vector3 (1500.0f, 0.0f, 0.0f);
                // Highlighting compares item numbers, not slot indices, so if the selected item
                // number were in two slots, both frames would show as selected. Item sprite names
                // are built as game_item followed by the item number.
                sprites ["itemArea" + i.ToString ()].spriteName = "game_item_base";
            }
            //アイテム欄にアイテムがあった時
            else
            {
                //センター基準座標内に入れる場合
                sprites["itemImage" + i.ToString()].transform.localPosition = new Vector3 (-405.0f + 95.0f * i, 510.0f, 0.0f);

                //アイテム画像を読み込んで反映
                sprites["itemImage" + i.ToString()].spriteName = "game_item" + Globals.GetItemBag (i);

                //アイテムが選択されていたら
                if (Globals.GetItemBag (i) == Globals.selectedItem)
                {
                    //選択中スプライト
                    sprites [("itemArea" + i.ToString ())].spriteName = "game_item_base_selected";
                }
                //アイテムが選択されていない場合
                else
                {
                    //非選択スプライト
                    sprites [("itemArea" + i.ToString ())].spriteName = "game_item_base";
                }
            }
        }
    }

    /// <summary>
    /// アイテム欄クリック
    /// </summary>
    /// <param name="number">クリックされた番号</param>
    public static void onClickItemBag(int number)
    {
        //クリックされた場所にアイテムが無かったら
        if (Globals.GetItemBag (number) == 0)
        {
            //何もしない
            return;
        }

        //クリックされたアイテムが既に選択されていたら
        if (Globals.GetItemBag (number) == Globals.selectedItem)
        {
            //選択を解除する
            Globals.selectedItem = 0;
        }
        //クリックされたアイテムがまだ選択されていなかったら
        else
        {
            //選択アイテムとして設定する
            Globals.selectedItem = Globals.GetItemBag (number);
        }
        //アイテム欄のスプライトを再読込
        SetItemBagImage ();
    }

    /// <summary>
    /// ルーム移動用の矢印アイコン群表示
    /// </summary>
    public static void SetRoomModeArrow()
    {
        //矢印アイコンを表示
        ObjectMoveIn (sprites ["roomChangeArrowLeft"]);
        // Room mode shows both side arrows and hides the back arrow; SetDetailModeArrow does the
        // reverse, and SetArrowOff hides all three.
        ObjectMoveIn (sprites ["roomChangeArrowRight"]);

        //戻る矢印アイコンを非表示
        ObjectMoveOut (sprites ["backToRoomArrow"]);
    }

    /// <summary>
    /// 部屋に戻る用の戻る矢印アイコン群表示
    /// </summary>
    public static void SetDetailModeArrow()
    {
        //矢印アイコンを非表示
        ObjectMoveOut (sprites ["roomChangeArrowLeft"]);
        ObjectMoveOut (sprites ["roomChangeArrowRight"]);

        //戻る矢印アイコンを表示
        ObjectMoveIn (sprites ["backToRoomArrow"]);
    }

    /// <summary>
    /// 矢印アイコン群非表示
    /// </summary>
    public static void SetArrowOff()
    {
        //矢印アイコンを非表示
        ObjectMoveOut (sprites ["roomChangeArrowLeft"]);
        ObjectMoveOut (sprites ["roomChangeArrowRight"]);

        //戻る矢印アイコンを非表示
        ObjectMoveOut (sprites ["backToRoomArrow"]);
    }

    /// <summary>
    /// ルーム構築
    /// </summary>
    public static void SetActiveRoomLayout()
    {
        //越える番号のルームなら部屋１に戻す
        if (Globals.nowRoom > 4)
        {
            // Wraps past the last room, e.g. the right arrow in room 4 makes nowRoom 5, which
            // becomes 1.
            Globals.nowRoom = 1;
        }
        //0以下のルームなら最大ルーム番号の部屋へ進める
        if (Globals.nowRoom < 1)
        {
            // The left arrow in room 1 makes nowRoom 0, which becomes 4. Both wraps must run
            // before the switch and the sublayout lookup below.
            Globals.nowRoom = 4;
        }

        //現情報のルームを読み込む処理を実行
        switch (Globals.nowRoom)
        {
        // The room's OnChangeRoom runs before its sublayout is activated. After the wraps above,
        // nowRoom is always in the range 1 to 4 here.
        case 1:
            Room1.OnChangeRoom ();
            break;
        case 2:
            Room2.OnChangeRoom ();
            break;
        case 3:
            Room3.OnChangeRoom ();
            break;
        case 4:
            Room4.OnChangeRoom ();
            break;
        }

        //現情報のルームを表示状態に
        Control.subLayouts ["SubLayout_Room" + Globals.nowRoom.ToString ()].SetActive (true);
        //他のルームを非表示状態に
        for (int i = 1; i <= 4; i++)
        {
            // Every other room's sublayout is deactivated, so exactly one of SubLayout_Room1 to
            // SubLayout_Room4 stays active.
            if (i != Globals.nowRoom)
            {
                Control.subLayouts ["SubLayout_Room" + i.ToString ()].SetActive (false);
            }
        }
    }

    /// <summary>
    /// キャラクター暗転
    /// </summary>
    public static void alphaCharacter()
    {
        // The same 0.5 alpha is applied to each of the five character parts, so they dim together.
        sprites ["CharacterBase"].alpha = 0.5f;
        sprites ["CharacterEtc"].alpha = 0.5f;
        sprites ["CharacterEye"].alpha = 0.5f;
        sprites ["CharacterEyebrow"].alpha = 0.5f;
        sprites ["CharacterLip"].alpha = 0.5f;
    }

    /// <summary>
    /// 白フラッシュ発光
    /// </summary>
    public static void WhiteOut()
    {
        // Unlike ObjectMoveIn, this puts the flash at (0, 146) in its parent's space, not at the
        // origin.
        sprites ["WhiteOut"].transform.localPosition = new Vector3 (0.0f, 146.0f, 0.0f);
    }

    /// <summary>
    /// スプライト画面外に移動
    /// </summary>
    /// <param name="US">対象のスプライト</param>
    public static void ObjectMoveOut(UISprite US)
    {
        // The UISprite and GameObject overloads only pass on their transform, so all hiding goes
        // through the Transform version.
        ObjectMoveOut (US.transform);
    }

    /// <summary>
    /// スプライト画面外に移動
    /// </summary>
    /// <param name="GO">対象のゲームオブジェクト</param>
    public static void ObjectMoveOut(GameObject GO)
    {
        ObjectMoveOut (GO.transform);
    }

    /// <summary>
    /// スプライト画面外に移動
    /// </summary>
    /// <param name="TF">対象のトランスフォーム</param>
    public static void ObjectMoveOut(Transform TF)
    {
        // Hiding moves the object to x=1500 in its parent's local space. It stays active, so it is
        // only out of view, not disabled.
        TF.localPosition = new Vector3 (1500.0f, 0.0f, 0.0f);
    }

    /// <summary>
    /// スプライト画面内に移動
    /// </summary>
    /// <param name="US">対象のスプライト</param>
    public static void ObjectMoveIn(UISprite US)
    {
        ObjectMoveIn (US.transform);
    }

    /// <summary>
    /// スプライト画面内に移動
    /// </summary>
    /// <param name="GO">対象のゲームオブジェクト</param>
    public static void ObjectMoveIn(GameObject GO)
    {
        ObjectMoveIn (GO.transform);
    }

    /// <summary>
    /// スプライト画面内に移動
    /// </summary>
    /// <param name="TF">対象のトランスフォーム</param>
    public static void ObjectMoveIn(Transform TF)
    {
        // Showing puts the object at its parent's origin, so where it appears depends on where its
        // parent is placed, and any earlier position is lost.
        TF.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
    }
}
