/*
 * Holds a layout string for each level, plus static pin and ice counts that are shared by every
 * instance. The constructor fills the level array, and Clear_list empties the character list.
 * JudgeGame_win_fail copies m_i_Ball_Count every frame, so a change made here is seen there on the
 * next Update.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This is a plain class, not a component, so it is created with new, and each instance builds its
/// own copy of the layout array.
/// </summary>
public class SaveExcelData {
	/// <summary>
	/// Clear_list removes the characters but keeps this list object, so any reference to it stays
	/// valid.
	/// </summary>
	public List<char> m_list_Game_Excel_data = new List<char>();
	//保龄球本关共有圆瓶的个数
	public static int m_i_Ball_Count;
	//冰的个数
	public static int m_i_Ice_Count;
	//定义的记录为空的局部变量
	public int into1=1;
	/// <summary>
	/// into2 through into9 follow into1, each set to the digit in its name; as public instance
	/// fields, each object can change its own copies.
	/// </summary>
	public int into2=2;
	public int into3=3;
	public int into4=4;
	public int into5=5;
	public int into6=6;
	public int into7=7;
	public int into8=8;
	public int into9=9;
	/// <summary>
	/// Holds 65 entries. The trailing tags restart at 1 for each group, so the groups map to
	/// indices 0–19, 20–43 and 44–64. For example, the entry tagged 1 in the second group is
	/// level[20], and the one tagged 21 in the last group is level[64].
	/// </summary>
	public string[] level;
	/// <summary>
	/// Each entry is a chain of items joined by "/", and each item is a letter followed by a
	/// bracketed Y and X pair. The Y and X numbers in these strings stay between 1 and 7. Building
	/// the array leaves the static counts untouched, so they keep whatever another script last set.
	/// </summary>
	public SaveExcelData(){
		//初始化圆瓶的排列方式
		
		level = new string[]
		{
			
			"B(Y5,X2)@",//1
			"B(Y3,X4)/B(Y6,X3)/B(Y6,X5)@",//2
			"B(Y4,X4)/B(Y6,X6)@",//3
			"B(Y2,X4)/B(Y3,X3)/B(Y3,X4)B（Y3，X5）/B(Y4,X2)/B(Y4,X4)/B(Y4,X6)/B(Y5,X1)/B(Y5,X3)/B(Y5,X5)/B(Y5,X7)@",//4
			"B(Y3，X4)/B(Y4,X3)/B(Y4,X4)/B(Y5，X2)/B(Y5，X3)/B(Y5,X4)@",//5
			"B(Y2，X5)/B(Y3，X5)/B(Y5，X5)/B(Y6，X5)@",//6
			"B(Y4，X4)/B(Y5，X4)/B(Y6，X2)/B(Y6，X3)/B(Y6，X4)/B(Y6，X5)/B(Y6，X6)@",//7
			"B(Y5，X3)/B(Y5，X4)/B(Y5,X5)/B(Y5,X6)@",//8
			"B(Y1,X2)/B(Y2，X3)/B(Y3，X4)/B(Y4，X2)/B(Y4，X3)/B(Y4，X4)/B(Y4，X5)/B(Y5，X4)/B(Y5，X5)/B(Y5，X6)/B(Y6，X5)@",//9
			"B(Y4，X2)/B(Y4，X3)/B(Y4，X4)/B(Y4，X5)/B(Y4，X6)/B(Y5，X2)/B(Y5，X3)/B(Y5，X5)/B(Y5，X6)@",//10
			"B(Y3，X2)/B(Y3，X3)/B(Y3，X4)/B(Y3，X5)/B(Y3，X6)/B(Y4，X1)/B(Y4,X7)/B(Y5,X2)/B(Y5,X3)/B(Y5,X4)/B(Y5,X5)/B(Y5,X6)@",//11
			"B(Y3,X3)/B(Y3,X4)/B(Y3,X5)/B(Y4,X2)/B(Y4,X3)/B(Y4,X4)/B(Y4,X5)/B(Y4,X6)/B(Y5,X3)/B(Y5,X4)/B(Y5,X5)/B(Y6,X4)@",//12
			"B(Y4，X3)/B(Y6，X2)/B(Y6，X6)@",//13
			"B(Y2,X4)/B(Y3,X3)/B(Y3,X5)/B(Y4,X3)/B(Y4,X5)/B(Y5,X3)/B(Y5,X5)/B(Y6,X3)/B(Y6,X5)@",//14
			"B(Y2,X4)/B(Y3,X3)/B(Y3,X4)/B(Y3,X5)/B(Y4,X2)/B(Y4,X4)/B(Y4,X6)/B(Y5,X1)/B(Y5,X4)/B(Y5,X7)@",//15
			"B(Y1,X4)/B(Y2,X4)/B(Y3,X3)/B(Y3,X4)/B(Y3,X5)/B(Y4,X2)/B(Y4,X6)/B(Y5,X2)/B(Y5,X6)/B(Y6,X3)/B(Y6,X4)/B(Y6,X5)@",//16
			"B(Y5,X3)/B(Y5,X4)/B(Y5,X5)/B(Y5,X6)/B(Y6,X1)/B(Y6,X2)/B(Y6,X6)/B(Y6,X7)@",//17
			"B(Y1,X3)/B(Y1,X4)/B(Y2,X3)/B(Y2,X4)/B(Y3,X3)/B(Y3,X4)/B(Y4,X3)/B(Y4,X4)/B(Y5,X3)/B(Y5,X4)/B(Y6,X3)/B(Y6,X4)/B(Y7,X3)/B(Y7,X4)@",//18
			"B(Y2，X4)/B(Y3，X3)/B(Y3，X4)/B(Y3，X5)/B(Y4，X2)/B(Y4，X3)/B(Y4，X4)/B(Y4，X5)/B(Y4，X6)/B(Y5，X2)/B(Y5，X3)/B(Y5，X5)/B(Y5,X6)/B(Y6,X2)/B(Y6,X6)@",//19
			"B(Y1，X2)/B(Y2，X2)/B(Y2，X3)/B(Y2，X5)/B(Y3，X2)/B(Y3，X3)/B(Y3，X4)/B(Y3，X5)/B(Y3，X6)/B(Y4，X1)/B(Y4，X2)/B(Y4，X3)/B(Y4，X4)/B(Y4，X5)/B(Y4，X7)/B(Y5，X2)/B(Y5，X3)/B(Y5，X4)/B(Y5，X5)/B(Y5,X6)/B(Y6，X2)/B(Y6，X3)/B(Y6，X5)/B(Y7，X2)@",//20




			"B(Y3,X3)/B(Y3,X5)/I(Y4,X4)/B(Y5,X3)/B(Y5,X5)@",//1
			"B(Y3,X3)/B(Y3,X5)/I(Y6,X4)",//2
			"B(Y2,X4)/B(Y3,X3)/B(Y3,X4)/B(Y3,X5)/I(Y4,X2)/B(Y4,X4)/I(Y4,X6)/B(Y5,X1)/B(Y5,X3)/B(Y5,X5)/B(Y5,X7)@",//3
			"I(Y3,X4)/B(Y4,X3)/B(Y4,X4)/B(Y5,X2)/B(Y5,X3)/B(Y5,X4)@",//4
			"B(Y4,X2)/B(Y4,X3)/I(Y4,X4)/B(Y4,X5)/B(Y4,X6)/B(Y5,X2)/B(Y5,X3)/B(Y5,X5)/B(Y5,X6)@",//5
			"I(Y4，X4)/I(Y6，X6)@",//6
			"B(Y3,X4)/B(Y4,X4)/B(Y4,X5)/B(Y5,X4)//B(Y5,X5)/I(Y5,X6)@",//7
			"B(Y1,X6)/B(Y2,X5)/B(Y3,X4)/I(Y4,X3)/B(Y4,X4)/B(Y4,X5)/B(Y4,X6)/B(Y5,X2)/B(Y5,X3)/B(Y5,X4)/B(Y6,X3)@",//8
			"I(Y4,X2)/I(Y4,X3)/I(Y4,X4)/I(Y4,X5)/I(Y4,X6)@",//9
			"I(Y5,X5)/B(Y7,X2)/I(Y7,X6)@",//10
			"I(Y4,X4)/I(Y6,X3)/I(Y6,X4)/I(Y6,X5)@",//11
			"B(Y3,X4)/B(Y4,X4)/I(Y6,X4)/B(Y7,X4)@",//12
			"B(Y3,X2)/I(Y3,X3)/B(Y3,X4)/B(Y3,X5)/B(Y3,X6)/B(Y4,X1)/B(Y4,X7)/B(Y5,X2)/B(Y5,X3)/B(Y5,X4)/I(Y5,X5)/B(Y5,X6)@",//13
			"I(Y4,X2)/B(Y4,X5)/B(Y6,X4)/I(Y6,X5)@",//14
			"B(Y3,X3)/B(Y3,X4)/B(Y3,X5)/B(Y4,X2)/I(Y4,X3)/B(Y4,X4)/I(Y4,X5)/B(Y4,X6)/B(Y5,X3)/I(Y5,X4)/B(Y5,X5)/B(Y6,X4)@",//15
			"B(Y3,X3)/B(Y3,X4)/B(Y3,X5)/B(Y4,X2)/I(Y4,X4)/B(Y4,X6)/B(Y5,X2)/I(Y5,X4)/B(Y5,X6)/B(Y6,X3)/B(Y6,X4)/B(Y6,X5)@",//16
			"B(Y3,X3)/B(Y4,X5)/B(Y5,X2)/I(Y5,X4)/B(Y6,X3)/B(Y6,X5)@",//17
			"B(Y2，X4)/B(Y3,X3)/I(Y3,X4)/B(Y3,X5)/B(Y4,X2)/I(Y4,X4)/B(Y4,X6)/B(Y5,X1)/I(Y5,X4)/B(Y5,X7)@",//18
			"I(Y4,X3)/I(Y4,X5)/I(Y5,X3)/I(Y5,X5)/I(Y6,X3)/I(Y6,X5)@",//19
			"I(Y3,X4)/B(Y4,X3)/I(Y4,X4)/B(Y4,X5)/B(Y5,X2)/B(Y5,X3)/I(Y5,X4)/B(Y5,X5)/B(Y5,X6)@",//20
			"I(Y4,X4)/B(Y5,X4)/B(Y6,X2)/B(Y6,X3)/B(Y6,X4)/B(Y6,X5)/B(Y6,X6)@",//21
			"B(Y2,X4)/I(Y3,X3)/B(Y3,X4)/I(Y3,X5)/B(Y4,X2)/I(Y4,X3)/B(Y4,X4)/I(Y4,X5)/B(Y4,X6)/B(Y5,X2)/I(Y5,X3)/I(Y5,X5)/B(Y5,X6)/B(Y6,X2)/B(Y6,X6)@",//22
			"B(Y4,X4)/B(Y5,X2)/B(Y5,X4)/I(Y6,X3)/B(Y6,X4)/I(Y6,X5)/B(Y6,X6)@",//23
			"Z(Y3,X2)/B(Y5,X4)/B(Y6,X2)/B(Y6,X6)@",//24




			"B（Y1,X1)/B(Y1,X5)/B(Y2,X3)/B(Y3,X5)/Z(Y4,X3)/B(Y5,X3)/B(Y5,X5)@",//1
			
			"B(Y1,X2)/B(Y2,X3)/Z(Y2,X5)/B(Y4,X2)/B(Y4,X3)/B(Y4,X4)/B(Y4,X5)/B(Y5,X4)/B(Y5,X5)/B(Y5,X6)/B(Y6,X5)@",//2
			
			"B(Y2,X2)/Z(Y2,X4)/B(Y3,X3)/B(Y4,X4)/B(Y5,X5)/B(Y6,X6)@",//3
			
			"Z(Y4,X3)/B(Y4,X4)/Z(Y4,X6)/I(Y5,X4)/B(Y6,X2)/B(Y6,X6)@",//4
			
			"Z(Y2,X3)/B(Y2,X4)/I(Y3,X4)/Z(Y3,X5)/B(Y4,X3)/B(Y4,X4)/B(Y4,X5)/B(Y5,X2)/B(Y5,X3)/B(Y5,X4)/B(Y5,X5)/B(Y5,X6)@",//5
			
			"B(Y2,X3)/B(Y2,X5)/Z(Y4,X2)/I(Y4,X4)/Z(Y4,X6)/B(Y6,X2)/B(Y6,X3)/B(Y6,X4)/B(Y6,X5)/B(Y6,X6)@",//6
			
			"I(Y3,X3)/B(Y3,X7)/B(Y4,X1)/Z(Y4,X6)/B(Y6,X3)/B(Y6,X6)@",//7
			
			"B(Y2,X2)/B(Y2,X6)/Z(Y3,X3)/Z(Y3,X5)/I(Y4,X2)/B(Y4,X4)/I(Y5,X6)/B(Y6,X2)/B(Y6,X6)@",//8
			
			"B(Y1,X4)/B(Y2,X2)/B(Y2.X6)/Z(Y3,X3)/Z(Y3,X5)/B(Y5,X3)/B(Y5,X4)/B(Y5,X5)@",//9
			
			"Z(Y1,X4)/B(Y2,X4)/B(Y3,X4)/I(Y4,X4)/I(Y6,X4)/B(Y7,X4)@",//10
			
			"B(Y2,X5)/I(Y4,X4)/Z(Y5,X1)/B(Y7,X1)@",//11
			
			"B(Y2,X4)/Z(Y3,X2)/B(Y3,X3)/B(Y3.X4)/B(Y3,X5)/B(Y4,X2)/B(Y4,X4)/B(Y4,X6)/Z(Y4,X7)/B(Y5,X1)/B(Y5,X4)/I(Y5,X5)/B(Y5,X7)/B(Y6,X4)@",//12
			
			"Z(Y1,X4)/B(Y3,X2)/B(Y3,X4)/B(Y3,X6)/Z(Y4,X3)/I(Y6,X2)/B(Y6,X3)@",//13
			
			"B(Y3,X3)/B(Y3,X4)/B(Y3,X5)/B(Y4,X2)/Z(Y5,X5)/B(Y4,X6)/B(Y5,X2)/I(Y5,X3)/B(Y5,X6)/B(Y6,X3)/B(Y6,X4)/B(Y6,X5)@",//14
			
			"B(Y4,X4)/B(Y6,X2)@",//15
			
			"B(Y1,X5)/B(Y2,X3)/B(Y2,X6)/Z(Y3,X4)/Z(Y5,X5)/B(Y6,X3)/B(Y6,X4)/B(Y6,X5)/B(Y6,X6)@",//16
			
			"B(Y4,X4)/I(Y5,X6)/B(Y6,X7)@",//17
			
			"B(Y1,X2)/I(Y2,X3)/B(Y2,X5)/B(Y3,X1)/B(Y3,X2)/Z(Y3,X4)/B(Y3,X5)/B(Y3,X6)/I(Y4,X3)/B(Y4,X5)/B(Y4,X6)/B(Y4,X7)/B(Y5,X1)/B(Y5,X2)/Z(Y5,X4)/B(Y5,X5)/B(Y5,X6)/I(Y6,X3)/B(Y6,X5)/B(Y7,X2)@",//18
			
			"Z(Y3,X2)/B(Y3,X3)/Z(Y3,X4)/Z(Y3,X6)/B(Y5,X2)/B(Y5,X3)/B(Y5,X4)/B(Y5,X5)/B(Y5,X6)@",//19
			
			"B(Y1,X2)/Z(Y1,X5)/B(Y1,X6)/B(Y2,X2)/B(Y2,X6)/B(Y3,X2)/I(Y3,X4)/B(Y3,X6)/B(Y4,X2)/Z(Y4,X5)/B(Y4,X6)/B(Y5,X2)/Z(Y5,X3)/B(Y5,X6)/B(Y6,X2)/I(Y6,X5)/B(Y6,X6)/B(Y7,X2)/B(Y7,X6)@",//20
			
			"Z(Y2,X2)/I(Y2,X4)/B(Y2,X6)/B(Y5,X3)/B(Y5,X4)/B(Y5,X5)@"//21


		
		};
	}
	//释放List资源
	~SaveExcelData()
	{}
	//重置数据
	public void Clear_list(){
		//把保龄球圆柱体存储的内容清空
		m_list_Game_Excel_data.Clear ();
	}
}
