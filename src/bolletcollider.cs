using UnityEngine;
// 撞击后数字控件
public class bolletcollider : MonoBehaviour {

	// reset bowling position record
	public static GameObject m_g_bowling_object;
	public static Vector3 m_bowling;
	// the hit's first ball
	private int m_i_hit_first_ball;
	// the hit's second ball
	private int m_i_hit_second_ball;
	// ball hit space the distance of z,
	public static float m_i_ball_hit_space_z;
	// the game all score count
	public static int m_ball_All_Score_count;
	// the game collider count
	public static int m_i_collider_bowling_count;
	// collider land
	private static GameObject m_g_effect;
	public static bool m_b_collider_delete_land;
	public static bool m_b_play_music;
	/*
	 * Get method the bowling collider count
	 * */
	public static int Get_bowling_collider_count()
	{
		return m_i_collider_bowling_count;
	}
	/*
	 * Get method the bowling collider count
	 * */

	private int count=0;
	private int m_i_count;
	// first run game, inititialize
	void Start () {
		m_bowling = gameObject.transform.position;
		m_g_effect = Resources.Load ("effect") as GameObject;
		m_b_play_music = false;
	}

	/*
	 * 
	 * upate method when the scene is move
	 * */
	void Update () {
		switch (AddScene.m_Enum_State) {
		case AddScene.Game_State.MainMenu:
		case AddScene.Game_State.GameSelect:
			DestroyImmediate(gameObject);
			break;
		default:
			break;
		}
	}
	/*
	 * 
	 * upate method when the scene is move
	 * */
/*
 * judge the hit balls count + or -
 * */
public void judge_first_or_scend(int index)
	{
		m_i_count ++;
		if (m_i_count == 1) {
			m_i_hit_first_ball = count;
		}
		if (m_i_count == 2) {
		}

	}
/*
 * judge the hit balls count + or -
 * */
/*
 * judge the hit balls count + or -
 * */
public void hit_drop_ball(int count)
	{
		if (count >= 1) {
			play_audio.m_e_audio_state_play = play_audio.m_E_audio_play_state.audio_plural_hit_ball;
		}
		if (count == 0) {
			play_audio.m_e_audio_state_play = play_audio.m_E_audio_play_state.audio_sayest_hit_ball;

		}
	}
/*
 * judge the hit balls count + or -
 * */
/*
 * ball trigger
 * */
	void OnTriggerEnter(Collider other)
	{

		// A target is hit: the blast effect spawns only when at most one "baozha" object already
		// exists, and clears after 6 seconds.
		if (other.tag.Equals ("land")) {
			GameObject[] m_g_judge = GameObject.FindGameObjectsWithTag("baozha");
			if(m_g_judge.Length <= 1)
			{
				GameObject effect =(GameObject)Instantiate (m_g_effect, other.transform.position, Quaternion.identity);
				Destroy (effect, 6);
			}
			m_b_collider_delete_land = true;
	
			m_b_play_music = true;
			play_audio.m_audio_boom_play.Play ();

		    JudgeGame.m_game_follow_state = JudgeGame.m_E_Game_Camera_follow_State.game_Camera_follow_land_state;
			Camefollow.m_E_follow_object = Camefollow.m_E_Camera_follow.ball;
			// The target is moved 20 units down and out to z 120 instead of destroyed.
			other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y - 20, 120);
			other.rigidbody.angularDrag = 1f;
		}
		if (other.tag.Equals("ball")) {
			m_b_play_music = true;
			int sum=0;

			// Branches follow the balls left after the decrement at release: 2 means the first
			// throw of 3.
			if(UseBallCount.m_i_ball_left_count == 2)
			{
				m_i_hit_first_ball = bolletcollider.m_ball_All_Score_count;
				hit_drop_ball(m_i_hit_first_ball);
			}
			if(UseBallCount.m_i_ball_left_count == 1)
			{
				m_i_hit_first_ball++;
				m_i_hit_second_ball = 0;
				m_i_hit_second_ball = bolletcollider.m_ball_All_Score_count;
				// The pins down so far less this pin's hit count picks the single or the plural sound.
				sum = m_i_hit_second_ball - m_i_hit_first_ball;

				hit_drop_ball(sum);
			}
			if(UseBallCount.m_i_ball_left_count == 0)
			{
				m_i_hit_first_ball++;
				m_i_hit_second_ball =0;
				m_i_hit_second_ball = bolletcollider.m_ball_All_Score_count;
				sum = m_i_hit_second_ball - m_i_hit_first_ball;
				hit_drop_ball(sum);
			}

			other.rigidbody.angularDrag = 1f;
		}
	}
	/*
   * ball trigger
   * */

}
