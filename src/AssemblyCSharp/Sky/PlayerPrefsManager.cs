/*
 * Wraps Unity PlayerPrefs with per-user keys and change callbacks. setVal and getVal add the
 * current user's id and "#" to the front of every key except the music and sound switches. This
 * keeps each user's values apart, while all users share the two audio switches. With no user
 * loaded, setVal writes nothing and getVal returns default(T). Writes and deletions pass the
 * stored key to Dispach, which runs the actions that RegisterNotify attached under that exact
 * string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex{
	public class PlayerPrefsManager {
		/// <summary>
		/// Holds the callbacks for each key. It is created lazily, and a key is dropped once its
		/// last action is removed.
		/// </summary>
		static Dictionary<string,Action<string>> Notify;

		public const string SETTING_MUSIC_SWITCH = "SETTING_MUSIC_SWITCH";
		public const string SETTING_SOUND_SWITCH = "SETTING_SOUND_SWITCH";

		public static void RegisterNotify(string key,Action<string> action)
		{
			if (Notify == null)
			{
				Notify = new Dictionary<string, Action<string>>();
			}
			// An action already in the invocation list is not added again, so registering it twice
			// still fires it once.
			if(!Notify.ContainsKey(key)){
				Notify.Add(key,action);
			} else{
				var delegateArray = Notify[key].GetInvocationList();
				if(Array.IndexOf(delegateArray,action) < 0){
					Notify[key] += action;
				}
			}
		}

		public static void RemoveNotify(string key,Action<string> action)
		{
			if(Notify == null){
				Notify = new Dictionary<string, Action<string>>();
			}
			if(Notify.ContainsKey(key)){
				var delegateArray = Notify[key].GetInvocationList();
				if(Array.IndexOf(delegateArray,action) >= 0){
					Notify[key] -= action;
				}
				// Removing the last action leaves null behind, so the entry is deleted.
				if(Notify[key] == null){
					Notify.Remove(key);
				}

			}
		}

		private static void Dispach(string key)
		{
			if(Notify!=null && Notify.ContainsKey(key) && Notify[key] != null)
			{
				Notify[key](key);
			}
		}

		public static void setVal<T>(string key,T val)
		{
			var type = typeof(T);
			if (key.Equals (SETTING_MUSIC_SWITCH) || key.Equals (SETTING_SOUND_SWITCH)) {
			} else {
				if (NetworkGameData.Users == null)
					return;
				// Example: user id 42 and key "coins" become "42#coins", and Dispach below
				// receives this prefixed form.
				key = NetworkGameData.Users.userId+"#"+key;
			}
			if(type == typeof(int))
			{
				UnityEngine.PlayerPrefs.SetInt(key,(int)(object)val);
			}
			else if(type == typeof(float))
			{
				UnityEngine.PlayerPrefs.SetFloat (key, (float)(object)val);
			}
			else if(type == typeof(string))
			{
				UnityEngine.PlayerPrefs.SetString (key, (val as string));
			}
			else
			{
				throw new Exception("Type Error When Set PlayerPrefs");
			}
			Dispach (key);
		}

		public static T getVal<T> (string key,T defaultVal)
		{
			var type = typeof(T);
			if (key.Equals (SETTING_MUSIC_SWITCH) || key.Equals (SETTING_SOUND_SWITCH)) {
			} else {
				if (NetworkGameData.Users == null)
					return default(T);
				key = NetworkGameData.Users.userId+"#"+key;
			}
			if (type == typeof(int)) {
				return (T)(object)UnityEngine.PlayerPrefs.GetInt (key, (int)(object)defaultVal);
			}
			else if(type == typeof(float))
			{
				return (T)(object)UnityEngine.PlayerPrefs.GetFloat (key, (float)(object) defaultVal);
			}
			else if(type == typeof(string))
			{
				return (T)(object)UnityEngine.PlayerPrefs.GetString (key, (defaultVal as string));
			}
			// Types other than int, float and string end up here, whereas setVal throws for them.
			return default(T);
		}

		/// <summary>
		/// Unlike setVal and getVal, this method and DeleteKey use the key exactly as passed, with
		/// no user prefix.
		/// </summary>
		public static bool HasKey(string key) {
			return UnityEngine.PlayerPrefs.HasKey (key);
		}

		public static void DeleteKey(string key) {
			UnityEngine.PlayerPrefs.DeleteKey (key);
			Dispach (key);
		}

		/// <summary>
		/// 删除所有保存的数据
		/// </summary>
		public static void DeleteAll()
		{
			UnityEngine.PlayerPrefs.DeleteAll ();
			if (Notify == null)
				return;
			// Every registered key is notified, since all stored values are gone.
			foreach (KeyValuePair<string, Action<string>> action in Notify) {
				if (Notify [action.Key] != null) {
					Notify [action.Key] (action.Key);
				}
			}
		}

		/// <summary>
		/// 保存数据
		/// </summary>
		public static void Save()
		{
			UnityEngine.PlayerPrefs.Save ();
		}
	}
}
