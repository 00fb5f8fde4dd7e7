using UnityEngine;

/// <summary>
/// Static flags shared between scripts; this class itself never resets them.
/// </summary>
public class JudgeGame {
	//相机状态
	public enum m_E_Game_Camera_follow_State
	{
		//空 
		game_Camera_follow_state_null = 0,
		//相机跟踪土
		game_Camera_follow_land_state = 1,
		//相机跟踪球
		game_Camera_follow_ball_state = 2,
		
	};
	
	//判断是否已经触碰到板子
	public static bool m_b_Judge_hit_ball;
	//第二关判断是否已经加了五颗星星
	public static bool m_b_Judge_hit_ball_add_star;
	//记录是否已经添加了五颗星星
	public static int m_i_Record_ball_change_star_count;
	//记录第二关失败之后是否已经添加过五颗星星
	public static int m_i_Record_fail_ball_change_star_count;
	//通关保龄球
	public static bool m_b_Clear_bowling;
	//打中冰块
	public static bool m_b_Ice_change_bowling;
	//游戏跟踪状态枚举
	public static m_E_Game_Camera_follow_State  m_game_follow_state;
	
}
