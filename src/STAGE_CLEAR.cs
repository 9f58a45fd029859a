/*
 * While GM.instance.count is 1 to 180 and stage is 11, 21 and so on up to 91, it shows stage minus
 * one as cleared; otherwise it empties the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class STAGE_CLEAR : MonoBehaviour {

	Text text_stageCL;
	
	void Start() {
		text_stageCL = GetComponent<Text>();
	    text_stageCL.text = null;
	}
	
	void Update() {
		if(GM.instance.count >= 1 && GM.instance.count <= 180 && GM.instance.stage%10 == 1 && GM.instance.stage!= 1 && GM.instance.stage < 99){
			
			text_stageCL.text = ((GM.instance.stage) - 1) + "ステージ突破!!";
	            
	    }else{
			text_stageCL.text = null;
		}
	}
}
