using UnityEngine;

public class bowling_count {

	// screen land bowling count when the win or fail is use
	public static int m_i_Screen_land_bowling_count_win_or_fail=-1;
}
