/*
 * Start reads 16 ranking slots from PlayerPrefs into arrays. It then writes the scores of slots 0
 * through 14 into the attached Text, one per line. Update is empty, so the display is built once
 * and not refreshed afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
// ****
//TOPのrankingで使用
// ****
public class STAGE_rank : MonoBehaviour {

    Text TEXT;

    // ハイスコアのランキング最大数
    int maxrank = 16;

    // ランキング格納用配列

    int[] rank_score;
	int[] rank_exscore;
	string[]  rank_name;

	// Use this for initialization
	
	void Start () {

		// 配列のメモリ確保
        rank_score = new int[maxrank];
		rank_exscore = new int[maxrank];
		rank_name = new string[maxrank];
		
		// データをコピー
		for(int i=0;i<maxrank;++i){
			// Keys end in the slot index, so slot 3 reads SCORE3, EX_SCORE3 and NAME3. Absent keys
			// yield 0 or the given default name.
			rank_score[i] = PlayerPrefs.GetInt("SCORE" + i.ToString(), 0);
			rank_exscore[i] = PlayerPrefs.GetInt("EX_SCORE" + i.ToString(), 0);
			rank_name[i] = PlayerPrefs.GetString("NAME" + i.ToString(), "RANDOMER");
		}
        //Text型を取得する
        TEXT = GetComponent<Text>();
		
		//得点を表示する。
		TEXT.text = 
		rank_score[0] + "\n" + rank_score[1] + "\n" + rank_score[2] + "\n" + rank_score[3] + "\n" +
		rank_score[4] + "\n" + rank_score[5] + "\n" + rank_score[6] + "\n" + rank_score[7] + "\n" +
		rank_score[8] + "\n" + rank_score[9] + "\n" + rank_score[10] + "\n" + rank_score[11] + "\n" +
		rank_score[12] + "\n" + rank_score[13] + "\n" + rank_score[14];
		

		
	}
	
	// Update is called once per frame
	
	void Update () {
	
	}
}
