/*
 * Each frame it shows exactly one of four objects, chosen by GameMenu.m_i_change_screen from 0 to
 * 3, and hides the other three. Any other value leaves the objects as they were. All four fields
 * must be assigned, because a null one would throw when the branch that uses it runs.
 */
using UnityEngine;

public class Skybox_Change : MonoBehaviour {
	//定义天空盒对象
	public GameObject Skybox_Screen_1;
	public GameObject Skybox_Screen_2;
	public GameObject Skybox_Screen_3;
	public GameObject Skybox_Screen_4;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		//根据当前场景编号显示对应的天空盒
		if (GameMenu.m_i_change_screen == 0) {
			// Child objects are switched as well, so nothing under a hidden object stays active.
			Skybox_Screen_1.SetActiveRecursively(true);
			Skybox_Screen_2.SetActiveRecursively(false);
			Skybox_Screen_3.SetActiveRecursively(false);
			Skybox_Screen_4.SetActiveRecursively(false);
		}
		else if (GameMenu.m_i_change_screen == 1) {
			Skybox_Screen_1.SetActiveRecursively(false);
			Skybox_Screen_2.SetActiveRecursively(true);
			Skybox_Screen_3.SetActiveRecursively(false);
			Skybox_Screen_4.SetActiveRecursively(false);
		}
		else if (GameMenu.m_i_change_screen == 2) {
			Skybox_Screen_1.SetActiveRecursively(false);
			Skybox_Screen_2.SetActiveRecursively(false);
			Skybox_Screen_3.SetActiveRecursively(true);
			Skybox_Screen_4.SetActiveRecursively(false);
		}
		else if (GameMenu.m_i_change_screen == 3) {
			Skybox_Screen_1.SetActiveRecursively(false);
			Skybox_Screen_2.SetActiveRecursively(false);
			Skybox_Screen_3.SetActiveRecursively(false);
			Skybox_Screen_4.SetActiveRecursively(true);
		}
	}
}
