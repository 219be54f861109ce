/*
 * Holds game state in static in-memory dictionaries that mirror PlayerPrefs entries named
 * "flag_<key>" and "ItemBag_<slot>". A flag or slot must be added to its dictionary by a Set or
 * Load call before any Get. The bulk reset and reload only visit keys already present, so the set
 * of known keys comes from those earlier calls.
 */
using UnityEngine;
using System.Collections.Generic;

//グローバル変数
public class Globals {
	
	public static int nowRoom = 1;						//主人公の現在位置
	private static Dictionary<string, bool> flags = new Dictionary<string, bool>();			//フラグ管理
	private static Dictionary<int, int> itemBag = new Dictionary<int, int>();		//バッグの中のアイテム管理
	/// <summary>
	/// SaveDataKill puts this back to 0.
	/// </summary>
	public static int selectedItem = 0;					//選択しているアイテム

	//フラグの内容を返す
	//@key				管理してほしい変数名・場所
	public static bool GetFlags(string key){
		// The dictionary indexer throws KeyNotFoundException for a key that was never set or
		// loaded.
		return flags[key];
	}
	
	//フラグを設定・変更する
	//@key				管理してほしい変数名・場所
	//@value			管理してほしい変数の値
	//@save				セーブせずに保存したい場合はfalse
	public static void SetFlags(string key, bool value, bool save = true){
		if (save) {
			// Stored as 1 or 0 because PlayerPrefs has no bool type.
			PlayerPrefs.SetInt ("flag_" + key, value ? 1 : 0);
		}
		// With save false, the change lives only in memory and is lost on the next load.
		flags[key] = value;
	}
	
	//フラグの内容をロードする
	//@key				管理してほしい変数名・場所
	public static void LoadFlags(string key){
		// A missing PlayerPrefs entry defaults to 0, which reads as false.
		flags [key] = PlayerPrefs.GetInt ("flag_" + key, 0) == 0 ? false : true;
	}

	//アイテムバッグの内容を返す
	//@key				管理してほしいバッグの場所
	public static int GetItemBag(int key){
		return itemBag [key];
	}
	
	//アイテムバッグを設定・変更する
	//@key				管理してほしいバッグの場所
	//@value			管理してほしい変数の値
	//@save				セーブせずに保存したい場合はfalse
	public static void SetItemBag(int key, int value, bool save = true){
		if (save) {
			PlayerPrefs.SetInt ("ItemBag_" + key, value);
		}
		itemBag [key] = value;
	}
	
	//アイテムバッグの内容をロードする
	//@key				管理してほしいバッグの場所
	public static void LoadItemBag(int key){
		itemBag [key] = PlayerPrefs.GetInt ("ItemBag_" + key, 0);
	}

	//すべてのセーブデータを消す
	public static void SaveDataKill(){
		//フラグを消す
		foreach (KeyValuePair<string, bool> flag in flags) {
			// Only keys already in memory are zeroed, and the reload below then reads those zeros
			// back, so every known flag becomes false and every known slot 0.
			PlayerPrefs.SetInt ("flag_" + flag.Key, 0);
		}
		//アイテムバッグを消す
		foreach (KeyValuePair<int, int> bag in itemBag) {
			PlayerPrefs.SetInt ("ItemBag_" + bag.Key, 0);
		}
		//空になったバッグのアイテムは選べない
		selectedItem = 0;
		//ロードを行う
		SaveDataLoad ();
	}

	//すべてのセーブデータをロードする
	public static void SaveDataLoad(){
		//フラグをロードする
		Dictionary<string, bool> setFlags = new Dictionary<string, bool> ();
		Dictionary<int, int> setItems = new Dictionary<int, int> ();
		foreach (KeyValuePair<string, bool> flag in flags) {
			// Results go into new dictionaries because writing into a dictionary while foreach
			// enumerates it throws. They replace the old ones afterwards, so the key set is
			// unchanged.
			setFlags [flag.Key] = PlayerPrefs.GetInt ("flag_" + flag.Key, 0) == 0 ? false : true;
		}
		//アイテムバッグをロードする
		foreach (KeyValuePair<int, int> bag in itemBag) {
			setItems [bag.Key] = PlayerPrefs.GetInt ("ItemBag_" + bag.Key, 0);
		}
		//ロード結果をセットする
		flags = setFlags;
		itemBag = setItems;
	}
}
