using UnityEngine;

public static class PlayerPrefsUtility { //Чтение и запись сохранений в PlayerPrefs
public static int GetIntPlayerPrefFromKey(string key, int defaultValue){
return PlayerPrefs.GetInt(key, defaultValue);
}
public static float GetFloatPlayerPrefFromKey(string key, float defaultValue){
return PlayerPrefs.GetFloat(key, defaultValue);
}
public static string GetStringPlayerPrefFromKey(string key, string defaultValue){
return PlayerPrefs.GetString(key, defaultValue);
}
public static bool GetBoolPlayerPrefFromKey(string key, bool defaultValue){
return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
}
public static void SetIntPlayerPrefFromKey(string key, int value){
PlayerPrefs.SetInt(key, value);
}
public static void SetFloatPlayerPrefFromKey(string key, float value){
PlayerPrefs.SetFloat(key, value);
}
public static void SetStringPlayerPrefFromKey(string key, string value){
PlayerPrefs.SetString(key, value);
}
public static void SetBoolPlayerPrefFromKey(string key, bool value){
PlayerPrefs.SetInt(key, value ? 1 : 0);
}
}
