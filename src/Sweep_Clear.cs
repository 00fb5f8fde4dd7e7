/*
 * One shared static integer, starting at 8, that any script can change.
 */
using UnityEngine;

public class Sweep_Clear {
	//用于扫雷清除所有动画
	public static int m_Sweep_Clear = 8;
}
