using UnityEngine;

public class Camefollow : MonoBehaviour
{
	//Plane Follow Game Object
	public static GameObject m_g_Camera_follow;
	//Camera Follow the manule select
	public enum m_E_Camera_follow: int
	{
		ball = 0 ,
		land 	
	}
	//Select Object
	public static m_E_Camera_follow m_E_follow_object;

	/// <summary>
	/// The height damping.
	/// </summary>
	int m_f_heightDamping = 5;

	/// <summary>
	/// The rotation danpimg.
	/// </summary>
	float m_f_rotationDanpimg = 2.0f;

	/// <summary>
	/// The distance.
	/// </summary>
	float m_f_distance = 10.0f;
	// camera rotation limit
	private const float m_left = -1.6f;
	private const float m_right = 1.6f;
	
	private const float m_f_rotation_left = -0.1f;
	private const float m_f_rotation_right = 0.1f;
	private float m_f_rotation_speed;

	// Use this for initialization
	void Start ()
	{	
		//set follow object normal initial is ball
		m_g_Camera_follow = this.gameObject;
		m_f_rotation_speed = 2.0f;
		into_ball_or_land_position (ball.m_ball_object);
	}
	
	/// <summary>
	/// Runs in LateUpdate so the camera is placed after the ball and lane have moved this frame.
	/// </summary>
	void LateUpdate ()
	{	
		if(GameMenu.m_e_follow == GameMenu.m_E_follow_Camera.bowling_camera && Game_enum_judge.m_e_ball_land_v3_begin == Game_enum_judge.m_E_ball_v3_begin.enum_origin)
		{
			this.transform.position = new Vector3(0,0,79);
		}

		//Game Start
		else if(Game_enum_judge.m_e_ball_land_v3_begin == Game_enum_judge.m_E_ball_v3_begin.enum_origin)
		{
			this.transform.position = new Vector3(0,0,-2);
		}

		//Manuel operation
		if (GameMenu.m_e_follow == GameMenu.m_E_follow_Camera.ball_camera) {
			
			//if land Empty,but ball exit camera still follow ball.
			//The game state must be manuel follow
			if(m_E_follow_object == m_E_Camera_follow.ball){
				// The camera follows the ball, or falls back to the ball when no lane object
				// exists.
				into_ball_or_land_position(ball.m_ball_object);				
			}

			if(m_E_follow_object == m_E_Camera_follow.land){

				if(Gameland.m_g_land_object){
					into_ball_or_land_position(Gameland.m_g_land_object);	
				}else{
					if(ball.m_ball_object){
						into_ball_or_land_position(ball.m_ball_object);	
					}
				}
			}
			//Camera Limit

			//front limit
			if (this.transform.position.z > 78f) {
				this.transform.position =  new Vector3 (0f,0f,78f);
			}
			//left Limit
			if (this.transform.position.x < m_left) {
				this.transform.position = new Vector3 (m_left, this.transform.position.y, this.transform.position.z);
			}
			//right limit
			if (this.transform.position.x > m_right) {
				this.transform.position = new Vector3 (m_right, this.transform.position.y, this.transform.position.z);
			}
		}
	}//end LateUpdate

	//Camera to follow ball or land position
	public void into_ball_or_land_position(GameObject m_object)
	{

		if (AddScene.m_Enum_State == AddScene.Game_State.MainMenu) {
			//Main Menu Camera Left Right Wawing
			this.transform.Rotate(Vector3.down * m_f_rotation_speed * Time.deltaTime); 
			
			// rotation.y is a quaternion component, not degrees. The sway reverses once it passes
			// ±0.1.
			if(this.transform.rotation.y < m_f_rotation_left){
				m_f_rotation_speed = -m_f_rotation_speed;
			}
			if(this.transform.rotation.y > m_f_rotation_right){
				m_f_rotation_speed = -m_f_rotation_speed;
			}
		} else {
			if (this.transform) {
				
				this.transform.rotation = Quaternion.identity;
				// Exceptions are swallowed, so a missing or destroyed target just leaves the
				// camera where it was this frame.
				try {
					
					//Camera Set Ball Position
					float wantedRotationAngle = m_object.transform.eulerAngles.y;
					float wantedHeight = m_object.transform.position.y + m_f_heightDamping;
					
					float currentRotationAngle = this.transform.eulerAngles.y;
					float currentHeight = this.transform.position.y;
					
					currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, m_f_rotationDanpimg * Time.deltaTime);
					currentHeight = Mathf.Lerp (currentHeight, wantedHeight, m_f_heightDamping * Time.deltaTime);
					
					Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
					
					this.transform.position = m_object.transform.position;
					this.transform.position -= currentRotation * Vector3.forward * m_f_distance;
					this.transform.position = new Vector3 (this.transform.position.x, currentHeight, this.transform.position.z);
					
					// This replaces the damped position above with a fixed offset of 4 up and 6
					// behind the target.
					this.transform.position = new Vector3 (m_object.transform.position.x,
					                                       m_object.transform.position.y + 4,
					                                       m_object.transform.position.z - 6);
					
				} catch (System.Exception) {
				}
			}
		}
	}
}
