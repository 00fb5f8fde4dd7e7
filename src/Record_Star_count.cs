/*
 * Shared static star totals; all start at zero, the first explicitly.
 */
using UnityEngine;

public class Record_Star_count {
	//记录所有星星的总得分
	public static int m_i_Record_all_Level_Star_Score = 0;
	//记录临时任务五颗星星得分
	public static int m_i_Temp_add_Star;
	//记录通往下一关卡的关卡
	public static int m_i_next_level_add_Star;
	//用于保存所有关卡的当前分数
	public static int m_i_Save_all_Level_Star_Score;
}
