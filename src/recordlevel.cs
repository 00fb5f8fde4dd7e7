using UnityEngine;

public class recordlevel {
	// the current select level
	public static int m_i_record_Select_level;
	// the current select level next to level
	public static int m_i_record_next_to_level;
	// clear lock current select level next to lock and level
	public static int m_i_clear_lock_next_to_level;
	// win drawstar count 
	public static int m_i_Record_level_Draw_star_count;
	// current mouse next button count
	public static int m_i_Current_mouse_next;
	// current select level and clear lock level
	public static int m_i_record_Current_Select_level_and_clear_lock_level;
	// the records array level star
	public static int[] m_i_Array_level_star = null;
}
