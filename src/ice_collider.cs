/*
 * Each frame Update counts every object tagged ice into Ice_count.m_f_Ice_count. Its trigger
 * treats land like the other colliders do, with the effect, the boom and the land moved 20 down to
 * z 120. On contact with a ball it stores this object's position in AddScene.m_list_game_position
 * and sets m_b_Delete_ice.
 */
using UnityEngine;

public class ice_collider : MonoBehaviour
{
	private GameObject m_g_ice;
	private GameObject m_g_ice_particle;
	// time count
	private float m_f_Set_Game_Time;
	public static GameObject m_g_ice_Object;
	public static Vector3 m_v3_ice_collider_position;
	public static bool m_b_Delete_ice;
	private static GameObject m_g_effect;
	// Use this for initialization
	void Start ()
	{
		// These fields are static, so each ice object that starts resets the shared flag and
		// position for all of them.
		m_b_Delete_ice = false;
		m_v3_ice_collider_position = gameObject.transform.position;
		UseBallCount.m_i_ice_pos_count = 0;
		m_g_ice = (GameObject)Resources.Load ("bottle", typeof(GameObject));
		m_g_ice_particle = (GameObject)Resources.Load ("ice_land_particle", typeof(GameObject));
		m_g_ice_Object = gameObject;
		m_g_effect = Resources.Load ("effect") as GameObject;
	}

	
	// Update is called once per frame
	void Update ()
	{
		if ((int)m_v3_ice_collider_position.x != (int)transform.position.x || (int)m_v3_ice_collider_position.y != (int)transform.position.y || (int)m_v3_ice_collider_position.z != (int)transform.position.z) {
		}
		if (m_b_Delete_ice) {
		}
		Ice_Count ();
	}
	// 计算游戏时间
	private int System_Time ()
	{
			m_f_Set_Game_Time += Time.deltaTime;	
			return (int)m_f_Set_Game_Time;
	}
	// 计算冰山数
	public void Ice_Count ()
	{
		GameObject[] ice_count;

		ice_count = GameObject.FindGameObjectsWithTag ("ice");		
		Ice_count.m_f_Ice_count = ice_count.Length;
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.tag.Equals ("land")) {
			GameObject[] m_g_judge = GameObject.FindGameObjectsWithTag("baozha");
			if(m_g_judge.Length <= 1)
			{
				GameObject effect =(GameObject)Instantiate (m_g_effect, other.transform.position, Quaternion.identity);
				Destroy (effect, 6);
			}
			m_g_judge = null;
			// 归零
			bolletcollider.m_b_collider_delete_land = true;
			// Restarts the time that System_Time adds up from Time.deltaTime.
			m_f_Set_Game_Time = 0;			
			other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y - 20, 120);
			
			bolletcollider.m_b_play_music = true;
			play_audio.m_audio_boom_play.Play ();
			other.rigidbody.angularDrag = 1f;
		}
		
		if (other.tag.Equals ("ball")) {
			// The object's name must parse as an integer index inside the list; otherwise
			// int.Parse or the indexer throws and the lines after it do not run.
			AddScene.m_list_game_position [int.Parse (name)] = transform.position;	
			m_b_Delete_ice = true;
			other.rigidbody.angularDrag = 1f;
		}
	}
}
