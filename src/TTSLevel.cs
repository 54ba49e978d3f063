/*
 * Serializable level record holding its TTS entries with level and unlocked_level numbers.
 */
using UnityEngine;


[System.Serializable]
public class TTSLevel
{
	public TTS[] data;
	public int level ;
	public int unlocked_level;
}
