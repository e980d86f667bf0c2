/*
 * Builds four fixed catalogues of lockable items (rings, art, colors and cushions) for the rest of
 * the game, backed by Unity PlayerPrefs. Each getter first writes the string "True" under every
 * key of its category, saves PlayerPrefs, and only then creates one LockUnlockItems per key,
 * passing the result of ValidateItem as the last constructor argument. ValidateItem rebuilds the
 * same "id_category" key, so the write step decides what it returns. The getters share no state
 * except the PlayerPrefs store, and they can be called in any order because each one touches only
 * its own category's keys.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Static, with no fields, so every result comes from PlayerPrefs at call time. Nothing is cached:
/// each getter call rebuilds its array and rewrites its keys.
/// </summary>
public static class DataProvider {

	/// <summary>
	/// Returns 50 ring entries, in order from "01" to "50", so index 0 holds "01" and index 49
	/// holds "50". Each call also overwrites and saves the 50 ring keys, so calling it from
	/// per-frame code writes preferences every time.
	/// </summary>
	public static LockUnlockItems[] GetRingsData() {
		// Elements are added as objects and only checked for type when ToArray converts the list
		// at the end. A value of any other type added here would make that conversion throw.
		ArrayList items = new ArrayList ();
	
		// Keys follow the pattern two-digit id, underscore, category, which is the exact format
		// ValidateItem builds from its two arguments. The zero padding matters: ValidateItem("01",
		// "ring") reads "01_ring", but a key written as "1_ring" would never be read, and that
		// item would report true instead.
		PlayerPrefs.SetString ("01_ring", "True");
		PlayerPrefs.SetString ("02_ring", "True");
		PlayerPrefs.SetString ("03_ring", "True");
		PlayerPrefs.SetString ("04_ring", "True");
		PlayerPrefs.SetString ("05_ring", "True");
		PlayerPrefs.SetString ("06_ring", "True");
		PlayerPrefs.SetString ("07_ring", "True");
		PlayerPrefs.SetString ("08_ring", "True");
		PlayerPrefs.SetString ("09_ring", "True");
		PlayerPrefs.SetString ("10_ring", "True");
		PlayerPrefs.SetString ("11_ring", "True");
		PlayerPrefs.SetString ("12_ring", "True");
		PlayerPrefs.SetString ("13_ring", "True");
		PlayerPrefs.SetString ("14_ring", "True");
		PlayerPrefs.SetString ("15_ring", "True");
		PlayerPrefs.SetString ("16_ring", "True");
		PlayerPrefs.SetString ("17_ring", "True");
		PlayerPrefs.SetString ("18_ring", "True");
		PlayerPrefs.SetString ("19_ring", "True");
		PlayerPrefs.SetString ("20_ring", "True");
		PlayerPrefs.SetString ("21_ring", "True");
		PlayerPrefs.SetString ("22_ring", "True");
		PlayerPrefs.SetString ("23_ring", "True");
		PlayerPrefs.SetString ("24_ring", "True");
		PlayerPrefs.SetString ("25_ring", "True");
		PlayerPrefs.SetString ("26_ring", "True");
		PlayerPrefs.SetString ("27_ring", "True");
		PlayerPrefs.SetString ("28_ring", "True");
		PlayerPrefs.SetString ("29_ring", "True");
		PlayerPrefs.SetString ("30_ring", "True");
		PlayerPrefs.SetString ("31_ring", "True");
		PlayerPrefs.SetString ("32_ring", "True");
		PlayerPrefs.SetString ("33_ring", "True");
		PlayerPrefs.SetString ("34_ring", "True");
		PlayerPrefs.SetString ("35_ring", "True");
		PlayerPrefs.SetString ("36_ring", "True");
		PlayerPrefs.SetString ("37_ring", "True");
		PlayerPrefs.SetString ("38_ring", "True");
		PlayerPrefs.SetString ("39_ring", "True");
		PlayerPrefs.SetString ("40_ring", "True");
		PlayerPrefs.SetString ("41_ring", "True");
		PlayerPrefs.SetString ("42_ring", "True");
		PlayerPrefs.SetString ("43_ring", "True");
		PlayerPrefs.SetString ("44_ring", "True");
		PlayerPrefs.SetString ("45_ring", "True");
		PlayerPrefs.SetString ("46_ring", "True");
		PlayerPrefs.SetString ("47_ring", "True");
		PlayerPrefs.SetString ("48_ring", "True");
		PlayerPrefs.SetString ("49_ring", "True");
		PlayerPrefs.SetString ("50_ring", "True");
		// Flushes the 50 writes to persistent storage. The ValidateItem calls below still see the
		// new values without it, because PlayerPrefs reads are served from memory. Save only makes
		// the values survive a restart.
		PlayerPrefs.Save ();
	
		// The first and third arguments are the same two-digit id, the second is the category
		// string, and the fourth is 0 for every ring. Because "01_ring" was just set to "True",
		// ValidateItem returns false here and for each of the 50 rings.
		items.Add (new LockUnlockItems("01", "ring", "01", 0, ValidateItem("01", "ring")));
		items.Add (new LockUnlockItems("02", "ring", "02", 0, ValidateItem("02", "ring")));
		items.Add (new LockUnlockItems("03", "ring", "03", 0, ValidateItem("03", "ring")));
		items.Add (new LockUnlockItems("04", "ring", "04", 0, ValidateItem("04", "ring")));
		items.Add (new LockUnlockItems("05", "ring", "05", 0, ValidateItem("05", "ring")));
		items.Add (new LockUnlockItems("06", "ring", "06", 0, ValidateItem("06", "ring")));
		items.Add (new LockUnlockItems("07", "ring", "07", 0, ValidateItem("07", "ring")));
		items.Add (new LockUnlockItems("08", "ring", "08", 0, ValidateItem("08", "ring")));
		items.Add (new LockUnlockItems("09", "ring", "09", 0, ValidateItem("09", "ring")));
		items.Add (new LockUnlockItems("10", "ring", "10", 0, ValidateItem("10", "ring")));
		items.Add (new LockUnlockItems("11", "ring", "11", 0, ValidateItem("11", "ring")));
		items.Add (new LockUnlockItems("12", "ring", "12", 0, ValidateItem("12", "ring")));
		items.Add (new LockUnlockItems("13", "ring", "13", 0, ValidateItem("13", "ring")));
		items.Add (new LockUnlockItems("14", "ring", "14", 0, ValidateItem("14", "ring")));
		items.Add (new LockUnlockItems("15", "ring", "15", 0, ValidateItem("15", "ring")));
		items.Add (new LockUnlockItems("16", "ring", "16", 0, ValidateItem("16", "ring")));
		items.Add (new LockUnlockItems("17", "ring", "17", 0, ValidateItem("17", "ring")));
		items.Add (new LockUnlockItems("18", "ring", "18", 0, ValidateItem("18", "ring")));
		items.Add (new LockUnlockItems("19", "ring", "19", 0, ValidateItem("19", "ring")));
		items.Add (new LockUnlockItems("20", "ring", "20", 0, ValidateItem("20", "ring")));
		items.Add (new LockUnlockItems("21", "ring", "21", 0, ValidateItem("21", "ring")));
		items.Add (new LockUnlockItems("22", "ring", "22", 0, ValidateItem("22", "ring")));
		items.Add (new LockUnlockItems("23", "ring", "23", 0, ValidateItem("23", "ring")));
		items.Add (new LockUnlockItems("24", "ring", "24", 0, ValidateItem("24", "ring")));
		items.Add (new LockUnlockItems("25", "ring", "25", 0, ValidateItem("25", "ring")));
		items.Add (new LockUnlockItems("26", "ring", "26", 0, ValidateItem("26", "ring")));
		items.Add (new LockUnlockItems("27", "ring", "27", 0, ValidateItem("27", "ring")));
		items.Add (new LockUnlockItems("28", "ring", "28", 0, ValidateItem("28", "ring")));
		items.Add (new LockUnlockItems("29", "ring", "29", 0, ValidateItem("29", "ring")));
		items.Add (new LockUnlockItems("30", "ring", "30", 0, ValidateItem("30", "ring")));
		items.Add (new LockUnlockItems("31", "ring", "31", 0, ValidateItem("31", "ring")));
		items.Add (new LockUnlockItems("32", "ring", "32", 0, ValidateItem("32", "ring")));
		items.Add (new LockUnlockItems("33", "ring", "33", 0, ValidateItem("33", "ring")));
		items.Add (new LockUnlockItems("34", "ring", "34", 0, ValidateItem("34", "ring")));
		items.Add (new LockUnlockItems("35", "ring", "35", 0, ValidateItem("35", "ring")));
		items.Add (new LockUnlockItems("36", "ring", "36", 0, ValidateItem("36", "ring")));
		items.Add (new LockUnlockItems("37", "ring", "37", 0, ValidateItem("37", "ring")));
		items.Add (new LockUnlockItems("38", "ring", "38", 0, ValidateItem("38", "ring")));
		items.Add (new LockUnlockItems("39", "ring", "39", 0, ValidateItem("39", "ring")));
		items.Add (new LockUnlockItems("40", "ring", "40", 0, ValidateItem("40", "ring")));
		items.Add (new LockUnlockItems("41", "ring", "41", 0, ValidateItem("41", "ring")));
		items.Add (new LockUnlockItems("42", "ring", "42", 0, ValidateItem("42", "ring")));
		items.Add (new LockUnlockItems("43", "ring", "43", 0, ValidateItem("43", "ring")));
		items.Add (new LockUnlockItems("44", "ring", "44", 0, ValidateItem("44", "ring")));
		items.Add (new LockUnlockItems("45", "ring", "45", 0, ValidateItem("45", "ring")));
		items.Add (new LockUnlockItems("46", "ring", "46", 0, ValidateItem("46", "ring")));
		items.Add (new LockUnlockItems("47", "ring", "47", 0, ValidateItem("47", "ring")));
		items.Add (new LockUnlockItems("48", "ring", "48", 0, ValidateItem("48", "ring")));
		items.Add (new LockUnlockItems("49", "ring", "49", 0, ValidateItem("49", "ring")));
		items.Add (new LockUnlockItems("50", "ring", "50", 0, ValidateItem("50", "ring")));
		// ToArray(typeof(LockUnlockItems)) creates an array whose element type is LockUnlockItems,
		// and it keeps the insertion order. The cast is needed because that overload is declared
		// to return System.Array.
		return (LockUnlockItems[])items.ToArray (typeof(LockUnlockItems));
	}

	/// <summary>
	/// Returns 66 art entries, "01" through "66", which is more than the 50 rings and 60 colors.
	/// The write list and the item list cover the same 66 ids, so no art item is read before its
	/// key is written.
	/// </summary>
	public static LockUnlockItems[] GetNailsArtData() {
		// This is a fresh list for each call, so the returned array never shares storage with
		// earlier results.
		ArrayList items = new ArrayList ();
		
		// Writes "True" under "01_art" through "66_art". A later ValidateItem("NN", "art") call
		// reads exactly these keys, because "NN" + "_" + "art" produces them.
		PlayerPrefs.SetString ("01_art", "True");
		PlayerPrefs.SetString ("02_art", "True");
		PlayerPrefs.SetString ("03_art", "True");
		PlayerPrefs.SetString ("04_art", "True");
		PlayerPrefs.SetString ("05_art", "True");
		PlayerPrefs.SetString ("06_art", "True");
		PlayerPrefs.SetString ("07_art", "True");
		PlayerPrefs.SetString ("08_art", "True");
		PlayerPrefs.SetString ("09_art", "True");
		PlayerPrefs.SetString ("10_art", "True");
		PlayerPrefs.SetString ("11_art", "True");
		PlayerPrefs.SetString ("12_art", "True");
		PlayerPrefs.SetString ("13_art", "True");
		PlayerPrefs.SetString ("14_art", "True");
		PlayerPrefs.SetString ("15_art", "True");
		PlayerPrefs.SetString ("16_art", "True");
		PlayerPrefs.SetString ("17_art", "True");
		PlayerPrefs.SetString ("18_art", "True");
		PlayerPrefs.SetString ("19_art", "True");
		PlayerPrefs.SetString ("20_art", "True");
		PlayerPrefs.SetString ("21_art", "True");
		PlayerPrefs.SetString ("22_art", "True");
		PlayerPrefs.SetString ("23_art", "True");
		PlayerPrefs.SetString ("24_art", "True");
		PlayerPrefs.SetString ("25_art", "True");
		PlayerPrefs.SetString ("26_art", "True");
		PlayerPrefs.SetString ("27_art", "True");
		PlayerPrefs.SetString ("28_art", "True");
		PlayerPrefs.SetString ("29_art", "True");
		PlayerPrefs.SetString ("30_art", "True");
		PlayerPrefs.SetString ("31_art", "True");
		PlayerPrefs.SetString ("32_art", "True");
		PlayerPrefs.SetString ("33_art", "True");
		PlayerPrefs.SetString ("34_art", "True");
		PlayerPrefs.SetString ("35_art", "True");
		PlayerPrefs.SetString ("36_art", "True");
		PlayerPrefs.SetString ("37_art", "True");
		PlayerPrefs.SetString ("38_art", "True");
		PlayerPrefs.SetString ("39_art", "True");
		PlayerPrefs.SetString ("40_art", "True");
		PlayerPrefs.SetString ("41_art", "True");
		PlayerPrefs.SetString ("42_art", "True");
		PlayerPrefs.SetString ("43_art", "True");
		PlayerPrefs.SetString ("44_art", "True");
		PlayerPrefs.SetString ("45_art", "True");
		PlayerPrefs.SetString ("46_art", "True");
		PlayerPrefs.SetString ("47_art", "True");
		PlayerPrefs.SetString ("48_art", "True");
		PlayerPrefs.SetString ("49_art", "True");
		PlayerPrefs.SetString ("50_art", "True");
		PlayerPrefs.SetString ("51_art", "True");
		PlayerPrefs.SetString ("52_art", "True");
		PlayerPrefs.SetString ("53_art", "True");
		PlayerPrefs.SetString ("54_art", "True");
		PlayerPrefs.SetString ("55_art", "True");
		PlayerPrefs.SetString ("56_art", "True");
		PlayerPrefs.SetString ("57_art", "True");
		PlayerPrefs.SetString ("58_art", "True");
		PlayerPrefs.SetString ("59_art", "True");
		PlayerPrefs.SetString ("60_art", "True");
		PlayerPrefs.SetString ("61_art", "True");
		PlayerPrefs.SetString ("62_art", "True");
		PlayerPrefs.SetString ("63_art", "True");
		PlayerPrefs.SetString ("64_art", "True");
		PlayerPrefs.SetString ("65_art", "True");
		PlayerPrefs.SetString ("66_art", "True");
		// Persists the 66 art keys before the items are built. The ordering that matters is that
		// every key is set before the list below reads it, and that holds whether or not Save runs
		// first.
		PlayerPrefs.Save ();
		
		// ValidateItem("01", "art") reads "01_art", finds "True", and returns false. The same
		// trace holds for every id up to "66", so every art entry is built with false as its last
		// argument and 0 as its fourth.
		items.Add (new LockUnlockItems("01", "art", "01", 0, ValidateItem("01", "art")));
		items.Add (new LockUnlockItems("02", "art", "02", 0, ValidateItem("02", "art")));
		items.Add (new LockUnlockItems("03", "art", "03", 0, ValidateItem("03", "art")));
		items.Add (new LockUnlockItems("04", "art", "04", 0, ValidateItem("04", "art")));
		items.Add (new LockUnlockItems("05", "art", "05", 0, ValidateItem("05", "art")));
		items.Add (new LockUnlockItems("06", "art", "06", 0, ValidateItem("06", "art")));
		items.Add (new LockUnlockItems("07", "art", "07", 0, ValidateItem("07", "art")));
		items.Add (new LockUnlockItems("08", "art", "08", 0, ValidateItem("08", "art")));
		items.Add (new LockUnlockItems("09", "art", "09", 0, ValidateItem("09", "art")));
		items.Add (new LockUnlockItems("10", "art", "10", 0, ValidateItem("10", "art")));
		items.Add (new LockUnlockItems("11", "art", "11", 0, ValidateItem("11", "art")));
		items.Add (new LockUnlockItems("12", "art", "12", 0, ValidateItem("12", "art")));
		items.Add (new LockUnlockItems("13", "art", "13", 0, ValidateItem("13", "art")));
		items.Add (new LockUnlockItems("14", "art", "14", 0, ValidateItem("14", "art")));
		items.Add (new LockUnlockItems("15", "art", "15", 0, ValidateItem("15", "art")));
		items.Add (new LockUnlockItems("16", "art", "16", 0, ValidateItem("16", "art")));
		items.Add (new LockUnlockItems("17", "art", "17", 0, ValidateItem("17", "art")));
		items.Add (new LockUnlockItems("18", "art", "18", 0, ValidateItem("18", "art")));
		items.Add (new LockUnlockItems("19", "art", "19", 0, ValidateItem("19", "art")));
		items.Add (new LockUnlockItems("20", "art", "20", 0, ValidateItem("20", "art")));
		items.Add (new LockUnlockItems("21", "art", "21", 0, ValidateItem("21", "art")));
		items.Add (new LockUnlockItems("22", "art", "22", 0, ValidateItem("22", "art")));
		items.Add (new LockUnlockItems("23", "art", "23", 0, ValidateItem("23", "art")));
		items.Add (new LockUnlockItems("24", "art", "24", 0, ValidateItem("24", "art")));
		items.Add (new LockUnlockItems("25", "art", "25", 0, ValidateItem("25", "art")));
		items.Add (new LockUnlockItems("26", "art", "26", 0, ValidateItem("26", "art")));
		items.Add (new LockUnlockItems("27", "art", "27", 0, ValidateItem("27", "art")));
		items.Add (new LockUnlockItems("28", "art", "28", 0, ValidateItem("28", "art")));
		items.Add (new LockUnlockItems("29", "art", "29", 0, ValidateItem("29", "art")));
		items.Add (new LockUnlockItems("30", "art", "30", 0, ValidateItem("30", "art")));
		items.Add (new LockUnlockItems("31", "art", "31", 0, ValidateItem("31", "art")));
		items.Add (new LockUnlockItems("32", "art", "32", 0, ValidateItem("32", "art")));
		items.Add (new LockUnlockItems("33", "art", "33", 0, ValidateItem("33", "art")));
		items.Add (new LockUnlockItems("34", "art", "34", 0, ValidateItem("34", "art")));
		items.Add (new LockUnlockItems("35", "art", "35", 0, ValidateItem("35", "art")));
		items.Add (new LockUnlockItems("36", "art", "36", 0, ValidateItem("36", "art")));
		items.Add (new LockUnlockItems("37", "art", "37", 0, ValidateItem("37", "art")));
		items.Add (new LockUnlockItems("38", "art", "38", 0, ValidateItem("38", "art")));
		items.Add (new LockUnlockItems("39", "art", "39", 0, ValidateItem("39", "art")));
		items.Add (new LockUnlockItems("40", "art", "40", 0, ValidateItem("40", "art")));
		items.Add (new LockUnlockItems("41", "art", "41", 0, ValidateItem("41", "art")));
		items.Add (new LockUnlockItems("42", "art", "42", 0, ValidateItem("42", "art")));
		items.Add (new LockUnlockItems("43", "art", "43", 0, ValidateItem("43", "art")));
		items.Add (new LockUnlockItems("44", "art", "44", 0, ValidateItem("44", "art")));
		items.Add (new LockUnlockItems("45", "art", "45", 0, ValidateItem("45", "art")));
		items.Add (new LockUnlockItems("46", "art", "46", 0, ValidateItem("46", "art")));
		items.Add (new LockUnlockItems("47", "art", "47", 0, ValidateItem("47", "art")));
		items.Add (new LockUnlockItems("48", "art", "48", 0, ValidateItem("48", "art")));
		items.Add (new LockUnlockItems("49", "art", "49", 0, ValidateItem("49", "art")));
		items.Add (new LockUnlockItems("50", "art", "50", 0, ValidateItem("50", "art")));
		items.Add (new LockUnlockItems("51", "art", "51", 0, ValidateItem("51", "art")));
		items.Add (new LockUnlockItems("52", "art", "52", 0, ValidateItem("52", "art")));
		items.Add (new LockUnlockItems("53", "art", "53", 0, ValidateItem("53", "art")));
		items.Add (new LockUnlockItems("54", "art", "54", 0, ValidateItem("54", "art")));
		items.Add (new LockUnlockItems("55", "art", "55", 0, ValidateItem("55", "art")));
		items.Add (new LockUnlockItems("56", "art", "56", 0, ValidateItem("56", "art")));
		items.Add (new LockUnlockItems("57", "art", "57", 0, ValidateItem("57", "art")));
		items.Add (new LockUnlockItems("58", "art", "58", 0, ValidateItem("58", "art")));
		items.Add (new LockUnlockItems("59", "art", "59", 0, ValidateItem("59", "art")));
		items.Add (new LockUnlockItems("60", "art", "60", 0, ValidateItem("60", "art")));
		items.Add (new LockUnlockItems("61", "art", "61", 0, ValidateItem("61", "art")));
		items.Add (new LockUnlockItems("62", "art", "62", 0, ValidateItem("62", "art")));
		items.Add (new LockUnlockItems("63", "art", "63", 0, ValidateItem("63", "art")));
		items.Add (new LockUnlockItems("64", "art", "64", 0, ValidateItem("64", "art")));
		items.Add (new LockUnlockItems("65", "art", "65", 0, ValidateItem("65", "art")));
		items.Add (new LockUnlockItems("66", "art", "66", 0, ValidateItem("66", "art")));
		// The resulting array has 66 elements, indexed 0 to 65. Element i carries the id formatted
		// from i + 1, so index 65 holds "66".
		return (LockUnlockItems[])items.ToArray (typeof(LockUnlockItems));
	}


	/// <summary>
	/// Returns 60 color entries, "01" through "60", using the same write, save, then build sequence
	/// as the other getters.
	/// </summary>
	public static LockUnlockItems[] GetNailsColorsData() {
		ArrayList items = new ArrayList ();
		
		// The color keys use the suffix "color". Writing "colors" or another spelling here would
		// leave the key that ValidateItem builds from "color" missing, and those items would
		// report true.
		PlayerPrefs.SetString ("01_color", "True");
		PlayerPrefs.SetString ("02_color", "True");
		PlayerPrefs.SetString ("03_color", "True");
		PlayerPrefs.SetString ("04_color", "True");
		PlayerPrefs.SetString ("05_color", "True");
		PlayerPrefs.SetString ("06_color", "True");
		PlayerPrefs.SetString ("07_color", "True");
		PlayerPrefs.SetString ("08_color", "True");
		PlayerPrefs.SetString ("09_color", "True");
		PlayerPrefs.SetString ("10_color", "True");
		PlayerPrefs.SetString ("11_color", "True");
		PlayerPrefs.SetString ("12_color", "True");
		PlayerPrefs.SetString ("13_color", "True");
		PlayerPrefs.SetString ("14_color", "True");
		PlayerPrefs.SetString ("15_color", "True");
		PlayerPrefs.SetString ("16_color", "True");
		PlayerPrefs.SetString ("17_color", "True");
		PlayerPrefs.SetString ("18_color", "True");
		PlayerPrefs.SetString ("19_color", "True");
		PlayerPrefs.SetString ("20_color", "True");
		PlayerPrefs.SetString ("21_color", "True");
		PlayerPrefs.SetString ("22_color", "True");
		PlayerPrefs.SetString ("23_color", "True");
		PlayerPrefs.SetString ("24_color", "True");
		PlayerPrefs.SetString ("25_color", "True");
		PlayerPrefs.SetString ("26_color", "True");
		PlayerPrefs.SetString ("27_color", "True");
		PlayerPrefs.SetString ("28_color", "True");
		PlayerPrefs.SetString ("29_color", "True");
		PlayerPrefs.SetString ("30_color", "True");
		PlayerPrefs.SetString ("31_color", "True");
		PlayerPrefs.SetString ("32_color", "True");
		PlayerPrefs.SetString ("33_color", "True");
		PlayerPrefs.SetString ("34_color", "True");
		PlayerPrefs.SetString ("35_color", "True");
		PlayerPrefs.SetString ("36_color", "True");
		PlayerPrefs.SetString ("37_color", "True");
		PlayerPrefs.SetString ("38_color", "True");
		PlayerPrefs.SetString ("39_color", "True");
		PlayerPrefs.SetString ("40_color", "True");
		PlayerPrefs.SetString ("41_color", "True");
		PlayerPrefs.SetString ("42_color", "True");
		PlayerPrefs.SetString ("43_color", "True");
		PlayerPrefs.SetString ("44_color", "True");
		PlayerPrefs.SetString ("45_color", "True");
		PlayerPrefs.SetString ("46_color", "True");
		PlayerPrefs.SetString ("47_color", "True");
		PlayerPrefs.SetString ("48_color", "True");
		PlayerPrefs.SetString ("49_color", "True");
		PlayerPrefs.SetString ("50_color", "True");
		PlayerPrefs.SetString ("51_color", "True");
		PlayerPrefs.SetString ("52_color", "True");
		PlayerPrefs.SetString ("53_color", "True");
		PlayerPrefs.SetString ("54_color", "True");
		PlayerPrefs.SetString ("55_color", "True");
		PlayerPrefs.SetString ("56_color", "True");
		PlayerPrefs.SetString ("57_color", "True");
		PlayerPrefs.SetString ("58_color", "True");
		PlayerPrefs.SetString ("59_color", "True");
		PlayerPrefs.SetString ("60_color", "True");
		// Saves the 60 color keys. The keys of other categories are left as they were, apart from
		// whatever is still unsaved from earlier writes, which PlayerPrefs.Save flushes together.
		PlayerPrefs.Save ();
		
		// Traced for one entry: ValidateItem("01", "color") builds "01_color", GetString returns
		// the "True" just written, and "True".CompareTo("True") is 0. The != 0 test is therefore
		// false, and the same holds for all 60 colors.
		items.Add (new LockUnlockItems("01", "color", "01", 0, ValidateItem("01", "color")));
		items.Add (new LockUnlockItems("02", "color", "02", 0, ValidateItem("02", "color")));
		items.Add (new LockUnlockItems("03", "color", "03", 0, ValidateItem("03", "color")));
		items.Add (new LockUnlockItems("04", "color", "04", 0, ValidateItem("04", "color")));
		items.Add (new LockUnlockItems("05", "color", "05", 0, ValidateItem("05", "color")));
		items.Add (new LockUnlockItems("06", "color", "06", 0, ValidateItem("06", "color")));
		items.Add (new LockUnlockItems("07", "color", "07", 0, ValidateItem("07", "color")));
		items.Add (new LockUnlockItems("08", "color", "08", 0, ValidateItem("08", "color")));
		items.Add (new LockUnlockItems("09", "color", "09", 0, ValidateItem("09", "color")));
		items.Add (new LockUnlockItems("10", "color", "10", 0, ValidateItem("10", "color")));
		items.Add (new LockUnlockItems("11", "color", "11", 0, ValidateItem("11", "color")));
		items.Add (new LockUnlockItems("12", "color", "12", 0, ValidateItem("12", "color")));
		items.Add (new LockUnlockItems("13", "color", "13", 0, ValidateItem("13", "color")));
		items.Add (new LockUnlockItems("14", "color", "14", 0, ValidateItem("14", "color")));
		items.Add (new LockUnlockItems("15", "color", "15", 0, ValidateItem("15", "color")));
		items.Add (new LockUnlockItems("16", "color", "16", 0, ValidateItem("16", "color")));
		items.Add (new LockUnlockItems("17", "color", "17", 0, ValidateItem("17", "color")));
		items.Add (new LockUnlockItems("18", "color", "18", 0, ValidateItem("18", "color")));
		items.Add (new LockUnlockItems("19", "color", "19", 0, ValidateItem("19", "color")));
		items.Add (new LockUnlockItems("20", "color", "20", 0, ValidateItem("20", "color")));
		items.Add (new LockUnlockItems("21", "color", "21", 0, ValidateItem("21", "color")));
		items.Add (new LockUnlockItems("22", "color", "22", 0, ValidateItem("22", "color")));
		items.Add (new LockUnlockItems("23", "color", "23", 0, ValidateItem("23", "color")));
		items.Add (new LockUnlockItems("24", "color", "24", 0, ValidateItem("24", "color")));
		items.Add (new LockUnlockItems("25", "color", "25", 0, ValidateItem("25", "color")));
		items.Add (new LockUnlockItems("26", "color", "26", 0, ValidateItem("26", "color")));
		items.Add (new LockUnlockItems("27", "color", "27", 0, ValidateItem("27", "color")));
		items.Add (new LockUnlockItems("28", "color", "28", 0, ValidateItem("28", "color")));
		items.Add (new LockUnlockItems("29", "color", "29", 0, ValidateItem("29", "color")));
		items.Add (new LockUnlockItems("30", "color", "30", 0, ValidateItem("30", "color")));
		items.Add (new LockUnlockItems("31", "color", "31", 0, ValidateItem("31", "color")));
		items.Add (new LockUnlockItems("32", "color", "32", 0, ValidateItem("32", "color")));
		items.Add (new LockUnlockItems("33", "color", "33", 0, ValidateItem("33", "color")));
		items.Add (new LockUnlockItems("34", "color", "34", 0, ValidateItem("34", "color")));
		items.Add (new LockUnlockItems("35", "color", "35", 0, ValidateItem("35", "color")));
		items.Add (new LockUnlockItems("36", "color", "36", 0, ValidateItem("36", "color")));
		items.Add (new LockUnlockItems("37", "color", "37", 0, ValidateItem("37", "color")));
		items.Add (new LockUnlockItems("38", "color", "38", 0, ValidateItem("38", "color")));
		items.Add (new LockUnlockItems("39", "color", "39", 0, ValidateItem("39", "color")));
		items.Add (new LockUnlockItems("40", "color", "40", 0, ValidateItem("40", "color")));
		items.Add (new LockUnlockItems("41", "color", "41", 0, ValidateItem("41", "color")));
		items.Add (new LockUnlockItems("42", "color", "42", 0, ValidateItem("42", "color")));
		items.Add (new LockUnlockItems("43", "color", "43", 0, ValidateItem("43", "color")));
		items.Add (new LockUnlockItems("44", "color", "44", 0, ValidateItem("44", "color")));
		items.Add (new LockUnlockItems("45", "color", "45", 0, ValidateItem("45", "color")));
		items.Add (new LockUnlockItems("46", "color", "46", 0, ValidateItem("46", "color")));
		items.Add (new LockUnlockItems("47", "color", "47", 0, ValidateItem("47", "color")));
		items.Add (new LockUnlockItems("48", "color", "48", 0, ValidateItem("48", "color")));
		items.Add (new LockUnlockItems("49", "color", "49", 0, ValidateItem("49", "color")));
		items.Add (new LockUnlockItems("50", "color", "50", 0, ValidateItem("50", "color")));
		items.Add (new LockUnlockItems("51", "color", "51", 0, ValidateItem("51", "color")));
		items.Add (new LockUnlockItems("52", "color", "52", 0, ValidateItem("52", "color")));
		items.Add (new LockUnlockItems("53", "color", "53", 0, ValidateItem("53", "color")));
		items.Add (new LockUnlockItems("54", "color", "54", 0, ValidateItem("54", "color")));
		items.Add (new LockUnlockItems("55", "color", "55", 0, ValidateItem("55", "color")));
		items.Add (new LockUnlockItems("56", "color", "56", 0, ValidateItem("56", "color")));
		items.Add (new LockUnlockItems("57", "color", "57", 0, ValidateItem("57", "color")));
		items.Add (new LockUnlockItems("58", "color", "58", 0, ValidateItem("58", "color")));
		items.Add (new LockUnlockItems("59", "color", "59", 0, ValidateItem("59", "color")));
		items.Add (new LockUnlockItems("60", "color", "60", 0, ValidateItem("60", "color")));
		// Returns 60 elements in id order. An id added to the item list without a matching
		// SetString above would read the default value and get true instead.
		return (LockUnlockItems[])items.ToArray (typeof(LockUnlockItems));
	}

	/// <summary>
	/// Returns 10 cushion entries, "01" through "10". This is the smallest catalogue, and it
	/// follows the same sequence as the others.
	/// </summary>
	public static LockUnlockItems[] GetCushionsData() {
		ArrayList items = new ArrayList ();
		
		// Sets "01_cushion" through "10_cushion" to "True" so that the ValidateItem calls below
		// find a stored value for every cushion.
		PlayerPrefs.SetString ("01_cushion", "True");
		PlayerPrefs.SetString ("02_cushion", "True");
		PlayerPrefs.SetString ("03_cushion", "True");
		PlayerPrefs.SetString ("04_cushion", "True");
		PlayerPrefs.SetString ("05_cushion", "True");
		PlayerPrefs.SetString ("06_cushion", "True");
		PlayerPrefs.SetString ("07_cushion", "True");
		PlayerPrefs.SetString ("08_cushion", "True");
		PlayerPrefs.SetString ("09_cushion", "True");
		PlayerPrefs.SetString ("10_cushion", "True");
		// Flushes the 10 cushion keys to persistent storage before the items are created.
		PlayerPrefs.Save ();
		
		// ValidateItem("01", "cushion") reads "01_cushion", which holds "True", so it returns
		// false. Each of the 10 cushions gets false as its last constructor argument and 0 as its
		// fourth.
		items.Add (new LockUnlockItems("01", "cushion", "01", 0, ValidateItem("01", "cushion")));
		items.Add (new LockUnlockItems("02", "cushion", "02", 0, ValidateItem("02", "cushion")));
		items.Add (new LockUnlockItems("03", "cushion", "03", 0, ValidateItem("03", "cushion")));
		items.Add (new LockUnlockItems("04", "cushion", "04", 0, ValidateItem("04", "cushion")));
		items.Add (new LockUnlockItems("05", "cushion", "05", 0, ValidateItem("05", "cushion")));
		items.Add (new LockUnlockItems("06", "cushion", "06", 0, ValidateItem("06", "cushion")));
		items.Add (new LockUnlockItems("07", "cushion", "07", 0, ValidateItem("07", "cushion")));
		items.Add (new LockUnlockItems("08", "cushion", "08", 0, ValidateItem("08", "cushion")));
		items.Add (new LockUnlockItems("09", "cushion", "09", 0, ValidateItem("09", "cushion")));
		items.Add (new LockUnlockItems("10", "cushion", "10", 0, ValidateItem("10", "cushion")));
		// The result is a typed array of 10 elements, index 0 holding "01" and index 9 holding
		// "10".
		return (LockUnlockItems[])items.ToArray (typeof(LockUnlockItems));
	}

	/// <summary>
	/// Returns true when the value stored under id + "_" + name is anything other than the exact
	/// string "True", and false when it matches. Given ("05", "ring"), it reads key "05_ring".
	/// Because the comparison is case-sensitive, a stored "true" or "TRUE" also returns true. Null
	/// arguments concatenate as empty strings, so ValidateItem(null, "ring") reads key "_ring".
	/// </summary>
	public static bool ValidateItem(string id, string name) {
		// When the key is missing, GetString returns the supplied default "false". That default
		// differs from "True", so an unknown id or category makes the method return true rather
		// than throw.
		string item_state = PlayerPrefs.GetString (id + "_" + name, "false");
		// CompareTo returns 0 only on a match, so the != 0 test turns the match into false and
		// every other stored value into true. Any caller reading this result must keep that
		// inversion in mind: a stored "True" yields false.
		return item_state.CompareTo ("True") != 0;
	}
}
