/*
 * Static score bookkeeping across stages. Get_all_score totals the saved per-stage scores.
 * Get_current_score works out the current stage's score once while m_b_break is true: it adds pins
 * from bolletcollider and a ball bonus, multiplies by 100, and keeps the result as the stage best
 * if it is higher. Get_All_Star_Score copies the star total.
 */
using UnityEngine;

public class Addscore {

	public static int m_i_current_score;

	public static int m_i_all_score;
	public static int m_i_Get_all_Star_score;

	static int m_i_star_score;

	public static bool m_b_add_star_score = true;
	public static bool m_b_break = true;

	static public int Get_all_score(){
		int m_i_current_all_score = 0;
		for (int i = 0;i < GameMenu.scorePerStage.Length;i++) {
			// A -1 entry is skipped, so the stages {500, -1, 200} sum to 700.
			if(GameMenu.scorePerStage[i] != -1){
				m_i_current_all_score += GameMenu.scorePerStage[i];
			}
		}
		return m_i_current_all_score;
	}

	static public int Get_current_score(){
		if(m_b_break){
			m_i_all_score += bolletcollider.Get_bowling_collider_count();
			// One ball left earns a 10-point bonus and two balls left earn 30. For example, 10
			// pins with one ball left and a starting total of 0 gives (10+10)*100 = 2000.
			if (UseBallCount.m_i_ball_left_count == 1) {
				m_i_all_score += 10;
			}
			
			if (UseBallCount.m_i_ball_left_count == 2) {
				m_i_all_score += 30;
			}
			m_i_all_score *= 100;

			if(m_i_all_score > GameMenu.scorePerStage[recordlevel.m_i_record_Select_level])
			{
				GameMenu.scorePerStage[recordlevel.m_i_record_Select_level] = m_i_all_score;
			}

			// Clearing the flag makes later calls return the stored total without adding or
			// multiplying again.
			m_b_break = false;

		}

		return m_i_all_score;
	}

	static public int Get_All_Star_Score(){
		m_i_Get_all_Star_score = Record_Star_count.m_i_Save_all_Level_Star_Score ;
		return m_i_Get_all_Star_score;
		
	}
}
