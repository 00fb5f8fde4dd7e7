/*
 * A smooth-follow camera run in LateUpdate, after targets have moved. Its yaw and height ease
 * toward the target, and it sits m_f_distance behind along that yaw. It is then clamped to z 20
 * and to x between -1.6 and 1.6.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class MyCameraScripts : MonoBehaviour {
	//用于相机跟随土板子的左跟右
	private const float m_left = -1.6f;
	private const float m_right = 1.6f;

	public Transform m_target;
	public float m_f_distance = 10;
	public float m_f_height = 5;
	public float m_f_heightDamping = 2;
	public float m_f_rotationDanpimg = 3;
	// Use this for initialization
	void Start () {
	
	}
	void LateUpdate () {
		if(m_target == null){
			return;}

		float r_angle = m_target.eulerAngles.y;
		float r_height = m_target.position.y + m_f_height;
		
		//transform是Game主相机，获取主相机当前的欧拉角
		float c_angle = transform.eulerAngles.y;
		
		//获取主相机当前的高度
		float c_height = transform.position.y;
		
		// The blend factor is rate times frame time: 3 × 0.02 = 0.06, so each frame closes 6
		// percent of the gap.
		c_angle = Mathf.LerpAngle(c_angle, r_angle, m_f_rotationDanpimg * Time.deltaTime);
		c_height = Mathf.Lerp(c_height, r_height, m_f_heightDamping * Time.deltaTime);
		
		Quaternion rotation = Quaternion.Euler(0, c_angle, 0);
		transform.position = m_target.position;

		transform.position -= rotation * Vector3.forward*m_f_distance;
		transform.position = new Vector3(transform.position.x, c_height, transform.position.z); 
		// Beyond z 20 the camera snaps to x 0 and z 20 at the eased height.
		if(transform.position.z>20){
			transform.position = new Vector3(0, c_height, 20); 
		}

		if(transform.position.x<m_left){
			transform.position = new Vector3(m_left,transform.position.y,transform.position.z);
			// Clamping the target too keeps the followed object inside the same band.
			m_target.transform.position = new Vector3(m_left,m_target.transform.position.y,m_target.transform.position.z);
		}
		if(transform.position.x>m_right){
			transform.position = new Vector3(m_right,transform.position.y,transform.position.z);
			m_target.transform.position = new Vector3(m_right,m_target.transform.position.y,m_target.transform.position.z);
		}
	}


}
