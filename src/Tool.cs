using UnityEngine;

//创建一个工具类名
public class Tool{
	//加载模型的方法
	public GameObject LoadModel(string model)
	{
		//从资源文件中加载model中的资源文件信息，可以是Prefab资源文件
		// Returns null when the path is missing or the asset is not a GameObject.
		return Resources.Load(model) as GameObject;
	}
}
