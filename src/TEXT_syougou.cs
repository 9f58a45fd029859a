/*
 * Shows a title chosen from GM.instance.stage every frame, in bands of ten stages (up to 11, 12 to
 * 21, and so on up to 92 to 99). Stage 100 has its own title, and stages from 101 up have titles
 * chosen by exscore.
 */
using UnityEngine;
using UnityEngine.UI;

public class TEXT_syougou : MonoBehaviour {

	Text syougou;
	int exscore;

	
	/// <summary>
	/// Start caches exscore as char_num * 4 + char_bomb, so char_num 1 and char_bomb 3 give 7. It
	/// is never recomputed, so later changes to those counts do not affect the title.
	/// </summary>
	void Start () {
		syougou = GetComponent<Text>();
        
        //取り置きEX取得
		exscore = GM.instance.char_num * 4 + GM.instance.char_bomb;
		
  
     

	}
	void Update () {
		if(GM.instance.stage <= 11){
			syougou.text = "千里の道も一歩より...頑張れ!";
		}
		
		if(GM.instance.stage > 11 && GM.instance.stage <= 21){
			syougou.text = "駆け出しシューター";
		}
		if(GM.instance.stage > 21 && GM.instance.stage <= 31){
			syougou.text = "伸びしろの塊";
		}
		
		if(GM.instance.stage > 31 && GM.instance.stage <= 41){
			syougou.text = "まずまずの腕前";
		}
		
		if(GM.instance.stage > 41 && GM.instance.stage <= 51){
			syougou.text = "中級シューター";
		}
		
		if(GM.instance.stage > 51 && GM.instance.stage <= 61){
			syougou.text = "なかなかの腕前";
		}
		
		if(GM.instance.stage > 61 && GM.instance.stage <= 71){
			syougou.text = "上級シューター";
		}
		
		if(GM.instance.stage > 71 && GM.instance.stage <= 81){
			syougou.text = "弾幕STGうま";
		}
		
		if(GM.instance.stage > 81 && GM.instance.stage <= 91){
			syougou.text = "君弾幕STG上手いねぇ!";
		}
		
		if(GM.instance.stage > 91 && GM.instance.stage <= 99){
			syougou.text = "限界への挑戦";
		}
		
		if(GM.instance.stage == 100){
			syougou.text = "実質完全制覇でしょ(笑)";
		}
		// Past stage 100, an exscore of 6 or less and one of exactly 7 each pick a text. Above 7
		// no branch matches, so the text from an earlier frame stays.
		if(GM.instance.stage >= 101 && exscore <= 6){
			syougou.text = "祝完全制覇、祝人間卒業";
		}
		if(GM.instance.stage >= 101 && exscore == 7){
			syougou.text = "神の領域";
		}

	
	}
}
