using UnityEngine;

public class changeobject : MonoBehaviour {
	public static GameObject m_change;

	// Use this for initialization
	void Start () {
		// Static reference so other scripts can reach this object; it is overwritten by the last
		// instance to start.
		m_change = gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
