/*
 * Holds one shared static win or lose state that other scripts read and set.
 */
using UnityEngine;

public class GameResource {

	public static m_E_win_fail m_E_menu_win_fail;
	//游戏输赢的状态
	public enum m_E_win_fail{
		//嬴了
		Game_win = 1,
		//输了
		Game_fail = 2,
	
	}

}
