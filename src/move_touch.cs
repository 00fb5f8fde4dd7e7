/*
 * Holds one static int, touch, shared across the program, starting at 0.
 */
using UnityEngine;

public class move_touch
{
	public static int touch=0;
}
