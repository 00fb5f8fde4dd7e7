/*
 * Holds shared static land values; m_i_land_count starts at 8.
 */
using UnityEngine;

public class landcount : MonoBehaviour
{

	public static int m_i_land_count = 8;

	public static int m_i_land_play_music;

}
