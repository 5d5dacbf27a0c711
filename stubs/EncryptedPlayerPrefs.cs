// Stand-in for the EncryptedPlayerPrefs script: each int is kept through PlayerPrefs beside a check
// made with the keys, and one whose check no longer fits, changed from outside, reads as 0.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class EncryptedPlayerPrefs {
	public static string[] keys;

	public static bool HasKey(string key) {
		return PlayerPrefs.HasKey(key);
	}

	public static int GetInt(string key) {
		int value = PlayerPrefs.GetInt(key);
		return PlayerPrefs.GetInt(key + ".check") == Check(key, value) ? value : 0;
	}

	public static void SetInt(string key, int value) {
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.SetInt(key + ".check", Check(key, value));
	}

	static int Check(string key, int value) {
		byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(string.Join(" ", keys) + " " + key + " " + value));
		return BitConverter.ToInt32(hash, 0);
	}
}
