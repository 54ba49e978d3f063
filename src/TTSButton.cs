/*
 * A grid cell button that, when clicked, shows its clue text, highlights its entry's cells and
 * hands the entry's bounds and answer to TextToAdd and GeneratePapanTombol.
 */
using UnityEngine;
using UnityEngine.UI;

public class TTSButton : MonoBehaviour {
	public string answer_char;
	public string menurun;
	public string mendatar;
	public int x_awal;
	public int y_awal;
	public int x_akhir;
	public int y_akhir;
	public int x_color;
	public int y_color;

	GameObject keterangan;
	public string text_keterangan;

	public void ClickAction() {
		keterangan = GameObject.Find("Keterangan");
		keterangan.GetComponentInChildren<Text>().text = text_keterangan;
		PrepareBoard.ResetBoardColor();
		int i = this.x_color;
		int j = this.y_color;
		// Cells are named i.j; a mendatar entry steps j, any other entry steps i, from the color
		// start to the end cell.
		while(i <= this.x_akhir && j <= this.y_akhir) {
			GameObject g = GameObject.Find(i+"."+j);
			g.GetComponent<Button>().image.color = Color.yellow;
			if(this.mendatar.Length > 1) j++;
			else i++;
		}

		TextToAdd.x_awal = this.x_awal;
		TextToAdd.y_awal = this.y_awal;
		TextToAdd.x_akhir = this.x_akhir;
		TextToAdd.y_akhir = this.y_akhir;

		if(menurun.Length > 1) {
			GeneratePapanTombol.jawaban = this.menurun;
			TextToAdd.horizontal = false;
		}
		// Checked last, so when both strings are longer than one character mendatar wins.
		if(this.mendatar.Length > 1) {
			GeneratePapanTombol.jawaban = this.mendatar;
			TextToAdd.horizontal = true;
		}
	}
}
