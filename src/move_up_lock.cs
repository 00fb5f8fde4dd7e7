/*
 * Holds one static bool shared across the program, false until assigned.
 */
using UnityEngine;

public class move_up_lock
{
	public static bool m_b_move_up_lock;
}
