/*
 * One shared static integer holding the current score, zero until set.
 */
using UnityEngine;

public class RecordScore {
	
	//记录当前的分数
	public static int m_i_record_current_score;
}
