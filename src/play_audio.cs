/*
 * Owns the game's sounds. Start adds eight AudioSources to this object and loads their clips from
 * Resources under music/. Each is set not to play on awake and to full volume, and only the
 * background and level music loop. Other code asks for a sound by setting the static m_e_audio or
 * m_e_audio_state_play, or by calling a static source directly. Update serves each enum request
 * once and resets it to audio_null. Win and fail jingles and flags from bolletcollider and
 * JudgeGame_win_fail also pause the level music or stop the rolling sound.
 */
using UnityEngine;

public class play_audio : MonoBehaviour
{
	private AudioSource m_audio_background;
	private AudioSource m_audio_level_play;
	private AudioSource m_audio_hit_ball_play;
	public static AudioSource m_audio_win_music;
	public static AudioSource m_audio_fail_music;
	public static AudioSource m_audio_boom_play;
	public static AudioSource m_audio_sayest_hit_ball_play;
	public static AudioSource m_audio_plural_hit_ball_play;
	private AudioClip m_ac_win;
	private AudioClip m_ac_fail;
	// just a event is true;event is audio liao just switch by `m_e_audio_play enum`
	public enum m_E_audio_play
	{
		// null
		audio_null,
		// begin play
		audio_begin_play,
		// begin pause
		audio_begin_pause,
		// begin continue
		audio_begin_continue,
		// begin stop
		audio_begin_stop,
		// begin lever play
		audio_play_game,
		// pause  
		audio_play_pause,
		// continue
		audio_play_continue,
		// stop
		audio_stop,
		audio_select_music,
	}
	/// <summary>
	/// Update acts only on audio_begin_play and audio_select_music; any other value stays set with
	/// no effect here.
	/// </summary>
	public static m_E_audio_play m_e_audio;
	/*
	 * judge audio whether the play in this scene 
	 * */
	public enum m_E_audio_play_state
	{
		// null
		audio_null,
		audio_Scroll_ball,
		audio_sayest_hit_ball,
		audio_plural_hit_ball,
		audio_win_interface,
		audio_fail_interface,
	}
	/// <summary>
	/// Holds one request at a time, so a second request set in the same frame replaces the first
	/// before Update sees it.
	/// </summary>
	public static m_E_audio_play_state m_e_audio_state_play;
	/*
	 * judge audio whether the play in this scene 
	 * */
	// Use this for initialization
	void Start ()
	{
		m_audio_background = gameObject.AddComponent<AudioSource> ();			
		m_audio_level_play = gameObject.AddComponent<AudioSource> ();
		m_audio_hit_ball_play = gameObject.AddComponent<AudioSource> ();
		m_audio_boom_play = gameObject.AddComponent<AudioSource> ();
		// The win, fail, boom and hit sources are static so other classes can play them, as
		// bolletcollider does with the boom; they point at this instance's components.
		m_audio_win_music = gameObject.AddComponent<AudioSource> ();
		m_audio_fail_music = gameObject.AddComponent<AudioSource> ();
		m_audio_sayest_hit_ball_play = gameObject.AddComponent<AudioSource> ();
		m_audio_plural_hit_ball_play = gameObject.AddComponent<AudioSource> ();
		AudioClip ac_background = Resources.Load ("music/gameing", typeof(AudioClip)) as AudioClip;
		AudioClip ac_level = Resources.Load ("music/opengame", typeof(AudioClip)) as AudioClip;
		AudioClip ac_hit_ball = Resources.Load ("music/scroll", typeof(AudioClip)) as AudioClip;
		AudioClip ac_boom = Resources.Load ("music/boon", typeof(AudioClip)) as AudioClip;
		m_ac_win = Resources.Load ("music/win", typeof(AudioClip)) as AudioClip;
		m_ac_fail = Resources.Load ("music/fail", typeof(AudioClip)) as AudioClip;
		AudioClip ac_sayest = Resources.Load ("music/sayest", typeof(AudioClip)) as AudioClip;	
		AudioClip ac_plural = Resources.Load ("music/plural", typeof(AudioClip)) as AudioClip;		
		m_audio_plural_hit_ball_play.clip = ac_plural;
		m_audio_plural_hit_ball_play.playOnAwake = false;
		m_audio_plural_hit_ball_play.loop = false;
		m_audio_plural_hit_ball_play.bypassEffects = true;
		m_audio_plural_hit_ball_play.volume = 1;

		
		m_audio_sayest_hit_ball_play.clip = ac_sayest;
		m_audio_sayest_hit_ball_play.playOnAwake = false;
		m_audio_sayest_hit_ball_play.loop = false;
		m_audio_sayest_hit_ball_play.bypassEffects = true;
		m_audio_sayest_hit_ball_play.volume = 1;

		m_audio_fail_music.clip = m_ac_fail;
		m_audio_fail_music.playOnAwake = false;
		m_audio_fail_music.loop = false;
		m_audio_fail_music.bypassEffects = true;
		m_audio_fail_music.volume = 1;


		m_audio_win_music.clip = m_ac_win;
		m_audio_win_music.playOnAwake = false;
		m_audio_win_music.loop = false;
		m_audio_win_music.bypassEffects = true;
		m_audio_win_music.volume = 1;

		m_audio_boom_play.clip = ac_boom;
		m_audio_boom_play.playOnAwake = false;
		m_audio_boom_play.loop = false;
		m_audio_boom_play.bypassEffects = true;
		m_audio_boom_play.volume = 1;


		m_audio_hit_ball_play.clip = ac_hit_ball;
		m_audio_hit_ball_play.playOnAwake = false;
		m_audio_hit_ball_play.loop = false;
		m_audio_hit_ball_play.bypassEffects = true;
		m_audio_hit_ball_play.volume = 1;
		
		m_audio_background.clip = ac_background;
		m_audio_background.playOnAwake = false;
		m_audio_background.loop = true;
		m_audio_background.bypassEffects = true;
		m_audio_background.volume = 1;


		m_audio_level_play.clip = ac_level;
		m_audio_level_play.playOnAwake = false;
		m_audio_level_play.loop = true;
		m_audio_level_play.bypassEffects = true;
		m_audio_level_play.volume = 1;
		// Starts as audio_select_music so the first Update plays the background music.
		m_e_audio = m_E_audio_play.audio_select_music;
	}

	
	// Update is called once per frame
	void Update ()
	{
		/*
		 * backgroound play和s.j 碰撞 stop, 保证终止式Pause暂停仍能播放声效
		 * 
		 * */
		if (m_e_audio == m_E_audio_play.audio_begin_play) {
			// Background and level music are switched so only one plays at a time, and a win or
			// fail jingle still playing ends.
			m_audio_background.Stop ();
			m_audio_win_music.Stop ();
			m_audio_fail_music.Stop ();
			m_audio_level_play.Play ();
			m_e_audio = m_E_audio_play.audio_null;
		}
		/*
		 * level music play
		 * */
		if (m_e_audio == m_E_audio_play.audio_select_music) {
			// Each of these two requests stops the other track before playing its own, so only one
			// of them plays.
			m_audio_level_play.Stop ();
			m_audio_background.Play ();
			m_e_audio = m_E_audio_play.audio_null;
		}

		/*
		 *scroll ball music 
		 * */
		if (m_e_audio_state_play ==  m_E_audio_play_state.audio_Scroll_ball) {
			m_audio_background.Stop ();
			m_audio_hit_ball_play.Play ();
			// The level music drops to 0.3 under the sound effect; this class sets it back to 1
			// only in Start.
			m_audio_level_play.volume = 0.3f;
			m_e_audio_state_play =  m_E_audio_play_state.audio_null;
		}
		if (m_e_audio_state_play ==  m_E_audio_play_state.audio_win_interface) {
			// Pause rather than Stop keeps the level music's place while the jingle plays.
			m_audio_level_play.Pause ();
			m_audio_win_music.PlayOneShot (m_ac_win);
			m_e_audio_state_play =  m_E_audio_play_state.audio_null;
		}
		if (m_e_audio_state_play ==  m_E_audio_play_state.audio_fail_interface) {
			m_audio_level_play.Pause ();
			m_audio_fail_music.PlayOneShot (m_ac_fail);
			m_e_audio_state_play =  m_E_audio_play_state.audio_null;
		}
		// Only one state can be pending, and each branch clears it, so at most one of these
		// branches runs per frame.
		if(m_e_audio_state_play == m_E_audio_play_state.audio_sayest_hit_ball)
		{
			m_audio_level_play.volume = 0.3f;
			m_audio_sayest_hit_ball_play.Play();
			m_e_audio_state_play = m_E_audio_play_state.audio_null;
		}
		if(m_e_audio_state_play == m_E_audio_play_state.audio_plural_hit_ball)
		{
			m_audio_level_play.volume = 0.3f;
			m_audio_plural_hit_ball_play.Play();
			m_e_audio_state_play = m_E_audio_play_state.audio_null;
		}


		// While a win or fail jingle plays, the level music stays paused.
		if ((m_audio_win_music != null && m_audio_win_music.isPlaying) || (m_audio_fail_music != null && m_audio_fail_music.isPlaying)) {
			// Checked every frame, so the level music stays paused for as long as either jingle
			// source reports playing.
			m_audio_level_play.Pause ();
		}


		if (bolletcollider.m_b_play_music) {
			// This class does not clear bolletcollider.m_b_play_music, so while it stays true the
			// rolling sound is stopped every frame.
			m_audio_hit_ball_play.Stop ();
		}

		if (JudgeGame_win_fail.m_b_judge_ball_scroll_space) {
			m_audio_hit_ball_play.Stop ();
			// The flag is consumed here so the stop happens once per request.
			JudgeGame_win_fail.m_b_judge_ball_scroll_space = false;
		}
	}
}
