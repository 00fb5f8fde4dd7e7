using UnityEngine;

/// <summary>
/// Thin static wrappers over PlayerPrefs; a key is shared across the whole app, so the same name
/// used in two places reads and writes one value.
/// </summary>
public class SavePoint : MonoBehaviour {
	#region PlayerPrefs数据存储

	  /// <summary>
	  /// 设置整型的值
	  /// </summary>
	  /// <param name="pointItem">存储的数据类型对象的参数</param>
	  /// <param name="I_value">存储数据转换后的参数</param>
	  public static void SetIntPoint(string pointItem, int I_value)
	  {
			PlayerPrefs.SetInt(pointItem, I_value);
	  }
	  /// <summary>
	  /// 设置float的值
	  /// </summary>
	  /// <param name="pointItem">存储的数据类型对象的参数</param>
	  /// <param name="f_value">存储数据转换后的参数</param>
	  public static void SetFloatPoint(string pointItem, float f_value)
	  {
		   PlayerPrefs.SetFloat(pointItem, f_value);
	  }
	  /// <summary>
	  /// 设置字符串类型的值
	  /// </summary>
	  /// <param name="pointItem">存储的数据类型对象的参数</param>
	  /// <param name="S_value">存储数据转换后的参数</param>
	  public static void SetStringPoint(string pointItem, string S_value)
	  {
			PlayerPrefs.SetString(pointItem, S_value);
	  }
	  /// <summary>
	  /// 获得指定的点的整型
	  /// </summary>
	  /// <param name="pointItem">存储的数据类型对象的参数</param>
	  /// <param name="I_value">存储数据转换后的参数</param>
	  public static int GetPointint(string pointItem, int I_value)
	  {
		  // The second argument is the default returned when the key is absent, not a value to
		  // store.
		  return PlayerPrefs.GetInt(pointItem, I_value);
	  }
	  /// <summary>
	  /// 获得指定的点的浮点数
	  /// </summary>
	  /// <param name="pointItem">存储的数据类型对象的参数</param>
	  /// <param name="f_value">存储数据转换后的参数</param>
	  public static float GetPointFloat(string pointItem, float f_value)
	  {
		  return PlayerPrefs.GetFloat(pointItem, f_value);
	  }
	  /// <summary>
	  /// 获得指定的点的字符串
	  /// </summary>
	  /// <param name="pointItem">存储的数据类型对象的参数</param>
	  /// <param name="S_value">存储数据转换后的参数</param>
	  public static string GetPointString(string pointItem, string S_value)
	  {
		  return PlayerPrefs.GetString(pointItem, S_value);
	  }
	  /// <summary>
	  /// 保存点
	  /// </summary>
	  public static void SaveGamePoint()
	  {
		  // Writes pending preferences to disk; without it, changes may be lost if the app stops
		  // abnormally.
		  PlayerPrefs.Save();
	  }
	  /// <summary>
	  /// 是否包含某个Key
	  /// </summary>
	  /// <param name="pointKey">存储的数据类型对象的参数</param>
	  /// <returns></returns>
	  public static bool HasPointKey(string pointKey)
	  {
		  return PlayerPrefs.HasKey(pointKey);
	  }
	  /// <summary>
	  /// 删除指定对象信息
	  /// </summary>
	  /// <param name="pointKey">需要删除的点的信息名称</param>
	  public static void DeletePointKey(string pointKey)
	  {
		  PlayerPrefs.DeleteKey(pointKey);
	  }
	  /// <summary>
	  /// 清除所有点
	  /// </summary>
	  public static void DeletePoint()
	  {
		  // Erases every saved key, including progress and the first-run counter.
		  PlayerPrefs.DeleteAll();
	  }
	#endregion
}
