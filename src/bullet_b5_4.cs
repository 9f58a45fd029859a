/*
 * Enemy bullet moving at 1.8 times base speed that curls slowly for 240 frames, then turns in
 * bursts, leaving a stationary sub-bullet from its own pool every frame. The turn direction comes
 * from ptn, latched from GM.instance.ptn_flag on the second frame. There is no frame limit;
 * release comes from leaving the area or a global clear condition, and resets ptn, cnt and
 * graze_flag because Start is not rerun.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_b5_4 : MonoBehaviour
{
	public GameObject b12_sub = null;
	public ObjectPool<GameObject> e12_bl_pool;

	private ObjectPool<GameObject> e12_sub_bl_pool;

	private float speed;
	private Vector2 move_delta;
	private int graze_flag;//1
	   
	int cnt;
	int ptn;

    void Start()//--はじめに
    {
    	b12_sub = GameObject.Find("b5_4_1");

    	// The lambda reads the field only when the pool grows, after this assignment, so each
    	// sub-bullet gets the finished pool.
    	e12_sub_bl_pool = new ObjectPool<GameObject>(			
										createFunc: () => {
											GameObject newObj = Instantiate(b12_sub, GM.instance.char_position, GM.instance.e_bl_angle);
	        								bullet_b5_4_1 bl = newObj.AddComponent<bullet_b5_4_1>();
											bl.e12_sub_bl_pool = e12_sub_bl_pool;
											return newObj;
										},
										actionOnGet: (target) => target.SetActive(true),
										actionOnRelease: (target) => target.SetActive(false),
										actionOnDestroy: (target) => Destroy(target),
										collectionCheck: true,
										defaultCapacity: 2000,
										maxSize: 2000);


        graze_flag = 1;
        speed = GM.instance.e_bl_base_spd * 1.8f;
    }
    
    void Update()//--毎フレーム実行
    {
    	//--軌跡--
    	if(cnt == 1){
    		if(GM.instance.ptn_flag == 0){
    			ptn = 0;
	    	}else{
	    		ptn = 1;
	    	}
	    }
	    if(ptn == 0){
		    // 240 frames of 0.6 degrees turn the heading 144 degrees in all.
		    if(cnt < 240){
		    	gameObject.transform.Rotate(new Vector3(0, 0, -0.6f));
		    }else{
		    	// In each 60-frame cycle the first 40 frames turn 4.5 degrees each, 180 degrees
		    	// per cycle, and the last 20 fly straight.
		    	if(cnt % 60 >= 0 && cnt % 60 < 40){
		    		gameObject.transform.Rotate(new Vector3(0, 0, -4.5f));
		    	}
		    }
	    }else{
		    if(cnt < 240){
		    	gameObject.transform.Rotate(new Vector3(0, 0, 0.6f));
		    }else{
		    	if(cnt % 60 >= 0 && cnt % 60 < 40){
		    		gameObject.transform.Rotate(new Vector3(0, 0, 4.5f));
		    	}
		    }
		}
	    
	    move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI/180), speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI/180));
	    transform.Translate(move_delta);
	    
	    // Taken before the release check, so a sub-bullet is still dropped on the frame this
	    // bullet leaves.
	    GameObject sub_bl = e12_sub_bl_pool.Get();
	    sub_bl.transform.position = gameObject.transform.position;
		sub_bl.transform.eulerAngles = new Vector3(0, 0, 0);

        //弾が画面外に出たら消す--
        if(transform.position.x > 1200 ||transform.position.x < -400||transform.position.y > 1200||transform.position.y < 0 || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0){

			ptn = 0;
			cnt = 0;
			graze_flag = 1;

        	e12_bl_pool.Release (gameObject);
        	return;
         }
		   
		cnt ++;
		graze_add();
    }

    void graze_add(){
	   	// Within 30 units of the player (squared distance 900) adds one graze per life.
	   	if(((transform.position.x - GM.instance.char_position.x)*(transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y)*(transform.position.y - GM.instance.char_position.y))<=900f && graze_flag == 1){
	    	GM.instance.graze ++;
	    	graze_flag = 0;
	    }
    }
}
