/*
 * Plain data for one pin: hit flag, integer coordinates and its GameObject.
 */
using UnityEngine;

public class Bowing 
{
	public bool isHit;

	public int m_bowling_x;
	
	public int m_bowling_y;
	
	public int m_bowling_z;

	public GameObject m_bowling_object;

	void Start ()
	{
		isHit = false;
	}

	void Update () 
	{
	}
	
}
