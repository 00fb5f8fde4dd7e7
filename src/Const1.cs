/*
 * Static game-wide values: lives, counters, plane choices, an asset path and screen scaling
 * against a 480x800 reference layout.
 */
using UnityEngine;

public class Const1 : MonoBehaviour {

	public static int liveNum = 3;
	public static int explodeNum;
	public static int defendNum;
	public static int energyNum;

	public static int currentGuanQia;
	public static int currentPlane = 1;

	public static string assetsUri = "Assets/Plane/";

	public static int plane_select = 0;

	public static int plane_huangjin = 0;
	public static int plane_lieyan = 1;
	public static int plane_jiguang = 2;

	public static float originalScreenWidth = 480;
	public static float originalScreenHeight = 800;
	public static float scaleWH;
	/// <summary>
	/// These ratios are fixed when the class first initializes, so they miss later resolution
	/// changes, while getGameScale recomputes them on each call.
	/// </summary>
	public static float scaleWidth = Screen.width / originalScreenWidth;
	public static float scaleHeight = Screen.height / originalScreenHeight;

	public static int dianjin_MCoin = 150;

	public static int isFirstInstall = 0;
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	//判断每个按钮高宽。
	public static float getGameScale(bool keepAspect,int type)
	{
		float tempw = Screen.width / originalScreenWidth;
		float temph = Screen.height / originalScreenHeight;
		if (keepAspect) {
			// Keeping aspect returns the smaller ratio. For a 960x1200 screen the ratios are 2 and
			// 1.5, so the result is 1.5.
			if(tempw <= temph)
			{
				return tempw;
			}
			else
			{
				return temph;
			}
			
		}else {
			if(type == 0)
			{
				return tempw;
			}
			else if(type == 1)
			{
				return temph;
			}
			
		}
		
		// This is reached only when keepAspect is false and type is neither 0 nor 1.
		return 1;
		
	}
}
