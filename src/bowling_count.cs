using UnityEngine;

public class bowling_count {

	// screec land bowling count when the win or fail is use
	public static int m_i_Screec_land_bowling_count_win_or_fail=-1;
}
