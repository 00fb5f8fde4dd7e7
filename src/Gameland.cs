/*
 * Lets the player drag a physics block along the lane and then launch it forward, and each frame
 * records whether the block is still in its start zone. Start caches the spawn velocity, stills
 * the body and arms the shared flags. Update runs input only while AddScene is in Gameing and
 * GameMenu is in game_normal, and AddScene.isPCMODE chooses the path. On PC, the OnMouseDown
 * coroutine drags the block and Game_Play_land_mouse launches it on release; on touch,
 * Game_Play_land_touch does both. A launch sets JudgeGame.m_b_Judge_hit_ball, which blocks any
 * further drag or launch until something else clears it.
 */
using UnityEngine;
using System.Collections;

public class Gameland : MonoBehaviour {
	//土板子的速度
	const int m_i_land_velocity = 50;
	//土的初始Z轴位置
	const int m_i_record_Init_Z = 4;
	//改变土的大小
	protected const float m_c_change = -200f;
	//系统计时的方法
	private float m_f_Set_land_Time;
	//土板子的得分
	public static int m_i_land_score;
	/// <summary>
	/// Set in Start and read every frame by JudgeGame_win_fail.Update, so it must be assigned
	/// before that Update dereferences it.
	/// </summary>
	public static GameObject m_g_land_object;
	/// <summary>
	/// Read in Start before the body is zeroed, so it holds the spawn velocity; the mouse launch
	/// reshapes it, while the touch path uses a local of the same name instead.
	/// </summary>
	private Vector3 T_velocity;
	private int m_i_Exce_ball_count;
	private int m_collder_bowling;
	protected float m_f_scal;
	protected bool m_b_is_Touch_ball;
	protected Transform m_T_transform;
	//保存土板子的屏幕坐标
	protected Vector3 m_v3_ball_Screen_position;
	//保存土板子的世界坐标跟屏幕坐标的差值
	protected Vector3 m_v3_ball_Screen_Word_Set;
	protected Vector2 m_v2_currentScreenPoint;
	protected float m_f_touch;
	protected float m_f_change_touch;

	// Use this for initialization
	void Start () {
		T_velocity = this.rigidbody.velocity;
		m_T_transform = this.transform;
		m_g_land_object = this.gameObject;
		m_f_Set_land_Time = 0;
		this.transform.rigidbody.angularVelocity = Vector3.zero;
		// A drag of 50 damps any spin while the block waits; both launch paths set it back to 0.
		this.transform.rigidbody.angularDrag = m_i_land_velocity;
		//将速度归零
		this.transform.rigidbody.velocity = Vector3.zero;
		// Arms a single pending ball-count decrement, which the mouse launch uses up once.
		ball.m_e_ball_less_count = ball.m_E_ball_less.enum_less;
		//是否在土的关卡用的冰块
		JudgeGame.m_b_Ice_change_bowling = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(AddScene.m_Enum_State != AddScene.Game_State.Gameing){
			return;
		}
		if (GameMenu.m_E_Menu  == GameMenu.m_E_Game_Menu_State.game_normal) {
			if(AddScene.isPCMODE){
				Game_Play_land_mouse();
			}
			else{
				Game_Play_land_touch();
			}
			
		}
	}

	// 系统计时
	private int System_Time(){
		// Truncates the accumulated time, so 2.9 seconds returns 2.
		m_f_Set_land_Time += Time.deltaTime;
		return (int)m_f_Set_land_Time;
	}

	//手机端的操作
	void Game_Play_land_touch(){
		//获取土板子的速度
		Vector3 T_velocity = this.rigidbody.velocity;
		// After launch all input is skipped, but the start-zone check at the end still runs every
		// frame.
		if (!JudgeGame.m_b_Judge_hit_ball) {
			//如果触碰到土板子

			if (Input.touchCount > 0)
			{
				//如果按钮没有释放
				if (Input.touches[0].phase == TouchPhase.Began)
				{
					// While the stored count is below 2, each new touch raises it, saves it under
					// GameMenu.save_name_first and returns without grabbing, so from 0 the first
					// two touches are used up; the return also skips this frame's start-zone
					// update.
					if(Const1.isFirstInstall < 2){
						Const1.isFirstInstall = Const1.isFirstInstall+1;
						PlayerPrefs.SetInt(GameMenu.save_name_first,Const1.isFirstInstall);
						return;}
					// Each touch ends an earlier grab; only one that hits the block starts a new one.
					m_b_is_Touch_ball = false;
					//获取触碰点的坐标
					Vector2 touchPoint = Input.touches[0].position;
					//创建一条射线
					Ray ray = Camera.main.ScreenPointToRay(touchPoint);
					RaycastHit hitinfo;
					//如果碰到碰为土板子的物体
					if (Physics.Raycast(ray, out hitinfo)){
						if (hitinfo.collider.transform.tag=="land"){
							m_b_is_Touch_ball = true;
							//获取土板子的屏幕坐标
							m_v3_ball_Screen_position = Camera.main.WorldToScreenPoint(m_T_transform.position);
							
							//计算触碰点的屏幕坐标转换为世界坐标与土板子的世界坐标差值
							m_v3_ball_Screen_Word_Set = m_T_transform.position - Camera.main.ScreenToWorldPoint(
								new Vector3(touchPoint.x, m_v3_ball_Screen_position.y, m_v3_ball_Screen_position.z));
						}
					}
				}
				//如果按钮触碰到土板子后开始移动
				if (Input.touches[0].phase == TouchPhase.Moved)
				{
					//判断是否已经触碰土板子
					if (m_b_is_Touch_ball)
					{
						//获取按钮滑动的点的屏幕坐标的x和y坐标
						m_v2_currentScreenPoint = Input.touches[0].position;
						//将两个坐标赋给土板子的屏幕坐标，屏幕坐标结合
						Vector3 currentPosition = new Vector3(
							m_v2_currentScreenPoint.x, m_v3_ball_Screen_position.y, m_v3_ball_Screen_position.z);
						//将当前屏幕坐标转换为世界坐标加上土板子的世界坐标与世界坐标差值，并赋给世界坐标
						Vector3 currentWorldPosition = Camera.main.ScreenToWorldPoint(
							currentPosition) + m_v3_ball_Screen_Word_Set;
						//将土板子的坐标赋给世界坐标
						transform.position = currentWorldPosition;
					}
				}
				else if(Input.touches[0].phase == TouchPhase.Ended){
					// Launches only if the block was grabbed and the last moved point sits above
					// 120 pixels; that point changes only on Moved, so a tap with no movement
					// reuses the old value, which starts at 0 and so cannot launch.
					if (m_b_is_Touch_ball&&m_v2_currentScreenPoint.y>120f)
					{
						// With drag and angular drag at zero, nothing slows the block once it is
						// launched.
						this.rigidbody.drag = 0;
						transform.rigidbody.angularDrag = 0;
						//使用重力
						this.rigidbody.useGravity = true;
						//是否已经触碰板子
						JudgeGame.m_b_Judge_hit_ball = true;
						//土板子球的使用个数减1
						UseBallCount.m_i_ball_left_count--;
						//土板子的x轴为0
						T_velocity.x = 0;
						//土板子y轴为0
						T_velocity.y = 0;
						//使土板子的z轴为指定最大时的z轴
						T_velocity.z=Mathf.Clamp(T_velocity.z, 1f, 50);
						//使土板子的速度向量等于设置的速度向量
						T_velocity = T_velocity.normalized * m_i_land_velocity;
						// Worked case: a z of 0 clamps to 1, x and y become 0, and normalizing
						// then scaling by 50 gives (0, 0, 50).
						this.rigidbody.velocity = T_velocity;
						//添加背景音效
						play_audio.m_e_audio_state_play = play_audio.m_E_audio_play_state.audio_Scroll_ball;
						m_b_is_Touch_ball = false;
					}
				}
			}
		}

		// The start zone ends at z 4.5: z 4.2 counts as origin, while 4.5 and beyond count as
		// going.
		if (gameObject.transform.position.z < m_i_record_Init_Z+0.5f) {
			Game_enum_judge.m_e_ball_land_v3_begin = Game_enum_judge.m_E_ball_v3_begin.enum_origin;
			
		} else {
			Game_enum_judge.m_e_ball_land_v3_begin = Game_enum_judge.m_E_ball_v3_begin.enum_going;
		}
	}
	//网页和PC端的操作
	public void Game_Play_land_mouse(){

		// A release acts only before launch, and only once the drag has moved the block past z
		// 4.5.
		if (Input.GetMouseButtonUp (0)&& !JudgeGame.m_b_Judge_hit_ball) {

			//表示在球滚动中
			if(transform.position.z > m_i_record_Init_Z+0.5f)
			{
				if(Const1.isFirstInstall < 2){
					Const1.isFirstInstall = Const1.isFirstInstall+1;
					PlayerPrefs.SetInt(GameMenu.save_name_first,Const1.isFirstInstall);
					return;}
				this.transform.rigidbody.angularDrag = 0;
				this.rigidbody.useGravity = true;
				// Start re-arms this flag, so the count drops once per block, not once per
				// release.
				if(ball.m_e_ball_less_count == ball.m_E_ball_less.enum_less){
				UseBallCount.m_i_ball_left_count--;
					ball.m_e_ball_less_count = ball.m_E_ball_less.enum_null;
				}
				T_velocity.x = 0;
				T_velocity.y = 0;
				T_velocity.z=Mathf.Clamp(T_velocity.z, 1f, 50);
				// After clamping, the magnitude lies between 1 and 50, so a z of 40 blocks the
				// launch, while 20 launches at (0, 0, 50).
				if(T_velocity.magnitude < 33){
					T_velocity = T_velocity.normalized * m_i_land_velocity;
					JudgeGame.m_b_Judge_hit_ball = true;
					landcount.m_i_land_play_music = 0;
					this.rigidbody.velocity = T_velocity;
				}
			}
		}
		if (gameObject.transform.position.z < m_i_record_Init_Z+0.5f) {
			Game_enum_judge.m_e_ball_land_v3_begin = Game_enum_judge.m_E_ball_v3_begin.enum_origin;
		} else {
			Game_enum_judge.m_e_ball_land_v3_begin = Game_enum_judge.m_E_ball_v3_begin.enum_going;
		}
		
	}
	/// <summary>
	/// Unity starts this coroutine when the mouse is pressed on this object's collider; it keeps
	/// moving the block until the button is released.
	/// </summary>
	private IEnumerator OnMouseDown()
	{
		Camera camera = Camera.mainCamera;
		// Runs only with a main camera, before launch, and in PC mode, so it never competes with
		// the touch path.
		if (camera && !JudgeGame.m_b_Judge_hit_ball  && AddScene.isPCMODE) {
			//将物体从 World space 转换类 Screen point 
			Vector3 screenPosition = camera.WorldToScreenPoint(
				transform.position);
			//鼠标拖动后更新的屏幕位置
			Vector3 mScreenPosition = new Vector3 (Input.mousePosition.x, screenPosition.y, screenPosition.z);
 			// Z轴位置的差值
			Vector3 T_dist_z = camera.ScreenToWorldPoint(mScreenPosition);
			// x轴的差值
			Vector3 offset_x = camera.ScreenToWorldPoint(mScreenPosition) - transform.position;
			while (Input.GetMouseButton(0))
			{
				mScreenPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPosition.z);
				//鼠标拖动后的y,x轴跟物体间的距离世界坐标差值
				Vector3 offset_z = camera.ScreenToWorldPoint(mScreenPosition) - transform.position;
				// 当前点世界坐标的差值
				Vector3 T_dist_x = camera.ScreenToWorldPoint(mScreenPosition);

				// Vertical mouse travel from the press point becomes lane depth, so dragging
				// upward pushes the block forward.
				float temp_y_z = offset_z.y - T_dist_z.y;
				//物体x轴的坐标差值的平均值
				float temp_x = (offset_x.x + T_dist_x.x) * 0.5f;

				//得到物体的世界坐标，如果当前点消失返回当前点的世界坐标
				Vector3 T_transform = camera.ScreenToWorldPoint (transform.position);
				//瞄准镜的Z轴距离
				if(temp_y_z < m_i_record_Init_Z){
					// The depth is floored at 4, so the block cannot be dragged back behind the
					// start line.
					temp_y_z = m_i_record_Init_Z;
				}
				transform.position = new Vector3(temp_x, transform.position.y, temp_y_z);
				//得到当前点的世界坐标
				Vector3 dist_perfromance = camera.ScreenToWorldPoint (transform.position);
				// Waiting for each fixed update writes the position once per physics step while
				// the button stays held.
				yield return new WaitForFixedUpdate();
			}
		}
	}
}
