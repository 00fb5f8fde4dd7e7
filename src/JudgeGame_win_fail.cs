/*
 * Each frame it copies SaveExcelData's pin count into a static, then declares a win once
 * Gameland's block reaches z 26 or beyond. Start clears two shared flags.
 */
using UnityEngine;

public class JudgeGame_win_fail : MonoBehaviour {
	//判断游戏时间的方法
	private float m_f_Set_Game_Time;
	//记录记录的保龄球个数
	public static int m_i_judge_record_Exce_ball_count;
	private int m_collder_bowling;
	//停止死循环，保证游戏输赢只循环一次
	public static bool m_b_judge_win_fail_no_add;
	//是否处于一关的成功设置
	public static bool m_b_judge_ball_scroll_space;
	//获取土对象的z轴世界坐标
	private GameObject m_g_land_object;
	//是否成功去掉了土板子
	public static bool m_b_Win_fail_land_ball;
	// Use this for initialization
	void Start () {
		m_b_Win_fail_land_ball = false;
		m_b_judge_ball_scroll_space = false;
	}
	
	// Update is called once per frame
	void Update () {
		//获取土对象
		m_g_land_object = Gameland.m_g_land_object;
		//土板子关卡的得分
		m_i_judge_record_Exce_ball_count = SaveExcelData.m_i_Ball_Count;
			// A block at z 25.9 changes nothing, while 26 sets Game_win; this script never sets
			// Game_fail.
			if (m_g_land_object.transform.position.z >= 26){
				GameResource.m_E_menu_win_fail = GameResource.m_E_win_fail.Game_win;
			}

	}



	private int System_Time(){
		m_f_Set_Game_Time += Time.deltaTime;
		return (int)m_f_Set_Game_Time;
	}


}
