/*
 * Shared static timer: each System_Time call adds the frame time and returns whole seconds,
 * truncated.
 */
using UnityEngine;

public class Game_win_fail {
	public static bool m_b_Time_play_ball_win_fail;
	//系统计时的方法
	private static float m_f_Bowling_Set_Time;
	
	// 系统计时
	public static int System_Time(){
		m_f_Bowling_Set_Time += Time.deltaTime;
		return (int)m_f_Bowling_Set_Time;
	}
}
