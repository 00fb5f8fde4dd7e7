/*
 * Holds an instance list of integers for drawing stars, empty when created.
 */
using UnityEngine;
using System.Collections.Generic;

public class Get_level_list{
	//绘画星星用到的List集合
	public List<int> m_level_star_draw_list = new List<int>();
}
