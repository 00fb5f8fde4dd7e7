/*
 * Two shared static floats, both at -1 until some script assigns them.
 */
using UnityEngine;

public class Ice_count{
	//ice冰块的初始位置
	public static float m_f_Ice_count = -1;
	//ice当前的的位置
	public static float m_f_Ice_hit_count = -1;
}
