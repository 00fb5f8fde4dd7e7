/*
 * Static state that Gameland sets each frame: block at start, or moved on.
 */
using UnityEngine;

public class Game_enum_judge {
	//土板子是否处理初始位置
	public static m_E_ball_v3_begin m_e_ball_land_v3_begin;
	public enum m_E_ball_v3_begin{
		enum_null = 0,
		enum_origin = 1,
		enum_going  = 2,
	}

}
