using UnityEngine;

/// <summary>
/// Static counters shared across scenes; nothing here resets them, so whoever starts a level must
/// set them before use.
/// </summary>
public class UseBallCount {

	// balls left to throw
	public static int m_i_ball_left_count = 3;
	// ice position
	public static int m_i_ice_pos_count;
	// ice_particle_count
	public static int m_i_ice_particle_count;
	// ice_position_m_v3
	public static Vector3[] m_v3_ice_position;
	// serach all star number
	public static int allStarNumber;
}
