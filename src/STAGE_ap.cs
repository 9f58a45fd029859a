/*
 * Each frame writes GM.instance.bl_pattern as level-stage in groups of six: 1 gives 1-1, 6 gives
 * 1-6, 7 gives 2-1 and 8 gives 2-2.
 */
using UnityEngine;
using UnityEngine.UI;

public class STAGE_ap : MonoBehaviour {

	
	//表示するTextオブジェクトの指定
	public Text stage_tex;
		
	
	void Start () {
		
		//STAGE表示
		stage_tex.text = ((GM.instance.bl_pattern - (GM.instance.bl_pattern-1)%6)/6+1) + "-" + ((GM.instance.bl_pattern-1)%6+1);
	

	}
	void Update () {
		
		//STAGE表示
		stage_tex.text = ((GM.instance.bl_pattern - (GM.instance.bl_pattern-1)%6)/6+1) + "-" + ((GM.instance.bl_pattern-1)%6+1);
	
	}
}
