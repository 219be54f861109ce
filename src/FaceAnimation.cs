/*
 * Animates the character's face by swapping sprite names on the shared GameScript.sprites entries.
 * change_face stores the expression prefix and resets all four face parts. Loop, called once per
 * frame, runs a blink timer and, while lip animation is enabled, a mouth-flap timer that only
 * advances while Sound.IsPlayingSE(0) is true. Each timer counts down by Time.deltaTime and
 * toggles an open/closed state when it reaches zero.
 */
using UnityEngine;
using com.webclap.unityLibraries.LS;

public class FaceAnimation {
	//瞬き
    public static bool eye_open = true;
    public static float next_eye_wait = 1f;

	//リップシンク
	public static bool mouth_open = true;
    public static float next_mouth_wait = 0.2f;

	//現在の表情
	public static string expression;

	//リップシンクアニメーション有効or無効
	public static bool enableLipAnimation = true;

	//ループ
	public static void Loop() {
        //瞬き
        eye_action();

		// When lip animation is off, the lip sprite is not touched here, so it keeps whatever
		// change_face or the last lip_action set.
		if (enableLipAnimation == false) {
			return;
		}

		//リップシンク
		lip_action();
    }

	//表情を変える
	//@changeExpression						変更して欲しい表情
	public static void change_face(string changeExpression){
		//表情キーを保存しておく
		expression = changeExpression;

		//~~~~_eye_open　などの表示を変更する
		GameScript.sprites["CharacterEye"].spriteName = expression + "_eye";
		GameScript.sprites["CharacterEtc"].spriteName = expression + "_etc";
		GameScript.sprites["CharacterEyebrow"].spriteName = expression + "_eyebrow";
		GameScript.sprites["CharacterLip"].spriteName = expression + "_lip";
	}

	//瞬きアニメーション
    public static void eye_action() {
		//次に止まる時間前
        next_eye_wait -= Time.deltaTime;

		//まだ止まっていない
		if (next_eye_wait > 0) {
			return;
		}

		//~~~~_eye_open　などの表示を変更する
        if (eye_open) {
            eye_open = false;
            // A closed eye lasts 0.1 s, and then the else branch reopens it.
            next_eye_wait = 0.1f;
			GameScript.sprites["CharacterEye"].spriteName = expression + "_eye_close";
        } else {
            eye_open = true;
			// Random.Range with ints excludes the max, so it yields 4, 5 or 6. Integer division by
			// 2 turns that into an open-eye wait of 2, 2 or 3 seconds.
			next_eye_wait = Random.Range(4, 7) / 2;
			GameScript.sprites["CharacterEye"].spriteName = expression + "_eye";
        }
    }

	//リップシンクアニメーション
    public static void lip_action() {
		//SE無し
		if (Sound.IsPlayingSE (0) == false) {
			// With no sound effect playing, the lip is forced back to its open sprite so the mouth
			// cannot stay closed, and the timer is left as it was.
			GameScript.sprites["CharacterLip"].spriteName = expression + "_lip";
			return;
		}

		//次に止まる時間前
		next_mouth_wait -= Time.deltaTime;

		//まだ止まっていない
		if(next_mouth_wait > 0){
			return;
		}
		
		//~~~~_open　などの表示を変更する
		if (mouth_open) {
			GameScript.sprites["CharacterLip"].spriteName = expression + "_lip_close";
			mouth_open = false;
			next_mouth_wait = 0.1f;
		} else {
			GameScript.sprites["CharacterLip"].spriteName = expression + "_lip";
			mouth_open = true;
			// Range(1, 3) returns 1 or 2, so the mouth stays open for 0.1 or 0.2 s.
			next_mouth_wait = Random.Range(1, 3) / 10f;
		}
    }
}
