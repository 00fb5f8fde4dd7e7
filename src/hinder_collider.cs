/*
 * Reacts when an object tagged land enters its trigger: it spawns the shared effect for 6 seconds
 * unless more than one baozha object exists, sets both delete flags, plays the boom, and drops the
 * land object 20 lower at z 120.
 */
using UnityEngine;

public class hinder_collider : MonoBehaviour {
	private static GameObject m_g_effect;
	public static bool isDeleteIces;
	// Use this for initialization
	void Start () {
		m_g_effect = Resources.Load ("effect") as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag.Equals ("land")) {
			GameObject[] m_g_judge = GameObject.FindGameObjectsWithTag("baozha");
			if(m_g_judge.Length <= 1)
			{
				GameObject effect =(GameObject)Instantiate (m_g_effect, other.transform.position, Quaternion.identity);
				Destroy (effect, 6);
			}
			bolletcollider.m_b_collider_delete_land = true;
			isDeleteIces = true;
			other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y - 20, 120);


			bolletcollider.m_b_play_music = true;
			play_audio.m_audio_boom_play.Play ();
			other.rigidbody.angularDrag = 1f;
		}
	}
}
