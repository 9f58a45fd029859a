/*
 * Stationary sub-bullet left by bullet_b5_5: Update never moves it, returns it to its creator's
 * pool once cnt reaches 61 or a global clear condition holds, and counts at most one graze while
 * active.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_b5_5_1 : MonoBehaviour
{
	public ObjectPool<GameObject> e12_1_sub_bl_pool;
    private float speed;
	private int graze_flag;//1
	private int cnt;

    void Start()//--はじめに
    {
        graze_flag = 1;
        speed = GM.instance.e_bl_base_spd * 0.0f;
    }
    
    void Update()//--毎フレーム実行
    {
    	//弾が画面外に出たら消す--
        if(transform.position.x > 900 ||transform.position.x < -100||transform.position.y > 900||transform.position.y < -100 || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0  || GM.instance.result_flag != 0 || cnt > 60){

			// Start does not run again on reuse, so these resets prepare the next life.
			graze_flag = 1;
			cnt = 0;
        	e12_1_sub_bl_pool.Release (gameObject);
        	return;
         }
         cnt ++;

    	graze_add();
    }

    void graze_add(){
	   	if(((transform.position.x - GM.instance.char_position.x)*(transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y)*(transform.position.y - GM.instance.char_position.y))<=900f && graze_flag == 1){
	    	GM.instance.graze ++;
	    	graze_flag = 0;
	    }
    }

    
}
