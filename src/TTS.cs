/*
 * Serializable record of one grid entry: its answer, clue, start and end cells and mendatar flag.
 */
using UnityEngine;

[System.Serializable]
public class TTS
{
	public string jawaban;
	public string klue;
	public int x_awal;
	public int y_awal;
	public int x_akhir;
	public int y_akhir;
	public bool mendatar;

	public TTS()
	{

	}
}
