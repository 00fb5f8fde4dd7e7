/*
 * Moves the ball the player throws. While AddScene reports Gameing and the menu is game_normal,
 * Update reads the mouse or the first touch, chosen by AddScene.isPCMODE. A press on the ball
 * starts a grab and dragging moves it. Release gives it a speed of 45 along +z, takes one from
 * UseBallCount.m_i_ball_left_count and sets JudgeGame.m_b_Judge_hit_ball, which blocks input until
 * cleared. Start records the resting position and rigidbody settings that the isStartInitBall
 * request restores, and both input paths report to Game_enum_judge whether the ball is past z 4.5.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Game/ball")]
public class ball : MonoBehaviour
{
	// cool time
	private const int m_cool_Time = 10;

	// eject line speed
	private const int m_i_ball_velocity = 45;
	// initialize record z
	private const int m_i_record_Init_Z = 4;

    // ball level count
    public static int m_i_level_count;

	// excel ball count
	public static int m_i_Exce_ball_count;

	// this const number
	protected const float m_c_change = -200f;

	public static GameObject m_ball_object;
	/// <summary>
	/// Set by a mouse press that ray-hits the ball and cleared by a launch or by Start; a release
	/// while it is false does nothing.
	/// </summary>
	public static bool m_b_won_dragging;
	private bolletcollider m_c_bolletcollider;

	/*
		 * ball land begin position
		 * */
	public static m_E_ball_v3_begin m_e_ball_land_v3_begin;
	public enum m_E_ball_v3_begin
	{
		enum_origin,
		enum_going,
	}
		/*
		 * ball land begin initialize position
		 * */
		private Vector3 m_v3_Init;
	protected bool m_b_won_ball_dragging;
	protected bool m_b_win;
	protected float m_f_scal;

	/// <summary>
	/// True only from a touch that began on an object tagged "ball" until that touch ends in a
	/// launch or another touch begins.
	/// </summary>
	protected bool m_b_is_Touch_ball;
	protected Transform m_T_transform;
	protected Vector3 m_v3_ball_Screen_position;
	/// <summary>
	/// World offset from the touch point, projected at the ball's screen depth, to the ball, so a
	/// drag keeps the ball where it was relative to the finger.
	/// </summary>
	protected Vector3 m_v3_ball_Screen_Word_Set;
	/// <summary>
	/// Last screen point of a moving touch; the launch needs its y above 120, so a touch that never
	/// moves is judged by an older value.
	/// </summary>
	protected Vector2 m_v2_currentScreenPoint;
	protected float m_f_touch;
	protected float m_f_change_touch;
	protected static float m_f_save_move_x;

	/*
		 * excel ball count is empty? determine
		 * */
	public static m_E_ball_less m_e_ball_less_count;
	/// <summary>
	/// enum_less lets the next mouse release take a ball from UseBallCount; that release sets
	/// enum_null, so the count drops once until Start or isStartInitBall re-arms it.
	/// </summary>
	public enum m_E_ball_less
	{
		enum_null,
		enum_less,
	}

		/*
		 * run game first, initialize something
		 * */
		void Start ()
		{
		transform.rigidbody.drag = 6f;
		transform.rigidbody.mass = 3f;
		m_ball_object = gameObject;
		m_v3_Init = transform.position;


        // initialize of ball level is start 1
        m_i_level_count = 1;
		// initialize of the second time game begin 
		Game_win_fail.m_b_Time_play_ball_win_fail = false;
		// input excel ball count
		m_i_Exce_ball_count = SaveExcelData.m_i_Ball_Count;

		// 击中球无法使用
		JudgeGame.m_b_Judge_hit_ball = false;
		// 拖动击中后小球状态
		m_b_won_dragging = false;
		// 记录击中星球数
		JudgeGame.m_i_Record_ball_change_star_count = 0;
		// 球的使用状态
		m_e_ball_less_count = m_E_ball_less.enum_less;
		// 滑动点击中球体
		m_b_is_Touch_ball = false;

		m_b_win = false;
		m_T_transform = transform;
		}
		/*
		 * run game first, initialize something
		 * */

		/*
		 * iphone mouse ball play upate method
		 * */
		void Update ()
		{
		if (AddScene.m_Enum_State !=  AddScene.Game_State.Gameing){return;}
				if (GameMenu.m_E_Menu == GameMenu.m_E_Game_Menu_State.game_normal) {
			if (AddScene.isPCMODE) {
				Game_Play_ball_mouse ();
			} else {
				Game_Play_ball_touch ();
			}

			// One-shot request from elsewhere: reset the ball, re-arm the ball counter, restore the
			// resting drag and clear the flag so this runs once.
			if (AddScene.isStartInitBall) {
				Init_Game_ball_Position ();
				m_e_ball_less_count = m_E_ball_less.enum_less;
				rigidbody.drag = 6f;
				rigidbody.angularDrag = 0f;
				AddScene.isStartInitBall = false;
			}
		}
	}
		/*
		 * mouse play ball
		 * */
		public void Game_Play_ball_mouse ()
		{
		Vector3 velocity = rigidbody.velocity;
				if (!JudgeGame.m_b_Judge_hit_ball) {
						/*
			 * 以下为测试方法
			 * 鼠标测试
			 * 
			 * */
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						
						/*
			 * 
			 * 合鼠标选中击中小球
			 * 
			 * */
						if (Input.GetMouseButtonDown (0)) {
								// While Const1.isFirstInstall is below 2, a press only raises it
								// and saves it under GameMenu.save_name_first, then returns before
								// the raycast, so it cannot grab the ball.
								if (Const1.isFirstInstall < 2) {
										Const1.isFirstInstall ++;
										PlayerPrefs.SetInt (GameMenu.save_name_first, Const1.isFirstInstall);
										return;
								}

								RaycastHit hit;
								if (Physics.Raycast (ray, out hit) && hit.transform.root.transform == transform) {
										m_b_won_dragging = true;		
								}
						}


						if ((Input.GetMouseButtonUp (0) && m_b_won_dragging) == true) {
								// A release at z 4.5 or less does nothing and leaves
								// m_b_won_dragging set, so a later release further forward can
								// still launch.
								if (transform.position.z > 4.5f) {
						
										rigidbody.drag = 0f;
										m_b_won_dragging = false;	
										rigidbody.useGravity = true;
										JudgeGame.m_b_Judge_hit_ball_add_star = true;
										Addscore.m_b_add_star_score = true;
										if (m_e_ball_less_count == m_E_ball_less.enum_less) {
												UseBallCount.m_i_ball_left_count --;
												m_e_ball_less_count = m_E_ball_less.enum_null;
					
										}
					
										m_f_touch = Input.mousePosition.x;
					
										// 小球转向值移动
										m_f_change_touch = m_f_touch + m_c_change;

										// 移动转换
										m_f_scal = m_f_change_touch * 0.01f;
					
					
										// Only forward motion is kept: z is clamped to 1..100, so
										// a ball at rest gets z 1, which normalizes to (0, 0, 1)
										// and becomes (0, 0, 45).
										velocity.x = 0f;
										velocity.y = 0f;
										velocity.z = Mathf.Clamp (velocity.z, 1, 100);
										// After the zeroing the magnitude is just the clamped z,
										// so a ball already moving forward at 33 or more is not
										// relaunched and input stays open.
										if (velocity.magnitude < 33) {
												velocity = velocity.normalized * m_i_ball_velocity;
												rigidbody.velocity = velocity;
												JudgeGame.m_b_Judge_hit_ball = true;
												play_audio.m_e_audio_state_play =  play_audio.m_E_audio_play_state.audio_Scroll_ball;
										}
								}
						}

						// The threshold is m_i_record_Init_Z + 0.5 = 4.5; behind it
						// Game_enum_judge gets enum_origin, otherwise enum_going.
						if (transform.position.z < m_i_record_Init_Z+0.5f) {
								Game_enum_judge.m_e_ball_land_v3_begin = Game_enum_judge.m_E_ball_v3_begin.enum_origin;
						} else {
								Game_enum_judge.m_e_ball_land_v3_begin = Game_enum_judge.m_E_ball_v3_begin.enum_going;
						}
				}
		}
		/*
		 * mouse play ball
		 * */
		/*
		 * initialize current game ball position
		 * */
		private void Init_Game_ball_Position ()
		{
		transform.position = m_v3_Init;
		rigidbody.velocity = Vector3.zero;
		transform.rigidbody.angularVelocity = Vector3.zero;
		AddScene.m_b_is_no_land = false;
		}
		/*
		 * touch ball
		 * */
		private void Game_Play_ball_touch ()
		{
		Vector3 velocity = rigidbody.velocity;
				if (!JudgeGame.m_b_Judge_hit_ball && Input.touchCount > 0) {
						if (Input.touches [0].phase == TouchPhase.Began) {
								if (Const1.isFirstInstall < 2) {															
										Const1.isFirstInstall ++;
										PlayerPrefs.SetInt (GameMenu.save_name_first, Const1.isFirstInstall);
										return;
								}
								// Each touch ends an earlier grab; only one that hits the ball starts a new one.
								m_b_is_Touch_ball = false;
								Vector2 touchPosition = Input.touches [0].position;
								Ray ray = Camera.main.ScreenPointToRay (touchPosition);
								RaycastHit hit;
								if (Physics.Raycast (ray, out hit)) {
										if (hit.collider.transform.tag == "ball") {
												m_b_is_Touch_ball = true;
												m_v3_ball_Screen_position = Camera.main.WorldToScreenPoint (m_T_transform.position);
												m_v3_ball_Screen_Word_Set = m_T_transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (touchPosition.x, m_v3_ball_Screen_position.y, m_v3_ball_Screen_position.z));
										}
								}
						}
			

						
			
						if (Input.touches [0].phase == TouchPhase.Moved) {
								if (m_b_is_Touch_ball == true) {
										m_v2_currentScreenPoint = Input.touches [0].position;
										// Only the finger's x is followed: screen y and depth stay
										// those of the ball at the grab, so the ball slides along
										// one line at that depth.
										Vector3 currentPosition = new Vector3 (m_v2_currentScreenPoint.x, m_v3_ball_Screen_position.y, m_v3_ball_Screen_position.z);
										Vector3 currentWorldPosition = Camera.main.ScreenToWorldPoint (currentPosition) + m_v3_ball_Screen_Word_Set;
										transform.position = currentWorldPosition;
								}
						} else if (Input.touches [0].phase == TouchPhase.Ended && m_b_is_Touch_ball && m_v2_currentScreenPoint.y > 120) { 
				
								rigidbody.drag = 0f;
								rigidbody.useGravity = true;
								JudgeGame.m_b_Judge_hit_ball = true;
								// Unlike the mouse path, the count drops here without checking
								// m_e_ball_less_count, and no speed check comes before the launch.
								UseBallCount.m_i_ball_left_count --;
								velocity.x = 0f;
								velocity.y = 0f;
								velocity.z = Mathf.Clamp (velocity.z, 1, 100);
								velocity = velocity.normalized * m_i_ball_velocity;
								rigidbody.velocity = velocity;
								play_audio.m_e_audio_state_play =  play_audio.m_E_audio_play_state.audio_Scroll_ball;
								m_b_is_Touch_ball = false;
						}
				}
				if (transform.position.z < m_i_record_Init_Z+0.5f) {
						Game_enum_judge.m_e_ball_land_v3_begin = Game_enum_judge.m_E_ball_v3_begin.enum_origin;
				} else {
						Game_enum_judge.m_e_ball_land_v3_begin = Game_enum_judge.m_E_ball_v3_begin.enum_going;
				}
		}

	/// <summary>
	/// Unity runs this coroutine when the mouse is pressed on the ball's collider; it moves the
	/// ball once per fixed update while button 0 stays down.
	/// </summary>
	private IEnumerator OnMouseDown() {
		if(AddScene.m_Enum_State ==  AddScene.Game_State.Gameing && AddScene.isPCMODE)
		{
			Camera c = Camera.mainCamera;
			if (c) {
				if(!JudgeGame.m_b_Judge_hit_ball)
				{
					Vector3 screenPosition = c.WorldToScreenPoint(transform.position);
					Vector3 mScreenPosition = new Vector3(Input.mousePosition.x,screenPosition.y,screenPosition.z);
					Vector3 T_dist = c.ScreenToWorldPoint(mScreenPosition);
					Vector3 offset_x = c.ScreenToWorldPoint(mScreenPosition)-transform.position;
					while (Input.GetMouseButton(0)) {
						mScreenPosition = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPosition.z);
						
						
						Vector3 offset_z = c.ScreenToWorldPoint (mScreenPosition) - transform.position;
						Vector3 T_dist1 = c.ScreenToWorldPoint (mScreenPosition);
						// Vertical mouse movement drives z: the cursor's world y relative to the
						// ball, less the world y at the grab, becomes the new z.
						float temp_y = offset_z.y - T_dist.y;
						float temp_x = T_dist1.x - offset_x.x;
						Vector3 T_dist_z = c.ScreenToWorldPoint (transform.position);
						
						// z cannot go below 4, so a drag must carry the ball at least 0.5 further
						// before a release can launch it.
						if (temp_y < m_i_record_Init_Z) {
							temp_y = m_i_record_Init_Z;
						}
						
						transform.position = new Vector3 (temp_x, transform.position.y, temp_y);
						c.ScreenToWorldPoint (transform.position);
						yield return new WaitForFixedUpdate ();
					}
				}
			}
		}
	}
}
