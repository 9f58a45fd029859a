/*
 * Drives an enemy bullet whose behaviour is set by GM.instance.bl_pattern: under 21 it flies at
 * 1.4 times base speed, swings its heading after frame 120 and drops a stationary sub-bullet every
 * frame, and under 30 it accelerates from rest. Each frame it moves along its z heading, checks
 * the release conditions, then advances cnt and tests for a graze.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_b5_1 : MonoBehaviour
{
	public GameObject b12_2_sub = null;
	public ObjectPool<GameObject> e12_2_bl_pool;

	private ObjectPool<GameObject> e12_2_sub_bl_pool;

	private float speed;
	private Vector2 move_delta;
	private int graze_flag;//1
	   
	int cnt;
	int ptn;

    void Start()//--はじめに
    {
    	b12_2_sub = GameObject.Find("b5_1_1");

    	// The creation lambda reads this field only when the pool grows, after the assignment, so
    	// each sub-bullet receives the finished pool; collectionCheck makes a second release of
    	// the same object throw.
    	e12_2_sub_bl_pool = new ObjectPool<GameObject>(			
										createFunc: () => {
											GameObject newObj = Instantiate(b12_2_sub, GM.instance.char_position, GM.instance.e_bl_angle);
	        								bullet_b5_1_1 bl = newObj.AddComponent<bullet_b5_1_1>();
											bl.e12_2_sub_bl_pool = e12_2_sub_bl_pool;
											return newObj;
										},
										actionOnGet: (target) => target.SetActive(true),
										actionOnRelease: (target) => target.SetActive(false),
										actionOnDestroy: (target) => Destroy(target),
										collectionCheck: true,
										defaultCapacity: 2000,
										maxSize: 2000);


        graze_flag = 1;

        if(GM.instance.bl_pattern == 21){
        	speed = GM.instance.e_bl_base_spd * 1.4f;
        }else{
        	speed = GM.instance.e_bl_base_spd * 0.0f;
        }
        
    }
    
    void Update()//--毎フレーム実行
    {
    	//--弾速--
    	if(GM.instance.bl_pattern == 21){
    		
    		// ptn is latched from ptn_flag once, on the second frame, and held until release.
    		if(cnt == 1){
    			if(GM.instance.ptn_flag == 0){
    				ptn = 0;
	    		}else{
	    			ptn = 1;
	    		}
	    		
	    	}
    
    		if(ptn == 0){
    			if(cnt == 120){//方向調整
		    		gameObject.transform.eulerAngles = new Vector3(0, 0, -40.0f);
		    	}
		    	// Frames 121 to 359 give 239 turns of 0.2 degrees, taking the heading from -40 to
		    	// about 7.8 degrees; the other pattern runs from -50 to about -97.8.
		    	if(cnt > 120 && cnt < 360){//角度変える
		    		gameObject.transform.Rotate(new Vector3(0, 0, 0.2f));
		    	}
    		}else{
    			if(cnt == 120){
		    		gameObject.transform.eulerAngles = new Vector3(0, 0, -50.0f);
		    	}
		    	if(cnt > 120 && cnt < 360){
		    		gameObject.transform.Rotate(new Vector3(0, 0, -0.2f));
		    	}
    		}
    		

    		// A sub-bullet is dropped at this bullet's position every frame under pattern 21, with
    		// its rotation zeroed.
    		GameObject sub_bl = e12_2_sub_bl_pool.Get();
			sub_bl.transform.position = gameObject.transform.position;
			sub_bl.transform.eulerAngles = new Vector3(0, 0, 0);
    	}else if(GM.instance.bl_pattern == 30){
    		// From zero, adding 0.02 of base speed per frame reaches 1.5 times base after about 75
    		// frames, then growth stops.
    		if(speed < GM.instance.e_bl_base_spd * 1.5f){
    			speed += GM.instance.e_bl_base_spd * 0.02f;
    		}
    	}

	    move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI/180), speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI/180));
	    transform.Translate(move_delta);
	    

        //弾が画面外に出たら消す--
        if(transform.position.x > 1200 ||transform.position.x < -400||transform.position.y > 1200||transform.position.y < -100 || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0 || cnt > 360){

        	// Start is not rerun when the pool hands this object out again, so speed, ptn, cnt and
        	// graze_flag go back to their spawn values here.
        	if(GM.instance.bl_pattern == 21){
        		speed = GM.instance.e_bl_base_spd * 1.4f;
        	}else{
        		speed = GM.instance.e_bl_base_spd * 0.0f;
        	}
        	
        	ptn = 0;
        	cnt = 0;
			graze_flag = 1;

        	e12_2_bl_pool.Release (gameObject);
        	return;
         }
		   
		cnt ++;
		graze_add();
    }

    void graze_add(){
	   	// A squared distance of at most 900 means within 30 units of the player; graze_flag allows
	   	// one graze per life.
	   	if(((transform.position.x - GM.instance.char_position.x)*(transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y)*(transform.position.y - GM.instance.char_position.y))<=900f && graze_flag == 1){
	    	GM.instance.graze ++;
	    	graze_flag = 0;
	    }
    }
}
