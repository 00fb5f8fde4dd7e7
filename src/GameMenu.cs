/*
 * Runs the game's whole immediate-mode GUI. Each OnGUI call scales a 480×800 layout to the screen,
 * picks the screen from AddScene.m_Enum_State (main menu, in game or level select), then picks the
 * panel from the static sub-state m_E_Menu. Most buttons share one pattern: a click stores a value
 * in the shared static m_E_button_State; later calls draw an enlarged copy and add Time.deltaTime
 * to m_f_Set_Game_Time through System_Time; once a threshold passes, the action runs and both are
 * reset. Many transitions only set a state, such as load_land, next_level or again_Game, that
 * OnGUI itself does not draw. Progress, item counts and coins live in statics of recordlevel,
 * landcount, Sweep_Clear and Const1; readGameRecord restores them in Start and Save_Game_Data
 * writes them to PlayerPrefs.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour {
	
	/// <summary>
	/// This class assigns only game_delete_hinder_and_hinder, when a level is picked on the select
	/// screen and when the win panel's next-level button advances to the next level.
	/// </summary>
	public enum m_E_Game_ice_State
	{
		Ice_Null_state=0,
		game_delete_ice_load_ball,
		game_delete_hinder_and_hinder,
		game_delete_Ice_load_bowling_and_delete_all_ordinary_bowling,
	}
	public enum m_E_Game_quit_not_clear_lock
	{
		lock_Null_state=0,
		lock_not_clear,
	}
	/// <summary>
	/// Sub-state under AddScene.m_Enum_State. In the main menu OnGUI draws main_normal,
	/// game_shopping, exit_game and game_rank. In game it draws game_normal, win_menu, fail_menu,
	/// game_shopping, game_pause and Show_Clear_shopping_level_Star_menu. Values such as load_land,
	/// game_Ice_ball, game_delete_hinder, next_level, win_reGame, again_Game and game_current_level
	/// are assigned here but have no drawing branch in OnGUI.
	/// </summary>
	public enum m_E_Game_Menu_State//游戏菜单的状态
	{
		Null_menu=0,
		main_normal,//开始界面
		game_rank,
		game_pause,//选择界面
		game_normal,
		exit_game,
		
		Show_Clear_shopping_level_Star_menu,
		win_menu,//成功界面
		fail_menu,//失败界面
		load_land,//载入地
		load_ball,//载入moqui
	 	win_reGame,
		next_level,
		select_level,
		game_begin,//进入之后
		game_current_level,
		
		
		game_Ice_ball,
		game_add_ball,
		again_Game,
		game_shopping,
		game_delete_hinder,
	}
	/// <summary>
	/// Records which button's press delay is running. Because it is one shared static, only one
	/// delayed action can be pending at a time, and a new click replaces the old value. Each
	/// handler resets it to button_null when its delay ends.
	/// </summary>
	public enum m_E_Game_Menu_button_State//游戏界面选择菜单界面的状态
	{
		button_null=0,
		button_Shopping_addCoin,
		button_select_Game_return_down,//界面选择界面的返回键
		
		button_Shopping_return_down,
		button_game_begin_down,
		button_Shopping_add_Sweep_down,
		button_Shopping_add_land_down,
		
		button_win_return_down,
		button_next_to_level_down,
		button_again_game_down,
		button_current_level_down,
		
		game_level_win,
		button_shopping_down,
		button_about_down,
		button_win_select,
		button_return_game,
		button_select_level,
		button_game_main_menu,
		button_game_sweeper_down,
		button_shopping_clear_lock_down,
		button_shopping_clear_lock_Quit_down,
		button_win_shopping_menu_down,
		button_fail_menu_down
	}
	/// <summary>
	/// The shop code assigns only Shopping_button_0 (idle), Shopping_button_down (an item is
	/// pressed), Shopping_button_close (a popup's close is pressed) and Shopping_button_buyNow.
	/// </summary>
	public enum m_E_Game_Shopping_button_State
	{
		Shopping_button_0=0,
		Shopping_button_close,
		Shopping_button_buyNow,
		Shopping_button_down,
		Shopping_button_1,
		Shopping_button_2,
		Shopping_button_3,
		Shopping_button_4,
		Shopping_button_5,
		Shopping_button_6,
		Shopping_button_7,
		Shopping_button_8,
		Shopping_button_9,
		Shopping_button_10,
		Shopping_button_11,
		Shopping_button_12,
	}
	/// <summary>
	/// Sets where the shop's return button leads. Game_win, Game_fail, Game_tool and
	/// Game_Star_Begin_Menu each map to a menu state in Game_Shopping. For any other value, Null
	/// included, the return only clears the button state and leaves m_E_Menu as it was.
	/// </summary>
	public enum m_E_Game_Shopping_return_Game_State//游戏界面选择菜单界面的状态
	{
		Shopping_Return_Game_Null=0,
		Shopping_Return_main_menu,
		Shopping_Return_Game_menu,
		Shopping_Return_Game_win,
		Shopping_Return_Game_fail,
		Shopping_Return_Game_tool,
		Shopping_Return_Game_Star_Begin_Menu,
	}
	public enum m_E_Game_page_right_left
	{
		game_page_null=0,
		game_page_left,
		game_page_right  
	}
	public enum m_E_Game_Menu_Draw_Srar_State
	{
		null_srat=0,
		draw_star=1
	}
	public enum m_E_follow_Camera//相机跟随
	{
		ball_camera=0,
		bowling_camera,
	}

	public enum m_e_Turn_page
	{
		null_page = 0,
		one_page = 1,
		two_page = 2,
		three_page = 3,
		}

	/// <summary>
	/// 13 rows of 5 columns give the 65 level buttons, the same count as the 65-slot star and score
	/// arrays.
	/// </summary>
	const int m_i_bollet_row = 13;//行数
	const int m_i_bollet_col = 5;//列数
	const int m_i_bollet_space_x = 80;//子坐标x轴的距离
	const int m_i_bollet_space_y = 130;//子的坐标y
	const int m_i_star_left = 40;//小星星左边的距离
	const int m_i_star_up = 290;//小星星到上边的距离
	const int m_i_star_width = 20;//小星星的宽度
	const int m_i_star_height = 20;//小星星的高度
	const int m_i_star_space_three = 20;
	const int m_i_star_space = 30;
	const int localbig = 15;

	private UnityEngine.GUISkin 	m_main_Skin;				//游戏主皮肤
	private Texture2D 				m_game_fail_background;		//失败画面的背景
	private Texture2D 				m_game_success_background;	//成功界面的背景
	private Texture2D 				m_T_path_back;				//选择界面的背景
	private Texture2D 				m_T_ball_bowling;				//选择界面的保龄球
	private Texture2D 				m_T_land_background;		//游戏出现的框图
	private Texture2D 				m_T_success_background;
	private Texture2D 				m_T_Shopping_background;
	private Texture2D 				m_T_show_Star_all_count;
	private Texture2D 				m_T_shopping_clear_level_1;
	private Texture2D 				m_T_shopping_clear_level_2;
	private Texture2D 				m_T_shopping_clear_level_3;
	private Texture2D 				m_T_main_up_name;
	private Texture2D 				m_T_star;
	private Texture2D 				m_T_Quit_Game;
	private Texture2D 				m_T_Quit_Game_characters;
	
	public static int				m_i_Select_level=0;		//选择的关卡
	public static float             m_f_Touch_begin_x;
	public static float             m_f_Touch_move_x;
	public static float				m_f_Touch_count_x;		//觸摸的時間
	public static bool				m_b_Select_State;
	private bool					m_b_test=false;							
	/// <summary>
	/// Signed step for the two bouncing arrows on the start screen. Star_Begin_Menu flips its sign
	/// when either arrow reaches a bound, so both arrows always move in opposite directions at the
	/// same speed.
	/// </summary>
	public static float				m_f_move_x;							//子左右的距离					
	/// <summary>
	/// Shared press timer. System_Time adds Time.deltaTime to it on each call, and the handler that
	/// sees its threshold passed resets it to 0.
	/// </summary>
	public static float				m_f_Set_Game_Time;						
	/// <summary>
	/// Last style chosen by type_ball. It is kept when m_i_change_screen matches no colour
	/// constant.
	/// </summary>
	public static string			m_s_type_ball;
	//记录游戏状态
    public static GameMenu.m_E_Game_Menu_State 				m_E_Menu; //游戏菜单的状态
	
	public static GameMenu.m_E_Game_ice_State		m_E_ice_Menu; //游戏菜单的状态
	
    public static GameMenu.m_E_Game_page_right_left m_game_page_play;//游戏界面缓慢移动
    public static GameMenu.m_E_Game_Menu_button_State		m_E_button_State = m_E_Game_Menu_button_State.button_null;//游戏菜单选项的状态
    public static GameMenu.m_E_Game_Shopping_button_State		m_E_Shopping_State;//游戏购买界面
    public static GameMenu.m_E_Game_Shopping_return_Game_State		m_E_Shopping_Return_Game_State = m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_Null;//游戏购买界面
    public m_e_Turn_page m_e_page=m_e_Turn_page.null_page;
    public static GameMenu.m_E_follow_Camera		m_e_follow;
	/// <summary>
	/// Cycles between 0 and 1 on the amplifly button; 1 means the camera follows the bowling
	/// target. Leaving a level through the pause or win panels sets it back to 0.
	/// </summary>
	public static int				m_i_change_camera=0;//相机的先后
	public static float				m_f_move_left=35f;						//向左移动物体
	public static float				m_f_move_right=385f;					//向右移动物体
	/// <summary>
	/// Index of the chosen scene colour, from 0 to AddScene.m_i_screen_count - 1. It chooses the
	/// land button style, the ball icon style through type_ball, and AddScene.m_e_change_screen
	/// through change_add_change.
	/// </summary>
	public static int				m_i_change_screen=0;					//改变屏幕的顔色
	private int isHaveAnimationIndex; //判断动画中的那个透明按钮被按下
	private string isHaveAnimationName; //判断动画中的那个透明按钮被按下的名字
	public Texture2D tex_selectStage_small;
	public Texture2D tex_selectStage_big;
	/// <summary>
	/// Position of the first page dot under the level grid. show_select_level_point places the
	/// other three dots 30 units apart to its right.
	/// </summary>
	public Rect rect_small;
	public float scrollVelocity = 0;
	/// <summary>
	/// Only x is used. It is the horizontal offset of the level pages: dragging keeps it between 0
	/// and -1440, and page n rests at n × -480.
	/// </summary>
	public Vector2 ScrollPosition = Vector2.zero;
	public float timeTouchPhaseEnded = 0;
	public float inertiaDuration = 0.5f;
	public Vector2 lastDeltaPos = new Vector2(0, 0);
	/// <summary>
	/// Page shown on the select screen, 0 to 3. It changes only when a slide animation finishes or
	/// when callers copy willNextStage into it before setCurrentPage.
	/// </summary>
	public int selectStage_currentPage=0;
	/// <summary>
	/// isStartAnimation, willNextStage and moveState drive the page slide. moveState is 0 when
	/// idle, -1 while sliding to the next page and 1 while sliding to the previous one. Touches are
	/// ignored until it is back to 0.
	/// </summary>
	public bool isStartAnimation = false;
	public int willNextStage = 0;
	/// <summary>
	/// Touch x at TouchPhase.Began; the sign of the end x minus this value gives the swipe
	/// direction. offsetInit is the touch x minus the scroll offset, so a drag keeps the grabbed
	/// point under the finger.
	/// </summary>
	public float startPostion = 0;
	public float offsetInit = 0;
	public float moveState = 0;

	/// <summary>
	/// Set to the selected level index when the fail panel's retry fires.
	/// </summary>
	public static int				m_i_Return_Current_Game=0;
	public Texture2D tex_rank;
	public Texture2D tex_shopping_buySuccess;
	public Texture2D tex_shopping_buyFail;
	/// <summary>
	/// Shop view: 0 shows the live item grid, 1 the purchase-success popup and -1 the
	/// not-enough-coins popup. In any value other than 0 the grid is drawn without reacting to
	/// clicks.
	/// </summary>
	public int isShowMState;
	/// <summary>
	/// Price of the pressed item. Game_Shopping sets it during the price check and subtracts it
	/// from Const1.dianjin_MCoin when the purchase goes through; it keeps the last price between
	/// purchases.
	/// </summary>
	public int willJianDiao;
	public Texture2D tex_word1;
	public Texture2D tex_word2;
	/// <summary>
	/// These six pictures appear only in the popup views, drawn in grid slots 3 to 8 in place of
	/// those item buttons.
	/// </summary>
	public Texture2D tex_shopping_9land;
	public Texture2D tex_shopping_15land;
	public Texture2D tex_shopping_20land;
	public Texture2D tex_shopping_3saoba;
	public Texture2D tex_shopping_5saoba;
	public Texture2D tex_shopping_7saoba;
	
	public static int m_i_add_first_store=0;
	
	private Get_level_list m_level_level = new Get_level_list();//获得当前选择的价钱
	/// <summary>
	/// These three rects are the one-, two- and three-star slots, each m_i_star_width (20)
	/// wide and placed side by side from x = 40.
	/// </summary>
	private Rect m_level_rect_left = new Rect(m_i_star_left,m_i_star_up,m_i_star_width,m_i_star_height);
	private Rect m_level_rect_middle = new Rect(m_i_star_left + m_i_star_width * 1f,m_i_star_up,m_i_star_width,m_i_star_height);
	private Rect m_level_rect_right = new Rect(m_i_star_left+ m_i_star_width * 2f,m_i_star_up,m_i_star_width,m_i_star_height);
	/// <summary>
	/// Resets the menu statics, loads every texture from Resources and restores saved progress. The
	/// page is then snapped to willNextStage and the state set to the main menu. Last, the running
	/// Android activity is reached through UnityPlayer.currentActivity and its showMiniBanner
	/// method is called.
	/// </summary>
	void Start () 
	{
		//初始化状态
		m_b_Select_State = true;//關閉界面切換
		//允许多个触摸点
        Input.multiTouchEnabled = true;
		m_game_page_play = m_E_Game_page_right_left.game_page_null;
		m_b_test=false;
		//初始化皮肤
		m_main_Skin=Resources.Load("GUISkin/Gamemenu")as GUISkin;
        m_pause_background=(Texture2D)Resources.Load("changepause/x");
        m_game_fail_background=(Texture2D)Resources.Load("changefail/spacefail");
        m_game_success_background=(Texture2D)Resources.Load("Gameimage/success/backgroundfail");
        m_T_path_back=(Texture2D)Resources.Load("level/6");
        m_T_ball_bowling=(Texture2D)Resources.Load("level/3");
       m_T_land_background=(Texture2D)Resources.Load("changepause/m");
        
        
		m_T_main_up_name=(Texture2D)Resources.Load("mainInterspace/mainname");
		m_T_star=(Texture2D)Resources.Load("Gameimage/level/newstart");
		m_T_success_background=(Texture2D)Resources.Load("changesuccess/r");
		m_T_Shopping_background=(Texture2D)Resources.Load("shopping/main");
		m_T_show_Star_all_count=(Texture2D)Resources.Load("changelevel/ban");
		m_T_Quit_Game = (Texture2D)Resources.Load("quit/4");
		m_T_Quit_Game_characters = (Texture2D)Resources.Load("quit/1");
		m_T_shopping_clear_level_1=(Texture2D)Resources.Load("level_clear_lock/1");
		m_T_shopping_clear_level_2=(Texture2D)Resources.Load("level_clear_lock/2");
		m_T_shopping_clear_level_3=(Texture2D)Resources.Load("level_clear_lock/3");
		//大關卡
		tex_selectStage_small =  Resources.Load("selectStage_small") as Texture2D;
		tex_selectStage_big=Resources.Load("selectStage_big") as Texture2D;

		rect_small =new Rect(184f, 747f, 14, 14);
		
		// Three digit sets are loaded, indexed 0 to 9 by getValue, get_transparent_math_Value and
		// Shopping_math_getValue. Resources.Load gives null for a path it cannot find, so a
		// missing file leaves that digit null.
		m_T_into0=Resources.Load("math/0") as Texture;
		m_T_into1=Resources.Load("math/1") as Texture;
		m_T_into2=Resources.Load("math/2") as Texture;
		m_T_into3=Resources.Load("math/3") as Texture;
		m_T_into4=Resources.Load("math/4") as Texture;
		m_T_into5=Resources.Load("math/5") as Texture;
		m_T_into6=Resources.Load("math/6") as Texture;
		m_T_into7=Resources.Load("math/7") as Texture;
		m_T_into8=Resources.Load("math/8") as Texture;
		m_T_into9=Resources.Load("math/9") as Texture;
		
		m_T_shopping_math_000=Resources.Load("level_clear_lock/000") as Texture;
		m_T_shopping_math_001=Resources.Load("level_clear_lock/001") as Texture;
		m_T_shopping_math_002=Resources.Load("level_clear_lock/002") as Texture;
		m_T_shopping_math_003=Resources.Load("level_clear_lock/003") as Texture;
		m_T_shopping_math_004=Resources.Load("level_clear_lock/004") as Texture;
		m_T_shopping_math_005=Resources.Load("level_clear_lock/005") as Texture;
		m_T_shopping_math_006=Resources.Load("level_clear_lock/006") as Texture;
		m_T_shopping_math_007=Resources.Load("level_clear_lock/007") as Texture;
		m_T_shopping_math_008=Resources.Load("level_clear_lock/008") as Texture;
		m_T_shopping_math_009=Resources.Load("level_clear_lock/009") as Texture;
		
		m_T_Transpa_into0=Resources.Load("gametool/0") as Texture;
		m_T_Transpa_into1=Resources.Load("gametool/1") as Texture;
		m_T_Transpa_into2=Resources.Load("gametool/2") as Texture;
		m_T_Transpa_into3=Resources.Load("gametool/3") as Texture;
		m_T_Transpa_into4=Resources.Load("gametool/4") as Texture;
		m_T_Transpa_into5=Resources.Load("gametool/5") as Texture;
		m_T_Transpa_into6=Resources.Load("gametool/6") as Texture;
		m_T_Transpa_into7=Resources.Load("gametool/7") as Texture;
		m_T_Transpa_into8=Resources.Load("gametool/8") as Texture;
		m_T_Transpa_into9=Resources.Load("gametool/9") as Texture;
		//是否可以过关
		m_b_through_level=false;
		m_i_change_screen=0;
		JudgeGame_win_fail.m_b_judge_win_fail_no_add=false;
		//初始化星星
		recordlevel.m_i_Array_level_star = new int[65];
		
		m_f_move_left=35f;
		m_f_move_right=385f;
		m_f_move_x=1;
		// The star array is replaced by a fresh 65-slot one and every slot set to -1, the mark
		// every star sum and save loop treats as no record. Scores get the same fill below.
		for(int i = 0; i < recordlevel.m_i_Array_level_star.Length; i++)
		{ 
			recordlevel.m_i_Array_level_star[i]= -1; 
		}
		m_i_change_camera=0;
		for(int i = 0; i< scorePerStage.Length; i++)
		{
			scorePerStage[i]=-1;
		}
		
		// Must come after the -1 fills, because it overwrites only the entries that have saved
		// keys and leaves the rest at -1.
		readGameRecord();
		// setCurrentPage snaps ScrollPosition.x to willNextStage × -480; with willNextStage at 0
		// the select screen opens on page 0.
		selectStage_currentPage = willNextStage;
		setCurrentPage();
		//记录状态
		AddScene.m_Enum_State=AddScene.Game_State.MainMenu;
		m_E_Menu=m_E_Game_Menu_State.main_normal;//
		
		tex_rank=Resources.Load("rankd", typeof(Texture2D)) as Texture2D;
		
		tex_shopping_buySuccess=Resources.Load("shopping/buySuccess", typeof(Texture2D)) as Texture2D;
		tex_shopping_buyFail=Resources.Load("shopping/Mbuzu", typeof(Texture2D)) as Texture2D;
		isShowMState=0;
		
		tex_word1=Resources.Load("shopping/word1", typeof(Texture2D)) as Texture2D;
		tex_word2=Resources.Load("shopping/word2", typeof(Texture2D)) as Texture2D;
		
		
		tex_shopping_9land=Resources.Load("shopping/l4", typeof(Texture2D)) as Texture2D;
		tex_shopping_15land=Resources.Load("shopping/l5", typeof(Texture2D)) as Texture2D;
		tex_shopping_20land=Resources.Load("shopping/l6", typeof(Texture2D)) as Texture2D;
		
		tex_shopping_3saoba=Resources.Load("shopping/b1", typeof(Texture2D)) as Texture2D;
		tex_shopping_5saoba=Resources.Load("shopping/b2", typeof(Texture2D)) as Texture2D;
		tex_shopping_7saoba=Resources.Load("shopping/b3", typeof(Texture2D)) as Texture2D;
		
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("showMiniBanner","2");
		
	}


	/// <summary>
	/// Unity calls this for each GUI event, possibly several times a frame, so every counter, timer
	/// and slide step in this class advances per call rather than per frame. The matrix scales a
	/// fixed 480×800 layout, the size the rank screen and shop fill, to the real screen, so every
	/// Rect here is in those units.
	/// </summary>
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Const1.getGameScale(false, 0), Const1.getGameScale(false, 1), 1));

		
		GUI.skin=m_main_Skin;
		// AddScene.m_Enum_State picks the screen; m_E_Menu then picks the panel drawn within it.
		switch(AddScene.m_Enum_State)
		{
			case AddScene.Game_State.MainMenu:
				if(m_E_Menu==m_E_Game_Menu_State.main_normal)
				{
					Star_Begin_Menu();
				}
				 else if(m_E_Menu==m_E_Game_Menu_State.game_shopping)
				{
					Game_Shopping();
					
				}
				else if(m_E_Menu==m_E_Game_Menu_State.exit_game)
				{
					// The quit dialog is drawn over a live start menu, so the start menu's buttons
					// still react under it.
					Star_Begin_Menu();
					Game_Quit();
				}
				else  if(m_E_Menu==m_E_Game_Menu_State.game_rank)
				{
					Game_rank();	
				}
			break;
			case AddScene.Game_State.Gameing:
				if(m_E_Menu==m_E_Game_Menu_State.game_normal)
				{
					Game_Tool();
					show_ball(UseBallCount.m_i_ball_left_count,type_ball());
					
				
					// Const1.isFirstInstall selects a hint picture: 0 shows tex_word1, 1 shows
					// tex_word2, and any other value shows neither.
					if(Const1.isFirstInstall==0)
					{
						GUI.DrawTexture(new Rect(145f,425f,265f,143f),tex_word1);
					}else if(Const1.isFirstInstall==1){
						GUI.DrawTexture(new Rect(79f,658f,230f,137f),tex_word2);
					}
				}
				else if(m_E_Menu==m_E_Game_Menu_State.win_menu)
				{
					Game_win_Interface();
				}
				else if(m_E_Menu==m_E_Game_Menu_State.fail_menu)
				{
					Game_fail_Interface();
				}
				else if(m_E_Menu==m_E_Game_Menu_State.game_shopping)
				{
					Game_Shopping();
				}
				else if(m_E_Menu==m_E_Game_Menu_State.game_pause)
				{
					Game_Select_Menu();
				}
				else if(m_E_Menu==m_E_Game_Menu_State.Show_Clear_shopping_level_Star_menu)
				{
					Shopping_by_through_Level();
				}
				
				// Behind the win, fail, pause and unlock panels, the side tools and ball icons are
				// redrawn as plain buttons whose click results are ignored. They stay visible but
				// do nothing.
				if(m_E_Menu==m_E_Game_Menu_State.win_menu 
				   ||	m_E_Menu==m_E_Game_Menu_State.fail_menu
				   ||	m_E_Menu==m_E_Game_Menu_State.game_pause
				   ||	m_E_Menu==m_E_Game_Menu_State.Show_Clear_shopping_level_Star_menu)
				{
					if(m_i_change_screen==0)
					{
							////顏色場景
						GUI.Button( new Rect(408f,110f,59f,61f),string.Empty,"landnew");
					}
					else if(m_i_change_screen==AddScene.m_i_blue)
					{
						////顏色場景
						GUI.Button( new Rect(408f,110f,59f,61f),string.Empty,"blue_land");
					}
					else if(m_i_change_screen==AddScene.m_i_yellow)
					{
						////顏色場景
						GUI.Button( new Rect(408f,110f,59f,61f),string.Empty,"yellow_land");
					}
					else if(m_i_change_screen==AddScene.m_i_purple)
					{
						////顏色場景
						GUI.Button( new Rect(408f,110f,59f,61f),string.Empty,"purple_land");
					}
					
					Show_Game_land_count();
					
					GUI.Button(new Rect(410f,185f,58f,56f),string.Empty,"shaoba");
					Show_Game_Sweep_count();
					GUI.Button(new Rect(415f,246f,62f,83f),string.Empty,"amplifly");
					
					show_ball(UseBallCount.m_i_ball_left_count,type_ball());
				}
				break;
			case AddScene.Game_State.GameSelect:
				show_select_level_menu();
				show_select_level_point();
				break;	
		}
	}
	
	/// <summary>
	/// Full-screen rank picture with one return button. After 0.5 s of press delay it returns to
	/// the main menu.
	/// </summary>
	public void Game_rank()
	{
		GUI.DrawTexture(new Rect(0f,0f,480f,800f), tex_rank,ScaleMode.StretchToFill);
			
		if(GUI.Button(new Rect(402f,738f,63f,64f),string.Empty,"wreturngame"))
		{
				
			m_E_button_State =m_E_Game_Menu_button_State.button_select_Game_return_down;
		}
			
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_select_Game_return_down)
		{
				GUI.Button(new Rect(387f,723f,93f,94f),string.Empty,"wreturngame");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0.5f )
				{
					m_f_Set_Game_Time =0;
					AddScene.m_Enum_State=AddScene.Game_State.MainMenu;
					m_E_Menu=m_E_Game_Menu_State.main_normal;
				}
		}
	}

	//游戏退出界面
	public void Game_Quit()
	{
		// Quit dialog drawn on top of the start menu by the exit_game branch of OnGUI.
		GUI.DrawTexture(new Rect(100f,292f,315f,238f),  m_T_Quit_Game,ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect(150f,360f,205f,25f),  m_T_Quit_Game_characters,ScaleMode.StretchToFill);
			
		// Application.Quit closes the player in a built game; in the editor it does nothing.
		if(GUI.Button(new Rect(136f,425f,105f,51f),string.Empty,"quit"))
		{
				
			//退出游戏
			Application.Quit();
		}
		// Continue only sets main_normal; the start menu under the dialog is drawn in both states
		// anyway.
		if(GUI.Button(new Rect(256f,425f,105f,51f),string.Empty,"continue"))
		{
				
			//继续游戏游戏
			m_E_Menu=m_E_Game_Menu_State.main_normal;
		}
	}
	
	//游戏选择关、返回游戏关、退出游戏菜单
	public void Game_Select_Menu()
	{
			// Pause panel, shown while Time.timeScale is 0. Each of its three buttons sets the
			// scale back to 1 on click. System_Time adds Time.deltaTime, which stays 0 at scale 0,
			// so without that reset the > 0 checks below would never pass.
			GUI.DrawTexture(new Rect(98f,255f,315f,337f),  m_pause_background,ScaleMode.StretchToFill);
			
			// This small start button clears JudgeGame.m_b_Judge_hit_ball but leaves the time
			// scale and the menu state unchanged.
			if(GUI.Button(new Rect(420,25,25,25),string.Empty,"start"))
			{
				JudgeGame.m_b_Judge_hit_ball=false;
			}
		if(GUI.Button(new Rect(156f,289f,195f,74f),string.Empty,"returngame"))
		{
				m_E_button_State =m_E_Game_Menu_button_State.button_return_game;
				Time.timeScale=1.0f;
		}
			
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_return_game)
		{
				GUI.Button(new Rect(147f,284f,210f,89f),string.Empty,"returngame");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0f )
				{
					// With a threshold of 0, the action fires on the first call after the click in
					// which any time has passed.
					m_E_Menu=m_E_Game_Menu_State.game_normal;
				    m_E_button_State =m_E_Game_Menu_button_State.button_null;
					m_f_Set_Game_Time =0;
					JudgeGame.m_b_Judge_hit_ball=false;
				}
		}
			
			
			if(GUI.Button(new Rect(158f,382f,195f,74f),string.Empty,"levelselect"))
			{
				
				m_E_button_State =m_E_Game_Menu_button_State.button_select_level;
				Time.timeScale=1.0f;
			}
			
			if(m_E_button_State ==m_E_Game_Menu_button_State.button_select_level)
			{
				GUI.Button(new Rect(150f,377f,210f,89f),string.Empty,"levelselect");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0f )
				{
					//销毁保令球
					if(ball.m_ball_object)
					DestroyImmediate(ball.m_ball_object);
					//销毁气球或者平台
					
					if(Gameland.m_g_land_object)
					DestroyImmediate(Gameland.m_g_land_object);
					
					// Ball, land and every ice or hinder object are destroyed before the state
					// moves to GameSelect, so the select screen starts with an empty scene. The
					// camera is parked at (0, 0.7, 4), the pager snapped to willNextStage and the
					// follow mode reset to the ball.
					Delete_All_hinder_ice();
					
					m_E_button_State=m_E_Game_Menu_button_State.button_null;
					AddScene.m_Enum_State=AddScene.Game_State.GameSelect;
					play_audio.m_e_audio=play_audio.m_E_audio_play.audio_select_music;
					Camefollow.m_g_Camera_follow.transform.position=new Vector3(0f,0.7f,4);
					JudgeGame.m_b_Judge_hit_ball=false;
					m_f_Set_Game_Time =0;
					selectStage_currentPage = willNextStage;
					setCurrentPage();
					Game_enum_judge.m_e_ball_land_v3_begin=Game_enum_judge.m_E_ball_v3_begin.enum_null;
					m_e_follow=m_E_follow_Camera.ball_camera;
					if(m_i_change_camera==1)
					{
						m_i_change_camera=0;
					}
				}
			}
			// Does the same cleanup as level select, but the camera goes to (0, 0, -2) and the
			// state to the main menu.
			if(GUI.Button(new Rect(168f,480f,178f,69f),string.Empty,"mainmenu"))
			{
				
				m_E_button_State =m_E_Game_Menu_button_State.button_game_main_menu;
				Time.timeScale=1;
			}
			if(m_E_button_State ==m_E_Game_Menu_button_State.button_game_main_menu)
			{
				GUI.Button(new Rect(160f,475f,193f,84f),string.Empty,"mainmenu");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0f )
				{
		
					if(ball.m_ball_object)
					DestroyImmediate(ball.m_ball_object);
					if(Gameland.m_g_land_object)
					DestroyImmediate(Gameland.m_g_land_object);
					m_E_button_State=m_E_Game_Menu_button_State.button_null;
					Delete_All_hinder_ice();
					play_audio.m_e_audio=play_audio.m_E_audio_play.audio_select_music;
					AddScene.m_Enum_State=AddScene.Game_State.MainMenu;
					m_E_Menu=m_E_Game_Menu_State.main_normal;
					JudgeGame.m_b_Judge_hit_ball=false;
					m_f_Set_Game_Time =0;
					Camefollow.m_g_Camera_follow.transform.position=new Vector3(0f,0f,-2);
					m_e_follow=m_E_follow_Camera.ball_camera;
					if(m_i_change_camera==1)
					{
						m_i_change_camera=0;
					}
				}
			}
	}
	//游戏界面显示的工具
	public void Game_Tool()
	{
		
		// Pause is refused while JudgeGame.m_b_Judge_hit_ball is true. Taking the pause sets that
		// flag, which also blocks the land, sweeper and camera buttons until the pause panel
		// clears it.
		if(GUI.Button(new Rect(420,25,36,38),string.Empty,"pause"))
		{
		    if(!JudgeGame.m_b_Judge_hit_ball)
		    {
			    JudgeGame.m_b_Judge_hit_ball=true;
				m_E_Menu=m_E_Game_Menu_State.game_pause;
				Time.timeScale=0.0f;
			}
			
		}
		
		// The land button's style follows the scene colour. If m_i_change_screen matches none of
		// the colour constants, no land button is drawn at all.
		if(m_i_change_screen==0)
		{
			////顏色場景
			land_level_change("landnew");
		}
		else if(m_i_change_screen==AddScene.m_i_blue)
		{
			////顏色場景
			land_level_change("blue_land");
		}
		else if(m_i_change_screen==AddScene.m_i_yellow)
		{
			////顏色場景
			land_level_change("yellow_land");
		}
		else if(m_i_change_screen==AddScene.m_i_purple)
		{
			////顏色場景
			land_level_change("purple_land");
		}
		Show_Game_land_count();
		
		// With sweeps left, a tap opens or closes the two-button picker drawn by
		// clear_Ice_Obstacle; any other pending button state blocks the toggle. With no sweeps
		// left, the tap opens the shop, whose return goes back to game_normal.
		if(GUI.Button(new Rect(410f,185f,58f,56f),string.Empty,"shaoba"))
		{
			{
				if(!JudgeGame.m_b_Judge_hit_ball)
				{
					{
						if(Sweep_Clear.m_Sweep_Clear>0)
						{
							if(m_E_button_State==m_E_Game_Menu_button_State.button_null)
							{
								m_E_button_State=m_E_Game_Menu_button_State.button_game_sweeper_down;
							}
							else if(m_E_button_State==m_E_Game_Menu_button_State.button_game_sweeper_down)
							{
								m_E_button_State=m_E_Game_Menu_button_State.button_null;
							}
						}
						else
						{
							m_E_Menu=m_E_Game_Menu_State.game_shopping;
							m_E_Shopping_Return_Game_State=m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_tool;
						}
					}
				}
			}
		}
		if(m_E_button_State==m_E_Game_Menu_button_State.button_game_sweeper_down)
		{
			clear_Ice_Obstacle();
		}
		
		Show_Game_Sweep_count();

		// Cycles m_i_change_camera between 0 and 1. For example, 0 → 1 selects bowling_camera; the
		// next tap makes it 2, which wraps to 0 and selects ball_camera.
		if(GUI.Button(new Rect(415f,246f,62f,83f),string.Empty,"amplifly"))
		{
		    if(!JudgeGame.m_b_Judge_hit_ball)
		    {
				//以保龄球为中心
				m_i_change_camera++;
				if(m_i_change_camera>=2)
				{
					m_i_change_camera=0;
				}
				
				if(m_i_change_camera==1)
				{
					m_e_follow=m_E_follow_Camera.bowling_camera;
				}
				else
				{
					m_e_follow=m_E_follow_Camera.ball_camera;
				}
			}
		}
		//增加金币
		if(GUI.Button(new Rect(410,403f,46,46),string.Empty,"shopping_addcoin"))
		{
		    
		        m_E_button_State =m_E_Game_Menu_button_State.button_Shopping_addCoin;
		    
		}
		
		// After 0.5 s of press delay, the activity's showOfferWall is called. No coins are added
		// here; addMbi adds them from an amount given as a string.
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_Shopping_addCoin)
		{
		    
			        GUI.Button(new Rect(407,400,52,52),string.Empty,"shopping_addcoin");
			        //预设时间
			        System_Time();
			        //在预设时间后销毁主菜单界面
			        if(m_f_Set_Game_Time >0.5f )
			        {
				        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				        jo.Call("showOfferWall");
				        
				        m_E_button_State=m_E_Game_Menu_button_State.button_null;
				        m_f_Set_Game_Time =0;
			        }
		    
		}
	}
	
	//清潔障碍物界面
	public void clear_Ice_Obstacle()
	{
		// A sweep is spent only when at least one object with the tag exists and the count is
		// positive. The menu state then becomes game_Ice_ball or game_delete_hinder, which OnGUI
		// does not draw. The picker closes either way, because the button state is reset.
		if(GUI.Button(new Rect(339f,190f,33,36),string.Empty,"ice"))
		{
			if(!JudgeGame.m_b_Judge_hit_ball)
			{
				GameObject[]	m_Ice_Obstacle_Array_ball=GameObject.FindGameObjectsWithTag("ice");
				if(m_Ice_Obstacle_Array_ball.Length>0)
				{
					if(Sweep_Clear.m_Sweep_Clear>0)
					{
						Sweep_Clear.m_Sweep_Clear--;
						m_E_Menu=m_E_Game_Menu_State.game_Ice_ball;
					}
				}
				
				m_E_button_State=m_E_Game_Menu_button_State.button_null;
			}
		}
		
		if(GUI.Button(new Rect(374f,190f,33,36),string.Empty,"obstacle"))
		{
			if(!JudgeGame.m_b_Judge_hit_ball)
			{
				
				GameObject[]	m_Ice_Obstacle_Array_Hinder=GameObject.FindGameObjectsWithTag("hinder");
				if(m_Ice_Obstacle_Array_Hinder.Length>0)
				{
					if(Sweep_Clear.m_Sweep_Clear>0)
					{
						Sweep_Clear.m_Sweep_Clear--;
						m_E_Menu=m_E_Game_Menu_State.game_delete_hinder;
					}
				}
				m_E_button_State=m_E_Game_Menu_button_State.button_null;
			}
		}
	}
	//开始游戏界面
	public void Star_Begin_Menu()
	{
		// Main screen: the title, two bouncing arrows that cycle the scene colour, and the about,
		// start and shop buttons, each with a 0.3 s press delay.
		GUI.DrawTexture(new Rect(72f,0f,381f,204f),  m_T_main_up_name,ScaleMode.StretchToFill);
		//屏幕左移
		m_f_move_left-=m_f_move_x*0.1f;
		if(m_f_move_left<=15 || m_f_move_left>=m_i_star_space_three+60)
		{
			m_f_move_x=-m_f_move_x;
		}
		
		if(GUI.Button( new Rect(m_f_move_left,425,61f,43f),string.Empty,"screenleft"))
		{
			// Stepping left from 0 wraps to m_i_screen_count - 1. For example, with a count of 4 it
			// goes 0 → 3 → 2 → 1 → 0.
			if(m_i_change_screen<=0)
			{
				m_i_change_screen=AddScene.m_i_screen_count;
			}
			if(m_i_change_screen > 0 && m_i_change_screen<=AddScene.m_i_screen_count)
			{
				m_i_change_screen-=1;
			}
			change_add_change();
		}
		
		//屏幕右移
		m_f_move_right+=m_f_move_x*0.1f;
		if(m_f_move_right >=405 || m_f_move_right <=355)
		{
			m_f_move_x=-m_f_move_x;
		}
		if(GUI.Button( new Rect(m_f_move_right,425,61f,43f),string.Empty,"screenright"))
		{
			// Stepping right wraps to 0 when it reaches AddScene.m_i_screen_count.
			m_i_change_screen+=1;
			if(m_i_change_screen>=AddScene.m_i_screen_count)
			{
				m_i_change_screen=0;
			}
			change_add_change();
		}
			// The about button opens the rank screen after its 0.3 s delay.
			if(GUI.Button(new Rect(48,663,63,64),string.Empty,"mainabout"))
		    {
				m_E_button_State =m_E_Game_Menu_button_State.button_about_down;
			
			}
			
			if(m_E_button_State ==m_E_Game_Menu_button_State.button_about_down)
			{
				GUI.Button(new Rect(45,658,78,79),string.Empty,"mainabout");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0.3f )
				{
					m_E_Menu=m_E_Game_Menu_State.game_rank;
					m_E_button_State =m_E_Game_Menu_button_State.button_null;
					m_f_Set_Game_Time =0;
				}
			}
			
			// local_rect returns its argument unchanged, so this start button sits at the Rect as
			// written.
			if(GUI.Button(local_rect(new Rect(190f,609,118,120)),string.Empty,"mainstart"))
			{
				m_E_button_State =m_E_Game_Menu_button_State.button_game_begin_down;
			}
			
			// After 0.3 s the screen switches to level select, with the pager snapped to
			// willNextStage and Addscore.m_b_add_star_score raised. m_E_Menu becomes Null_menu,
			// which show_select_level_menu also sets on every call.
			if(m_E_button_State ==m_E_Game_Menu_button_State.button_game_begin_down)
			{
				GUI.Button(new Rect(181f,601,133,135),string.Empty,"mainstart");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0.3f )
				{
					m_E_button_State=m_E_Game_Menu_button_State.button_null;
					m_f_Set_Game_Time =0;
					AddScene.m_Enum_State=AddScene.Game_State.GameSelect;
					  Addscore.m_b_add_star_score=true;
					
					selectStage_currentPage = willNextStage;
					setCurrentPage();
					m_E_Menu=m_E_Game_Menu_State.Null_menu;
				}
			}
			//购物界面
			if(GUI.Button(new Rect(375,655+10,63,64),string.Empty,"mainshopping"))
			{
				m_E_button_State =m_E_Game_Menu_button_State.button_shopping_down;
			}
			
			if(m_E_button_State ==m_E_Game_Menu_button_State.button_shopping_down)
			{
				GUI.Button(new Rect(365,645+10,78,79),string.Empty,"mainshopping");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0.3f )
				{
					// Routes the shop's return button back to main_normal.
					m_E_Shopping_Return_Game_State=m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_Star_Begin_Menu;
					m_E_Menu=m_E_Game_Menu_State.game_shopping;
					
					m_E_button_State =m_E_Game_Menu_button_State.button_null;
					m_f_Set_Game_Time =0;
				}
			}
	}
    
    
    /// <summary>
    /// Writes PlayerPrefs to disk. Save_Game_Data and addMbi only set values in memory.
    /// </summary>
    public void  OnApplicationQuit() {
        PlayerPrefs.Save();
    }
	
	/// <summary>
	/// Unlock panel for the three gate levels. The star total is computed only while
	/// UseBallCount.allStarNumber is 0 and then reused. The next-level button resets it to 0 before
	/// opening this panel, so it is recomputed each time. A gate index other than 19, 43 or 59
	/// (levels shown as 20, 44 and 60) draws no picture, and only the close button remains.
	/// </summary>
	public void Shopping_by_through_Level()
	{
		//记录所有星条数
		if(UseBallCount.allStarNumber==0)
		{

			for(int i=0;i<recordlevel.m_i_Array_level_star.Length;i++)
			{
				if(recordlevel.m_i_Array_level_star[i]!= -1)
				{
					//记录每关星星数
					UseBallCount.allStarNumber+=recordlevel.m_i_Array_level_star[i];
				}
			}
		}
		{
			if(recordlevel.m_i_clear_lock_next_to_level==19)
			{
				Shopping_Level_Star(m_T_shopping_clear_level_1,UseBallCount.allStarNumber);
			}
			if(recordlevel.m_i_clear_lock_next_to_level==43)
			{
				Shopping_Level_Star(m_T_shopping_clear_level_2,UseBallCount.allStarNumber);
			}
			 if(recordlevel.m_i_clear_lock_next_to_level==59)
			{
				Shopping_Level_Star(m_T_shopping_clear_level_3,UseBallCount.allStarNumber);
			}
		}
	}
	/// <summary>
	/// Draws the gate picture and the current star total. Three-digit totals start 8 units further
	/// left: 120 puts its digits at 311, 321 and 331, ten apart, while 56 sits at 319 and 329.
	/// </summary>
	public void Shopping_Level_Star(Texture2D level,int Star_count)
	{
		GUI.DrawTexture(new Rect(70f,300f,361f,253f),level,ScaleMode.StretchToFill);
		if(Star_count<=99)
		{
			Shopping_math_drawValue(new Rect(319f,405f,12f,16f),Star_count);
		}
		else
		{
			Shopping_math_drawValue(new Rect(311f,405f,12f,16f),Star_count);
		}
		//解锁关卡
			if(GUI.Button(new Rect(276f,468f,90f,49f),string.Empty,"clear_lock"))
			{
				
				m_E_button_State =m_E_Game_Menu_button_State.button_shopping_clear_lock_down;
			}
			
			if(m_E_button_State ==m_E_Game_Menu_button_State.button_shopping_clear_lock_down)
			{
				GUI.Button(new Rect(269f,460f,105f,64f),string.Empty,"clear_lock");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0.5f )
				{
					// Unlocking costs 100 coins. buyDropSuccess("13") then advances the unlock,
					// sets next_level and saves. With fewer coins, the offer wall opens instead
					// and nothing else changes.
					if(Const1.dianjin_MCoin >= 100)
					{
						Const1.dianjin_MCoin-=100;
						buyDropSuccess("13");
					}
					else
					{
						AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
						AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
						jo.Call("showOfferWall");
					}
					m_E_button_State=m_E_Game_Menu_button_State.button_null;
					m_f_Set_Game_Time =0;
				}
			}
		
		
		//选择关卡界面
		if(GUI.Button(new Rect(372f,322f,36f,35f),string.Empty,"quit_x"))
		{
				
			m_E_button_State =m_E_Game_Menu_button_State.button_shopping_clear_lock_Quit_down;
		}
			
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_shopping_clear_lock_Quit_down)
		{
				GUI.Button(new Rect(363f,313f,51f,50f),string.Empty,"quit_x");
				//预设时间
				System_Time();
				if(m_f_Set_Game_Time >0.5f )
					{
						// Closing goes to level select but leaves m_E_Menu at
						// Show_Clear_shopping_level_Star_menu. show_select_level_menu overwrites
						// it with Null_menu on its first call.
						AddScene.m_Enum_State=AddScene.Game_State.GameSelect;
						m_E_button_State=m_E_Game_Menu_button_State.button_null;
						m_f_Set_Game_Time =0;
					}
		}
	}
	
	/// <summary>
	/// Used by the paid unlock. It records the best star result for the gate level. Unless the fail
	/// menu is showing, it also moves past that gate when the gate is the selected level. Example:
	/// selected 19 and unlock 19 both become 20. The unlock index must be 0–64, since it indexes
	/// the star array.
	/// </summary>
	public void Clear_or_next_to_level()
	{
		recordlevel.m_i_Record_level_Draw_star_count=recordlevel.m_i_clear_lock_next_to_level;
		if(JudgeGame.m_i_Record_ball_change_star_count>recordlevel.m_i_Array_level_star[recordlevel.m_i_Record_level_Draw_star_count])
		{
			recordlevel.m_i_Array_level_star[recordlevel.m_i_Record_level_Draw_star_count]=JudgeGame.m_i_Record_ball_change_star_count;
		}
		if(m_E_Menu!=m_E_Game_Menu_State.fail_menu)
		{
			if(recordlevel.m_i_record_Select_level==recordlevel.m_i_clear_lock_next_to_level)
			{
						//每关的状态
				recordlevel.m_i_record_Current_Select_level_and_clear_lock_level=recordlevel.m_i_clear_lock_next_to_level;
				recordlevel.m_i_record_Current_Select_level_and_clear_lock_level++;
				
					recordlevel.m_i_clear_lock_next_to_level=recordlevel.m_i_record_Current_Select_level_and_clear_lock_level;
				recordlevel.m_i_record_Select_level=recordlevel.m_i_record_Current_Select_level_and_clear_lock_level;
					recordlevel.m_i_clear_lock_next_to_level=recordlevel.m_i_record_Select_level;
			}
		}
	}
	

	/// <summary>
	/// A tap asks for a land placement only when no shot is pending, land is in stock and
	/// AddScene.m_b_is_no_land is false. With no land it opens the shop, whose return goes to
	/// game_normal. The land count is not lowered here.
	/// </summary>
	public void land_level_change(string land)
	{
	   	if(GUI.Button( new Rect(408f,110f,59f,61f),string.Empty,land))
		{
			if(!JudgeGame.m_b_Judge_hit_ball)
			{
			    if(landcount.m_i_land_count>0)
				{
				    if(!AddScene.m_b_is_no_land)
					{
						//载入地
					    m_E_Menu=m_E_Game_Menu_State.load_land;
						Game_enum_judge.m_e_ball_land_v3_begin=Game_enum_judge.m_E_ball_v3_begin.enum_null;
						Camefollow.m_E_follow_object=Camefollow.m_E_Camera_follow.land;
				    }
				}
				else
				{
					m_E_Menu=m_E_Game_Menu_State.game_shopping;
					m_E_Shopping_Return_Game_State=m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_tool;
				}
			}
		}
	}
	
	/// <summary>
	/// Item shop with 12 items in a 3×4 grid. In the grid view (isShowMState 0), pressing an item
	/// starts a 0.5 s enlarged-button delay. The price is then checked, and the item is either paid
	/// for and granted through buyDropSuccess or refused. The other two views draw the same screen,
	/// without reacting, behind a success or failure popup.
	/// </summary>
	public void Game_Shopping()
	{
		if(isShowMState==0)
		{
			
			GUI.DrawTexture(new Rect(0,0,480,800),m_T_Shopping_background,ScaleMode.StretchToFill);
			int m_outX=140,m_outY=141;
			// The loop stops after index 11, giving 12 buttons. Indices 0–5 use the styles
			// shopping_L1–L6 and 6–11 use shopping_B1–B6. Slot i sits at (37 + (i%3)·140, 160 +
			// (i/3)·141), so i = 4 lands at (177, 301).
			for(int i=0;i<100;i++)
			{
				if(i>11)
				{
					break;
				}
				string m_shopping_outText=string.Empty;
				if(i<=5)
				{
					m_shopping_outText="shopping_L"+(i+1);
				}
				else
				{
					m_shopping_outText="shopping_B"+(i+1-6);
				}
				if(GUI.Button(new Rect(37+(i%3)*m_outX,160+(i/3)*m_outY,139f,144f),string.Empty,m_shopping_outText))
				{
					// A press is taken only while no other item delay or popup close is pending.
					if( m_E_Shopping_State ==m_E_Game_Shopping_button_State.Shopping_button_0)
					{
						
					    m_E_Shopping_State =m_E_Game_Shopping_button_State.Shopping_button_down;
						isHaveAnimationIndex=i;
						isHaveAnimationName=m_shopping_outText;
					}
				}
			}
			
			
			if(m_E_Shopping_State ==m_E_Game_Shopping_button_State.Shopping_button_down)
			{
				// The pressed item is redrawn localbig (15) units larger on every side while the
				// delay runs.
				GUI.Button(new Rect(37+(isHaveAnimationIndex%3)*m_outX-localbig,160+(isHaveAnimationIndex/3)*m_outY-localbig,139f+localbig*2,144f+localbig*2),string.Empty,isHaveAnimationName);
				//预设时间
				System_Time();
				if(m_f_Set_Game_Time >0.5f )
				{
					m_f_Set_Game_Time =0;
					m_E_Shopping_State=m_E_Game_Shopping_button_State.Shopping_button_0;
					
					// Prices by item number (index + 1): 1 and 7 cost 200, 2 and 8 cost 300, 3 and
					// 9 cost 500, 4 and 10 cost 600, 5 and 11 cost 800, and 6 and 12 cost 1000. A
					// coin total equal to the price is enough.
					bool isCondition=true;
					if(isHaveAnimationIndex+1==1 || isHaveAnimationIndex+1==7)
					{
						if(Const1.dianjin_MCoin<200)
						{
							isCondition=false;
						}else{
							willJianDiao=200;
						}
					}
					else if(isHaveAnimationIndex+1==2 || isHaveAnimationIndex+1==8)
					{
						if(Const1.dianjin_MCoin<300)
						{
							isCondition=false;
						}else{
							willJianDiao=300;
						}
					}
					else if(isHaveAnimationIndex+1==3 ||isHaveAnimationIndex+1==9)
					{
						if(Const1.dianjin_MCoin<500)
						{
							isCondition=false;
						}else{
							willJianDiao=500;
						}
					}
					else if(isHaveAnimationIndex+1==4 || isHaveAnimationIndex+1==10)
					{
						if(Const1.dianjin_MCoin<600)
						{
							isCondition=false;
						}else{
							willJianDiao=600;
						}
					}
					else if(isHaveAnimationIndex+1==5 || isHaveAnimationIndex+1==11)
					{
						if(Const1.dianjin_MCoin<800)
						{
							isCondition=false;
						}else{
							willJianDiao=800;
						}
					}
					else if(isHaveAnimationIndex+1==6 || isHaveAnimationIndex+1==12)
					{
						if(Const1.dianjin_MCoin<1000)
						{
							isCondition=false;
						}else{
							willJianDiao=1000;
						}
					}
					
					// Example: item index 7 (style shopping_B2) with 450 coins passes the 300
					// check. It leaves 150 coins and calls buyDropSuccess("8"), which adds 5
					// sweeps and saves.
					if(isCondition)
					{
						isShowMState=1;
						Const1.dianjin_MCoin-=willJianDiao;
						buyDropSuccess(""+(isHaveAnimationIndex+1));
					}else{
						isShowMState=-1;
					}
				}
			}
			
			//返回按钮
			if(GUI.Button(new Rect(384,713,73,74),string.Empty,"wreturngame"))
			{
				m_E_button_State =m_E_Game_Menu_button_State.button_Shopping_return_down;
			}
			
			if(m_E_button_State ==m_E_Game_Menu_button_State.button_Shopping_return_down)
			{
				GUI.Button(new Rect(381,710,79,80),string.Empty,"shopping_return");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0.5f )
				{
					// Each handled case also clears the return target, so a later return without a
					// new target leaves m_E_Menu alone.
					switch(m_E_Shopping_Return_Game_State)
					{
					case m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_win:
						m_E_Menu=m_E_Game_Menu_State.win_menu;
						m_E_Shopping_Return_Game_State=m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_Null;
						break;
					case m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_fail:
						m_E_Menu=m_E_Game_Menu_State.fail_menu;
						m_E_Shopping_Return_Game_State=m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_Null;
						break;
					case m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_Star_Begin_Menu:
						m_E_Menu=m_E_Game_Menu_State.main_normal;
						m_E_Shopping_Return_Game_State=m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_Null;
						break;
					case m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_tool:
						m_E_Menu=m_E_Game_Menu_State.game_normal;
						m_E_Shopping_Return_Game_State=m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_Null;
						break;
					}
					m_E_button_State=m_E_Game_Menu_button_State.button_null;
					m_f_Set_Game_Time =0;
				}
			}
			
			//显示货币
			drawValue(new Rect(191,737,10,15),Const1.dianjin_MCoin);
			if(GUI.Button(new Rect(312,730,38,38),string.Empty,"shopping_coin"))
			{
				{
					m_E_button_State =m_E_Game_Menu_button_State.button_Shopping_addCoin;
				}
			}
			
			if(m_E_button_State ==m_E_Game_Menu_button_State.button_Shopping_addCoin)
			{
				GUI.Button(new Rect(309,727,44,44),string.Empty,"shopping_coin");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0.5f )
				{
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("showOfferWall");
					
					m_E_button_State=m_E_Game_Menu_button_State.button_null;
					m_f_Set_Game_Time =0;
				}
			}
			
		}
		else
		{
			GUI.DrawTexture(new Rect(0,0,480,800),m_T_Shopping_background,ScaleMode.StretchToFill);
			int m_outX=140,m_outY=141;
			for(int i=0;i<12;i++)
			{
				// Popup background drawn without reacting: slots 0–2 and 9–11 are buttons whose
				// clicks are ignored, and slots 3–8 are the pictures loaded in Start.
				if(i>=0 && i<=2 || i>=9)
				{
					string m_shopping_outText=string.Empty;
					if(i<=5)
					{
						m_shopping_outText="shopping_L"+(i+1);
					}
					else
					{
						m_shopping_outText="shopping_B"+(i+1-6);
					}
					GUI.Button(new Rect(37+(i%3)*m_outX,160+(i/3)*m_outY,139f,144f),string.Empty,m_shopping_outText);
				}
				else if(i==3)
				{
					GUI.DrawTexture(new Rect(37+(i%3)*m_outX,160+(i/3)*m_outY,139f,144f),tex_shopping_9land);
				}
				else if(i==4)
				{
					GUI.DrawTexture(new Rect(37+(i%3)*m_outX,160+(i/3)*m_outY,139f,144f),tex_shopping_15land);
				}
				else if(i==5)
				{
					GUI.DrawTexture(new Rect(37+(i%3)*m_outX,160+(i/3)*m_outY,139f,144f),tex_shopping_20land);
				}
				else if(i==6)
				{
					GUI.DrawTexture(new Rect(37+(i%3)*m_outX,160+(i/3)*m_outY,139f,144f),tex_shopping_3saoba);
				}
				else if(i==7)
				{
					GUI.DrawTexture(new Rect(37+(i%3)*m_outX,160+(i/3)*m_outY,139f,144f),tex_shopping_5saoba);
				}
				else if(i==8)
				{
					GUI.DrawTexture(new Rect(37+(i%3)*m_outX,160+(i/3)*m_outY,139f,144f),tex_shopping_7saoba);
				}
			}
			
			//返回按钮
			GUI.Button(new Rect(384,713,73,74),string.Empty,"wreturngame");

			drawValue(new Rect(191,737,10,15),Const1.dianjin_MCoin);
			GUI.Button(new Rect(312,730,38,38),string.Empty,"shopping_coin");
			
			// On the success popup, the close button returns the shop to the grid view after 0.5
			// s.
			if(isShowMState==1)
			{
				GUI.DrawTexture(new Rect(135,337,207,137),tex_shopping_buySuccess);
				if(GUI.Button(new Rect(309,343,36,35),string.Empty,"quit_x"))
				{
					m_E_Shopping_State =m_E_Game_Shopping_button_State.Shopping_button_close;
				}
				
				if(m_E_Shopping_State ==m_E_Game_Shopping_button_State.Shopping_button_close)
				{
					GUI.Button(new Rect(306,340,42,41),string.Empty,"quit_x");
					//预设时间
					System_Time();
					if(m_f_Set_Game_Time >0.5f )
					{
						m_E_Shopping_State =m_E_Game_Shopping_button_State.Shopping_button_0;
						m_f_Set_Game_Time =0;
						isShowMState=0;
					}
				}
				
			}else if(isShowMState==-1){
				GUI.DrawTexture(new Rect(140,337,207,137),tex_shopping_buyFail);
				if(GUI.Button(new Rect(309,343,36,35),string.Empty,"quit_x"))
				{
					m_E_Shopping_State =m_E_Game_Shopping_button_State.Shopping_button_close;
				}
				
				if(m_E_Shopping_State ==m_E_Game_Shopping_button_State.Shopping_button_close)
				{
					GUI.Button(new Rect(306,340,42,41),string.Empty,"quit_x");
					//预设时间
					System_Time();
					if(m_f_Set_Game_Time >0.5f )
					{
						m_E_Shopping_State =m_E_Game_Shopping_button_State.Shopping_button_0;
						m_f_Set_Game_Time =0;
						isShowMState=0;
					}
				}
				
				// On the failure popup, buy now calls the activity's showOfferWall after 0.5 s and
				// returns to the grid. The coin total is not touched here.
				if(GUI.Button(new Rect(198,413,99,49),string.Empty,"shopping_buynow"))
				{
				              
					Debug.Log("点击了立即赚取");
					m_E_Shopping_State =m_E_Game_Shopping_button_State.Shopping_button_buyNow;
					
				}
				
				if(m_E_Shopping_State ==m_E_Game_Shopping_button_State.Shopping_button_buyNow)
				{
					GUI.Button(new Rect(195,410,105,55),string.Empty,"shopping_buynow");
					
					//预设时间
					System_Time();
					if(m_f_Set_Game_Time >0.5f )
					{
						AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
						AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
						jo.Call("showOfferWall");
						
						m_f_Set_Game_Time =0;
						m_E_Shopping_State=m_E_Game_Shopping_button_State.Shopping_button_0;
						isShowMState=0;
					}
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Adds a coin amount given as a decimal string and stores the new total at once. int.Parse
	/// throws a FormatException on text that is not a number, and the total then stays unchanged.
	/// </summary>
	public void addMbi( string some ){
		int outAddM=int.Parse(some);
		Const1.dianjin_MCoin+=outAddM;
		PlayerPrefs.SetInt(save_name_mCoin,Const1.dianjin_MCoin);
	}
	
	
	
	/// <summary>
	/// Grants item dropIndex. "1"–"6" add 3, 5, 7, 9, 15 or 20 land; "7"–"12" add the same amounts
	/// of sweeps; "13" moves past a gate level and sets next_level. Any other string grants
	/// nothing. Every call ends with Save_Game_Data.
	/// </summary>
	public void buyDropSuccess(string dropIndex)
	{
		if(dropIndex.Equals("1"))
		{
			landcount.m_i_land_count+=3;
		}
		else if(dropIndex.Equals("2"))
		{
			landcount.m_i_land_count+=5;
		}
		else if(dropIndex.Equals("3"))
		{
			landcount.m_i_land_count+=7;
		}
		else if(dropIndex.Equals("4"))
		{
			landcount.m_i_land_count+=9;
		}
		else if(dropIndex.Equals("5"))
		{
			landcount.m_i_land_count+=15;
		}
		else if(dropIndex.Equals("6"))
		{
			landcount.m_i_land_count+=20;
		}
		else if(dropIndex.Equals("7"))
		{
			Sweep_Clear.m_Sweep_Clear+=3;
		}
		else if(dropIndex.Equals("8"))
		{
			Sweep_Clear.m_Sweep_Clear+=5;
		}
		else if(dropIndex.Equals("9"))
		{
			Sweep_Clear.m_Sweep_Clear+=7;
		}
		else if(dropIndex.Equals("10"))
		{
			Sweep_Clear.m_Sweep_Clear+=9;
		}
		else if(dropIndex.Equals("11"))
		{
			Sweep_Clear.m_Sweep_Clear+=15;
		}
		else if(dropIndex.Equals("12"))
		{
			Sweep_Clear.m_Sweep_Clear+=20;
		}
		else if(dropIndex.Equals("13"))
		{
			Clear_or_next_to_level();
			m_E_Menu=m_E_Game_Menu_State.next_level;
		}
		Save_Game_Data();
	}
	
	public void buyDropFail()
	{
	}
	
	/// <summary>
	/// This picks the scene variant from m_i_change_screen. Values outside 0–3 leave the previous
	/// screen.
	/// </summary>
	public void change_add_change()
	{
		if(m_i_change_screen==0)
		{
			AddScene.m_e_change_screen=AddScene.m_E_Select_Screen.screen1;
		}
		if(m_i_change_screen==1)
		{
			AddScene.m_e_change_screen=AddScene.m_E_Select_Screen.screen2;
		}
		if(m_i_change_screen==2)
		{
			AddScene.m_e_change_screen=AddScene.m_E_Select_Screen.screen3;
		}
		if(m_i_change_screen==3)
		{
			AddScene.m_e_change_screen=AddScene.m_E_Select_Screen.screen4;
		}
	}
	
	public Rect local_rect(Rect r)
	{
		return r;
	}
	/// <summary>
	/// Shows the land count in the small digits at (450, 148) when it is positive; at zero a +
	/// button takes its place.
	/// </summary>
	public void Show_Game_land_count()
	{
		if(landcount.m_i_land_count>0)
		{
			draw_transparent_math_Value(new Rect(442+7+1,137+10+1,19,22),landcount.m_i_land_count);
		}
		else
		{
			Show_Shopping_land();
		}
	}
	
	//加载*地的内容
	public void Show_Shopping_land()
	{
		if(GUI.Button( new Rect(456,150,15,16),string.Empty,"+"))
		{
		    
		        m_E_button_State =m_E_Game_Menu_button_State.button_Shopping_add_land_down;
	 	}
		
		// The shop is drawn over the game screen while this state holds, and while its own return
		// button is down, until that button resets m_E_button_State.
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_Shopping_add_land_down || m_E_button_State ==m_E_Game_Menu_button_State.button_Shopping_return_down)
		{
			Game_Shopping();
		}
	}
	
	//显示每局初始化多少个扫把或旗子
	public void Show_Game_Sweep_count()
	{
		// Shows the sweep count the same way, at (450, 223); at zero a + button takes its place.
		if(Sweep_Clear.m_Sweep_Clear >0)
		{
			draw_transparent_math_Value(new Rect(441+7+2,213+10,19,22),Sweep_Clear.m_Sweep_Clear);
		}
		else
		{
			Show_Shopping_Sweep();
		}
	}
	
	//显示每局增加多少个扫把或旗子
	public void Show_Shopping_Sweep()
	{
		if(GUI.Button(new Rect(441+7+4,210+10,19,22),string.Empty,"+"))
		{
		    {
				m_E_button_State =m_E_Game_Menu_button_State.button_Shopping_add_Sweep_down;
			}
		}
		
		// With no land left, the land count's shop above already runs a pending return.
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_Shopping_add_Sweep_down || m_E_button_State ==m_E_Game_Menu_button_State.button_Shopping_return_down && landcount.m_i_land_count>0)
		{
			Game_Shopping();
		}
	}
	
	//游戏胜利界面
	public void Game_win_Interface()
	{
		// Win panel. While winState_make_once is true, the first call stores the level's best
		// stars and saves, then clears the flag so later calls do not save again.
		if(winState_make_once)
		{
			Add_Star();
			Save_Game_Data();
			winState_make_once=false;
		}

		GUI.DrawTexture(new Rect(28f,238f,451f,340f),m_T_success_background,ScaleMode.StretchToFill);
		
		// show_space_star draws empty stars in the slots show_star will not fill, which happens
		// when UseBallCount.m_i_ball_left_count is below 2.
		show_space_star(UseBallCount.m_i_ball_left_count);
		//星星
		GUI.Button(new Rect(215,310,65,68),string.Empty,"smile");
		//分数
		GUI.Button(new Rect(160,386,59,23),string.Empty,"score");
		show_current_score(new Rect(222,383,17,26));
		//总分数
		GUI.Button(new Rect(150,420,107,23),string.Empty,"addscore");
	    show_all_score(new Rect(262,419,17,26));
		
		//黄色的星星
		GUI.Button(new Rect(120,506,50,47),string.Empty,"yellowstar");
		//显示全部星星个数
		int m_i_all_star_count=0;
		// Total stars over all levels, skipping -1 entries. The next-level button's gate check
		// also uses this total.
		for(int i=0;i<recordlevel.m_i_Array_level_star.Length;i++)
		{
			if(recordlevel.m_i_Array_level_star[i]!= -1)
			{
				m_i_all_star_count+=recordlevel.m_i_Array_level_star[i];
			}
		}
		
		show_all_star_score(new Rect(178,518,17,26),m_i_all_star_count);
		//商城
		if(GUI.Button(new Rect(330,505,53,55),string.Empty,"shopping"))
		{
		    
		        m_E_button_State =m_E_Game_Menu_button_State.button_win_shopping_menu_down;
		    
    	}
		
		// The shop opened from here returns to win_menu.
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_win_shopping_menu_down)
		{
		    
			        GUI.Button(new Rect(321,496,68,70),string.Empty,"shopping");
			        //预设时间
			        System_Time();
			        //在预设时间后销毁主菜单界面
			        if(m_f_Set_Game_Time >0.5f )
			        {
				        m_E_Shopping_Return_Game_State=m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_win;
				        m_E_Menu=m_E_Game_Menu_State.game_shopping;
				        m_E_button_State=m_E_Game_Menu_button_State.button_null;
				        m_f_Set_Game_Time =0;
			        }
		    
		}
		
		show_star(UseBallCount.m_i_ball_left_count);
		//重玩
		if(GUI.Button(new Rect(138,455,53,53),string.Empty,"wreturngame"))
		{
				m_E_button_State =m_E_Game_Menu_button_State.button_win_return_down;
				play_audio.m_e_audio=play_audio.m_E_audio_play.audio_begin_play;
		}
			
		// After 0.5 s the menu becomes win_reGame and the per-shot records are cleared: every
		// m_list_game slot is set to null, the position list emptied and the bowling hit counter
		// reset.
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_win_return_down)
		{
				GUI.Button(new Rect(131,448,68,68),string.Empty,"wreturngame");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0.5f )
				{
					m_E_Menu=m_E_Game_Menu_State.win_reGame;
					play_audio.m_audio_win_music.Stop();
					m_E_button_State =m_E_Game_Menu_button_State.button_null;
					m_f_Set_Game_Time =0;
					for(int i=0;i<AddScene.m_list_game.Length;i++)
					{
						AddScene.m_list_game[i]=null;
					}
					AddScene.m_list_game_position.Clear();
					bolletcollider.m_i_collider_bowling_count=0;
				}
		  }
		
		//选择关卡界面
		   if(GUI.Button(new Rect(196,452,106,52),string.Empty,"point"))
		{
			// Acts on the click at once, without checking other pending button states. The 0-delay
			// handling follows in the button_win_select block below.
			play_audio.m_e_audio=play_audio.m_E_audio_play.audio_select_music;
			m_E_button_State =m_E_Game_Menu_button_State.button_win_select;
		}
		//下一关
		if(GUI.Button(new Rect(300,450,53,55),string.Empty,"nextlevel"))
		{
		    
		        m_E_button_State =m_E_Game_Menu_button_State.button_next_to_level_down;
	    }
			
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_next_to_level_down)
		{
		    
		        GUI.Button(new Rect(291,443,68,70),string.Empty,"nextlevel");
		        //预设时间
		        System_Time();
		        //在预设时间后销毁主菜单界面
		        if(m_f_Set_Game_Time >0.5f )
		        {
			        // Gates: index 19 needs 56 stars, 43 needs 129 and 59 needs 171. They apply
			        // only when the gate level is both the selected level and the furthest
			        // unlocked. Example: finishing index 19 with 50 stars in total opens the
			        // unlock panel; with 56 or more the game moves on to index 20.
			        if(recordlevel.m_i_record_Select_level==19 && recordlevel.m_i_clear_lock_next_to_level==19 && m_i_all_star_count < 56 
			        || recordlevel.m_i_record_Select_level==43 && recordlevel.m_i_clear_lock_next_to_level==43 && m_i_all_star_count < 129 
			        ||  recordlevel.m_i_record_Select_level==59 && recordlevel.m_i_clear_lock_next_to_level==59 && m_i_all_star_count < 171 ) 
			        {
				        m_E_Menu = m_E_Game_Menu_State.Show_Clear_shopping_level_Star_menu;
				        UseBallCount.allStarNumber=0;
			        }
			        else
			        {
				        m_E_ice_Menu=m_E_Game_ice_State.game_delete_hinder_and_hinder;
				        AddScene.m_b_is_no_land=false;
				        play_audio.m_audio_win_music.Stop();
				        play_audio.m_e_audio=play_audio.m_E_audio_play.audio_begin_play;
				        m_E_button_State=m_E_Game_Menu_button_State.button_null;
				        JudgeGame.m_b_Judge_hit_ball=false;
				        m_E_Menu=m_E_Game_Menu_State.next_level;
				        // The selected index stops at 64, the last of the 65 levels. Finishing 64
				        // returns to level select instead of advancing.
				        if(recordlevel.m_i_record_Select_level<64)
				        {
					        recordlevel.m_i_record_Select_level++;
				        }
				        else if(recordlevel.m_i_record_Select_level==64)
				        {
					        AddScene.m_Enum_State=AddScene.Game_State.GameSelect;
				        }
				        //销毁所有的子弹
				        bolletcollider.m_i_collider_bowling_count=0;
				        for(int i=0;i<AddScene.m_list_game.Length;i++)
				        {
					        AddScene.m_list_game[i]=null;
				        }
				        AddScene.m_list_game_position.Clear();
				        if(ball.m_ball_object)
				        DestroyImmediate(ball.m_ball_object);
				        //销毁气球或者平台
				        if(Gameland.m_g_land_object)
				        DestroyImmediate(Gameland.m_g_land_object);
				        Delete_All_hinder_ice();
				        Camefollow.m_g_Camera_follow.transform.position=new Vector3(0f,0f,-2);
				        m_e_follow=m_E_follow_Camera.ball_camera;
				        if(m_i_change_camera==1)
				        {
					        m_i_change_camera=0;
				        }
			        }
		        }
	    }
		
		
		// The camera moves at once. After more than one frame's deltaTime the panel goes to the
		// main menu, not to the select screen.
		if(m_E_button_State==m_E_Game_Menu_button_State.button_win_select)
		{
			//将主摄像机移动的主菜单的后视图
			Camefollow.m_g_Camera_follow.transform.position=new Vector3(0f,0.7f,4);
			GUI.Button(new Rect(191,445,121,67),string.Empty,"point");
			//预设时间
			System_Time();
				//在预设时间后销毁主菜单界面
			if(m_f_Set_Game_Time >Time.deltaTime)
			{
				m_f_Set_Game_Time =0;
				play_audio.m_audio_win_music.Stop();
				m_E_button_State=m_E_Game_Menu_button_State.button_null;
				JudgeGame_win_fail.m_b_judge_win_fail_no_add=false;
				AddScene.m_Enum_State=AddScene.Game_State.MainMenu;
				m_E_Menu=m_E_Game_Menu_State.main_normal;
			}
		}
		
		
	}
	
	
	
	
	//游戏失败界面
	public void Game_fail_Interface()
	{
		// Fail panel: a retry after 0.5 s, an immediate return to the main menu, the star total,
		// and a delayed shop entry whose return goes back to fail_menu.
		GUI.DrawTexture(new Rect(96f,266f,320f,342f),m_game_fail_background,ScaleMode.StretchToFill);
		GUI.Button(new Rect(142,289,242,91),string.Empty,"fail");
		
		//当前分数
		GUI.Button(new Rect(170,396,59,23),string.Empty,"score");
		show_current_score(new Rect(236,395,17,26));
		//总分数
		GUI.Button(new Rect(155,428,107,23),string.Empty,"addscore");
	    show_all_score(new Rect(271,428,17,26));
		//挑战游戏
		if(GUI.Button(new Rect(123,459,141,56),string.Empty,"againchallenge"))
		{
				
			{
				m_E_button_State =m_E_Game_Menu_button_State.button_again_game_down;
				play_audio.m_e_audio=play_audio.m_E_audio_play.audio_begin_play;
			}
		}
		// Retry records the current level in m_i_Return_Current_Game, sets again_Game, and clears
		// the shot records and the no-land flag.
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_again_game_down)
		{
			GUI.Button(new Rect(115,453,156,71),string.Empty,"againchallenge");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0.5f )
				{
					play_audio.m_audio_fail_music.Stop();
					m_i_Return_Current_Game=recordlevel.m_i_record_Select_level;
					m_E_button_State =m_E_Game_Menu_button_State.button_null;
					m_E_Menu=m_E_Game_Menu_State.again_Game;
					m_f_Set_Game_Time =0;
					JudgeGame.m_b_Judge_hit_ball=false;
					AddScene.m_b_is_no_land=false;
					for(int i=0;i<AddScene.m_list_game.Length;i++)
					 {
						AddScene.m_list_game[i]=null;
					 }
					 AddScene.m_list_game_position.Clear();
					 bolletcollider.m_i_collider_bowling_count=0;
				}
		}
		//选择关卡界面
		if(GUI.Button(new Rect(265,460,106,52),string.Empty,"point"))
		{
				// Acts on the same click without a delay and goes to the main menu, not to the
				// select screen.
				play_audio.m_audio_win_music.Stop();
				play_audio.m_audio_fail_music.Stop();
				AddScene.m_Enum_State=AddScene.Game_State.MainMenu;
				m_E_Menu=m_E_Game_Menu_State.main_normal;
				JudgeGame_win_fail.m_b_judge_win_fail_no_add=false;
				play_audio.m_e_audio=play_audio.m_E_audio_play.audio_select_music;
				Camefollow.m_g_Camera_follow.transform.position=new Vector3(0f,0.7f,4);
		}
		
		   //黄色的星星
		    GUI.Button(new Rect(128,520,50,47),string.Empty,"yellowstar");
			//显示全部星星个数
			int m_i_all_star_count=0;
			for(int i=0;i<recordlevel.m_i_Array_level_star.Length;i++)
			{
				if(recordlevel.m_i_Array_level_star[i]!= -1)
				{
					m_i_all_star_count+=recordlevel.m_i_Array_level_star[i];
				}
			}
			show_all_star_score(new Rect(188,532,17,26),m_i_all_star_count);
			//商城
			if(GUI.Button(new Rect(320,520,51,50),string.Empty,"shopping"))
		    {
		    
			        m_E_button_State =m_E_Game_Menu_button_State.button_fail_menu_down;
		    
		    }
			
			if(m_E_button_State ==m_E_Game_Menu_button_State.button_fail_menu_down)
			{
			    
				        GUI.Button(new Rect(311,511,66,65),string.Empty,"shopping");
				        //预设时间
				        System_Time();
				        //在预设时间后销毁主菜单界面
				        if(m_f_Set_Game_Time >0.5f )
				        {
					        m_E_Shopping_Return_Game_State=m_E_Game_Shopping_return_Game_State.Shopping_Return_Game_fail;
					        m_E_Menu=m_E_Game_Menu_State.game_shopping;
					        m_f_Set_Game_Time=0;
					        m_E_button_State =m_E_Game_Menu_button_State.button_null;
				        }
			    
			}

		
	}
	//分数绘制字符
	public void show_all_star_score(Rect rect,int star_count)
	{
		drawValue(rect,star_count);
	}
	//显示游戏中获得的几颗星
	public void show_star(int count)
	{
		// count is the balls left as counted by UseBallCount. 0 already draws one star, 1
		// draws two and 2 or more draws three.
		if(count >=0)
		{
			GUI.Button(new Rect(168,318,50,50),string.Empty,"yellowstar");
		}
		if(count >=1)
		{
		    GUI.Button(new Rect(280,318,50,50),string.Empty,"yellowstar");
		}
		if(count >=2)
		{
		    GUI.Button(new Rect(225,262,50,52),string.Empty,"yellowstar");
		}
	}
	//显示通过减少保龄球的颜色差异
	public void show_space_star(int count)
	{
		
		// Count 0 leaves the top and right slots empty and count 1 only the top one; at 2 or more
		// show_star fills all three.
		if(count ==0)
		{
		    GUI.Button(new Rect(225,262,50,52),string.Empty,"nstar");
			GUI.Button(new Rect(280,318,50,50),string.Empty,"nstar");
		}
		if(count ==1)
		{
		    GUI.Button(new Rect(225,262,50,52),string.Empty,"nstar");
		}
	}
	/// <summary>
	/// Draws one icon per remaining ball, at most three, 45 units apart from x = 20. Counts above 3
	/// still draw three, and 0 or less draws none.
	/// </summary>
	public void show_ball(int count,string typeball)
	{
		if(count >=1)
		{
			GUI.Button(new Rect(20,15,48,48),string.Empty,typeball);
		}
		if(count >=2)
		{
			GUI.Button(new Rect(65,15,48,48),string.Empty,typeball);
		}
		if(count >=3)
		{
			GUI.Button(new Rect(110,15,48,48),string.Empty,typeball);
		}
	}
	/// <summary>
	/// Maps the scene colour to the ball styles qiu1–qiu4 and caches the result in the static
	/// m_s_type_ball. A colour value matching no branch returns the previous choice, which is null
	/// before any match.
	/// </summary>
	public string type_ball()
	{
		if(m_i_change_screen==0)
		{
			m_s_type_ball="qiu1";
		}
		else if(m_i_change_screen==AddScene.m_i_blue)
		{
			m_s_type_ball="qiu2";
		}
		else if(m_i_change_screen==AddScene.m_i_yellow)
		{
			m_s_type_ball="qiu3";
		}
		else if(m_i_change_screen==AddScene.m_i_purple)
		{
			m_s_type_ball="qiu4";
		}
		return m_s_type_ball;
	}
	
	//关卡的界面
	public void show_select_level_menu()
	{
		// Level select: background, star total, the level grid and a return button that arms only
		// when no other button delay is pending. The sub-state is cleared on every call.
		m_E_Menu=m_E_Game_Menu_State.Null_menu;
		GUI.DrawTexture(new Rect(0f,0f,480f,800f),m_T_path_back,ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect(127f,0f,227f,134f),m_T_ball_bowling,ScaleMode.StretchToFill);
		//总星星个数
	    GUI.DrawTexture(new Rect(318f,0f,179,73),m_T_show_Star_all_count,ScaleMode.StretchToFill);
		//黄色的星星
		GUI.Button(new Rect(442f,22f,31f,30f),string.Empty,"yellowstar");
		//显示全部星星个数
		int m_i_all_star_count=0;
		for(int i=0;i<recordlevel.m_i_Array_level_star.Length;i++)
		{
			if(recordlevel.m_i_Array_level_star[i]!= -1)
			{
				m_i_all_star_count+=recordlevel.m_i_Array_level_star[i];
			}
		}
		drawValue(new Rect(330f,26f,17,26),m_i_all_star_count);
		
		//画中间的斜杠
	    GUI.Button(new Rect(380,20,18,37),string.Empty,"u");
		// 195 is 65 levels times three stars each.
		drawValue(new Rect(394,26,17,26),195);
		
		//关卡
		
		select_level_clear_lock();
		
		if(GUI.Button(new Rect(405f,715f,63,64),string.Empty,"wreturngame"))
		{
			if(m_E_button_State==m_E_Game_Menu_button_State.button_null)
			{
				m_E_button_State =m_E_Game_Menu_button_State.button_select_Game_return_down;}
		}
		
		if(m_E_button_State ==m_E_Game_Menu_button_State.button_select_Game_return_down)
		{
				GUI.Button(new Rect(390,700,93,94),string.Empty,"wreturngame");
				//预设时间
				System_Time();
				//在预设时间后销毁主菜单界面
				if(m_f_Set_Game_Time >0.5f )
				{
					m_f_Set_Game_Time =0;
					AddScene.m_Enum_State=AddScene.Game_State.MainMenu;
					m_E_Menu=m_E_Game_Menu_State.main_normal;
				}
		}
	}
	//屏幕下面的指示点
	public void show_select_level_point()
	{
		// Four page dots 30 units apart, starting at rect_small. The current page's dot is drawn
		// larger, 19×23, and 5 units higher.
		int m_space=30;
		for(int i=0;i<4;i++)
		{
			if(selectStage_currentPage !=i)
			{
				Rect m_rect_select_level = new Rect( rect_small.x + i*m_space, rect_small.y, rect_small.width, rect_small.height);
				GUI.DrawTexture(m_rect_select_level, tex_selectStage_small, ScaleMode.StretchToFill, true);
			}else{
				Rect m_rect_select_level_v3 = new Rect( rect_small.x + i*m_space, rect_small.y-5, 19, 23);
				GUI.DrawTexture(m_rect_select_level_v3, tex_selectStage_big, ScaleMode.StretchToFill, true);
			}
		}
	}
	/// <summary>
	/// Advances the shared press timer by this call's Time.deltaTime, so it stands still while
	/// Time.timeScale is 0. Callers ignore the whole-second return value and read m_f_Set_Game_Time
	/// directly.
	/// </summary>
	private int System_Time()
	{
		m_f_Set_Game_Time+=Time.deltaTime;
		return (int)m_f_Set_Game_Time;
	}
	
	//记录每个星星的数目
	public void Add_Star()
	{
		// Keeps the best star result of the selected level. A new result is stored only when it is
		// higher; any non-negative result replaces the -1 of a level with no record.
		if(JudgeGame.m_i_Record_ball_change_star_count>recordlevel.m_i_Array_level_star[recordlevel.m_i_record_Select_level])
	    {
			recordlevel.m_i_Array_level_star[recordlevel.m_i_record_Select_level]=JudgeGame.m_i_Record_ball_change_star_count;
		}
		if(recordlevel.m_i_clear_lock_next_to_level==recordlevel.m_i_record_Select_level && JudgeGame.m_i_Record_ball_change_star_count>recordlevel.m_i_Array_level_star[recordlevel.m_i_clear_lock_next_to_level])
		{
			recordlevel.m_i_Array_level_star[recordlevel.m_i_clear_lock_next_to_level]=JudgeGame.m_i_Record_ball_change_star_count;
		}
	}
	//存储游戏数据
	public static string save_name_maxStagenum="最大关";
	/// <summary>
	/// PlayerPrefs key names. The per-level star and score keys append the level index, so the
	/// stars of index 5 are stored under save_name_starNumPerStage + 5.
	/// </summary>
	public static string save_name_starNumPerStage="星星";
	public static string save_name_haveRecordNum="有星星关数";
	
	
	public static string save_name_landNum="地雷数目";
	public static string save_name_saoba="扫把数目";
	
	public static string save_name_scorePerStage="每关分数";
	public static string save_name_scoreNum="有分的关卡数目";
	
	public static string save_name_mCoin="M币";
	public static string save_name_first="首次";
	/// <summary>
	/// Writes the unlock index, every recorded star count and score together with how many were
	/// written, the item counts, the coins and the first-install flag. Entries at -1 are skipped,
	/// so a level with no record gets no key.
	/// </summary>
	public void Save_Game_Data()
	{
		PlayerPrefs.SetInt(save_name_maxStagenum, recordlevel.m_i_clear_lock_next_to_level);
		int havedNum=0;
		for(int i=0;i<recordlevel.m_i_Array_level_star.Length;i++)
		{
			if(recordlevel.m_i_Array_level_star[i]!=-1)
			{
				PlayerPrefs.SetInt(save_name_starNumPerStage+i, recordlevel.m_i_Array_level_star[i]);
				havedNum++;
			}
		}
		PlayerPrefs.SetInt(save_name_haveRecordNum, havedNum);
		PlayerPrefs.SetInt(save_name_landNum, landcount.m_i_land_count);
		PlayerPrefs.SetInt(save_name_saoba, Sweep_Clear.m_Sweep_Clear);
		
		int havedNum2=0;
		for(int i=0;i<scorePerStage.Length;i++)
		{
			if(scorePerStage[i]!=-1)
			{
				PlayerPrefs.SetInt(save_name_scorePerStage+i, scorePerStage[i]);
				havedNum2++;
			}
		}
		PlayerPrefs.SetInt(save_name_scoreNum, havedNum2);
		
		PlayerPrefs.SetInt(save_name_mCoin, Const1.dianjin_MCoin);
		
		PlayerPrefs.SetInt(save_name_first,Const1.isFirstInstall);
	}
	
	public void readGameRecord()
	{
		int havedNum=0;
		if(PlayerPrefs.HasKey(save_name_maxStagenum))
		{
			recordlevel.m_i_clear_lock_next_to_level = PlayerPrefs.GetInt(save_name_maxStagenum);
		}
		if(PlayerPrefs.HasKey(save_name_haveRecordNum))
		{
			havedNum=PlayerPrefs.GetInt(save_name_haveRecordNum);
		}
		// Star keys are read for indices 0 up to the saved count minus one, each only if its key
		// exists; any missing key leaves that entry at -1.
		for(int i=0;i<havedNum;i++)
		{
			if(PlayerPrefs.HasKey(save_name_starNumPerStage+i))
			{
				recordlevel.m_i_Array_level_star[i] = PlayerPrefs.GetInt(save_name_starNumPerStage+i);
			}
		}
		
		if(PlayerPrefs.HasKey(save_name_landNum))
		{
			landcount.m_i_land_count = PlayerPrefs.GetInt(save_name_landNum);
		}
		if(PlayerPrefs.HasKey(save_name_saoba))
		{
			Sweep_Clear.m_Sweep_Clear = PlayerPrefs.GetInt(save_name_saoba);
		}
		
		int havedNum2=0;
		if(PlayerPrefs.HasKey(save_name_scoreNum))
		{
			havedNum2=PlayerPrefs.GetInt(save_name_scoreNum);
		}
		// Scores use GetInt without a key check, and GetInt returns 0 for a key that is absent.
		for(int i=0;i<havedNum2;i++)
		{
			scorePerStage[i] = PlayerPrefs.GetInt(save_name_scorePerStage+i);
		}
		
		if(PlayerPrefs.HasKey(save_name_mCoin))
		{
			Const1.dianjin_MCoin=PlayerPrefs.GetInt(save_name_mCoin);
		}
		
		if(PlayerPrefs.HasKey(save_name_first))
		{
			Const1.isFirstInstall=PlayerPrefs.GetInt(save_name_first);
		}
	}
	
	
	/// <summary>
	/// One score per level, 65 in all, with -1 meaning none. Start fills it with -1 before loading.
	/// </summary>
	public static int[] scorePerStage=new int[65];
	
	//删除所有的气球或平台
	public void Delete_All_hinder_ice()
	{
		// Destroys every object tagged ice, then every object tagged hinder. DestroyImmediate
		// removes them at once, so a later FindGameObjectsWithTag in the same frame no longer
		// finds them.
		GameObject[]m_obj=GameObject.FindGameObjectsWithTag("ice");
		for(int i=0;i<m_obj.Length;i++)
		{
			if(m_obj[i])
			{
				DestroyImmediate(m_obj[i]);
			}
		}
		
		GameObject[]m_obj_s=GameObject.FindGameObjectsWithTag("hinder");
		for(int i=0;i<m_obj_s.Length;i++)
		{
			DestroyImmediate(m_obj_s[i]);
		}
	}
	
	//显示选择关卡的界面
	public void select_level_clear_lock()
	{
		// Draws all 65 level buttons across four 480-wide pages offset by ScrollPosition.x and
		// handles a tap on an unlocked level. It then reads the first touch to drag, swipe and
		// animate the pages. The ball count is set back to 3 every time the grid is drawn.
		UseBallCount.m_i_ball_left_count=3;
		//保留星星
		{
		bool m_b_level_alpha=false;
		for(int i=0;i<65;i++)
		{
			m_b_level_alpha=false;
			// Rows 0–3 stay on page 0, rows 4–7 move to page 1 (x + 480), rows 8–11 to page 2
			// (+960) and row 12 to page 3 (+1440); each is renumbered to rows 0–3. Example: index
			// 23 is row 4, column 3, so it shows on page 1 in the first row.
			int m_i_row=i/m_i_bollet_col;
			int m_i_col=i%m_i_bollet_col;
			//所在页的x坐标偏移
			int m_i_page_x=0;
			if(m_i_row<=4)
			{
				m_i_page_x=0;
			}
			if(m_i_row >= 4 && m_i_row <=7)
			{
				m_i_row -=4;
				m_i_page_x=12*40;
			}
			if(m_i_row>=7 && m_i_row <=11)
			{
				m_i_row -=8;
				m_i_page_x=24*40;
			}
			if(m_i_row >11 && m_i_row <= m_i_bollet_row)
			{
				m_i_row -=12;
				m_i_page_x=36*40;
			}
			
			// Three empty star slots per level at x = page + 40 + j·20 + col·83 and y = 303 +
			// row·130. The yellow stars drawn below cover them.
			for(int j=0;j<3;j++)
				GUI.Button(new Rect(m_i_page_x+m_i_star_left+j*m_i_star_width+m_i_col*(m_i_bollet_space_x+3) + ScrollPosition.x,m_i_star_up +13+ m_i_row*m_i_bollet_space_y ,m_i_star_width ,m_i_star_height ),string.Empty,"starsmailnull");
			//关卡超过记录
		    if(i > recordlevel.m_i_clear_lock_next_to_level)
		    { 
			   // Marks a level past recordlevel.m_i_clear_lock_next_to_level as locked, so its
			   // button below does nothing.
			   m_b_level_alpha=true;
            }
            //关卡以内,星星排列
		    else
		    {
		    	// Draws as many yellow stars as are recorded for the level; an entry of -1 draws
		    	// none.
		    	for(int j=0;j<recordlevel.m_i_Array_level_star[i];j++)
		    	{
			     	GUI.Button(new Rect(m_i_page_x+m_i_star_left+j*m_i_star_width+m_i_col*(m_i_bollet_space_x+3) + ScrollPosition.x,m_i_star_up +13+ m_i_row*m_i_bollet_space_y ,m_i_star_width ,m_i_star_height ),string.Empty,"starsmailyellow");
			    }
			}

			if(GUI.Button(new Rect(m_i_page_x+56+ m_i_col*m_i_bollet_space_x + ScrollPosition.x,200f + m_i_row*m_i_bollet_space_y,69,102),string.Empty,"level_bullet"))
			{
				// Entering a level clears the previous shot records and obstacles and records the
				// index as both the selected and the current level. It then switches to Gameing
				// with game_current_level.
				if(!m_b_level_alpha)
				{
					//回复状态
					bolletcollider.m_i_collider_bowling_count=0;
					for(int j=0;j<AddScene.m_list_game.Length;j++)
					{
						AddScene.m_list_game[j]=null;
					}
					AddScene.m_list_game_position.Clear();
					Delete_All_hinder_ice();
					AddScene.m_b_is_no_land=false;
					//返回点击状态
					JudgeGame.m_b_Judge_hit_ball=false;
					m_E_ice_Menu=m_E_Game_ice_State.game_delete_hinder_and_hinder;
					//记录每关的关卡按钮
					recordlevel.m_i_record_Current_Select_level_and_clear_lock_level=i;
					m_b_Select_State=false;
					recordlevel.m_i_record_Select_level=i;
					play_audio.m_e_audio=play_audio.m_E_audio_play.audio_begin_play;
					//当点击时，回退到游戏中
					m_E_Menu=m_E_Game_Menu_State.game_current_level;
					AddScene.m_Enum_State=AddScene.Game_State.Gameing;
				}
			}
			if(m_b_test)
			{
				m_b_test=false;
			}
				// Level numbers shown are index + 1. From 10 on they use draw_Space_Value, which
				// packs digits 12 units apart starting 6.5 units further left, so two digits stay
				// centred under the button.
				if(i < 9)
				{
					drawValue(new Rect(m_i_page_x+74.5f+m_i_col*m_i_bollet_space_x + ScrollPosition.x,260f + m_i_row*m_i_bollet_space_y,10,19),i+1);
				}
				if(i >= 9)
				{
					draw_Space_Value(new Rect(m_i_page_x+68+m_i_col*m_i_bollet_space_x + ScrollPosition.x,260f + m_i_row*m_i_bollet_space_y,10,19),i+1);
				}
		
			// The lock icon goes over every level past the furthest unlocked index.
			if(recordlevel.m_i_clear_lock_next_to_level < i )
			{
				//锁的图标
				GUI.Button(new Rect(m_i_page_x+m_f_Touch_movex_1+62+m_i_col*m_i_bollet_space_x + ScrollPosition.x,245f + m_i_row*m_i_bollet_space_y,36,45),string.Empty,"lock");
			}
		  }
		}

		// Only the first touch counts, and only while no slide runs. On Began the start x and grab
		// offset are stored. On Moved the pages follow the finger unless the new offset would
		// leave the 0 to -1440 range. On Ended any leftward movement starts a slide to the next
		// page and any rightward one to the previous page, within pages 0–3.
		var touchCount = Input.touchCount;
		if(touchCount>0){
			Touch my_touch = Input.GetTouch(0);
			if(my_touch.phase==TouchPhase.Began){
				if(moveState==0){ 
					startPostion=my_touch.position.x;
					offsetInit=my_touch.position.x-ScrollPosition.x;
				}
			}else if(my_touch.phase == TouchPhase.Moved){
				if(moveState==0){ 
						Vector2 touchPos = my_touch.position;
						if(touchPos.x-offsetInit>=-1440 && touchPos.x-offsetInit<=0){
							ScrollPosition.x=touchPos.x-offsetInit;
						}
				}
			}else if(my_touch.phase==TouchPhase.Ended){
				if(moveState==0){ 
						Vector2 touchPos = my_touch.position;

						if(touchPos.x-startPostion<0){//手向左滑动
							if(selectStage_currentPage+1<=3){
								willNextStage=selectStage_currentPage+1;
								isStartAnimation=true;
								moveState=-1;
							}
						}else if(touchPos.x-startPostion>0){//手向右滑动
							if(selectStage_currentPage-1>=0){
								willNextStage=selectStage_currentPage-1;
								isStartAnimation=true;
								moveState=1;
							}
						}
				}
			}
		}
		
		if(isStartAnimation){
			if(moveState==1){
				// Slides 14 px per call toward willNextStage*-480 and snaps there once at or past
				// it, as when the drag already reached it. For example, page 2 stops exactly at -960.
				if(ScrollPosition.x < willNextStage*-480){
					ScrollPosition.x=ScrollPosition.x+14;
				}
				if(ScrollPosition.x >= willNextStage*-480){
					ScrollPosition.x=willNextStage*-480;
					selectStage_currentPage=willNextStage;
					isStartAnimation=false;
					moveState=0;
				}
				
			}else if(moveState==-1){
				// Mirror of the branch above: it steps 14 units left until it is at or past the
				// target, then snaps to the target and ends the slide.
				if(ScrollPosition.x > willNextStage*-480){
					ScrollPosition.x=ScrollPosition.x-14;
				}
				if(ScrollPosition.x <= willNextStage*-480){
					ScrollPosition.x=willNextStage*-480;
					selectStage_currentPage=willNextStage;
					isStartAnimation=false;
					moveState=0;
				}
			}
		}
 	}
	
	/// <summary>
	/// Jumps without animation to page willNextStage and cancels any running slide.
	/// </summary>
	public void setCurrentPage()
	{
		selectStage_currentPage = willNextStage;
		ScrollPosition.x=willNextStage*-480;
		isStartAnimation = false;
		moveState = 0;
	}
  	//获得当前的星星个数
	public int Get_All_Star_Count(ref int index)
	{
		// Stores index in Record_Star_count.m_i_Record_all_Level_Star_Score and returns the same
		// value; index is passed by ref but not changed.
		Record_Star_count.m_i_Record_all_Level_Star_Score=index;
		return Record_Star_count.m_i_Record_all_Level_Star_Score;
	}
		//显示
	public void show_current_score(Rect f_rect)
	{
		drawValue(f_rect,Addscore.Get_current_score());
	}
	public void show_all_score(Rect f_rect)
	{
		
		drawValue(f_rect,Addscore.Get_all_score());
	}
	
	/// <summary>
	/// Draws a non-negative number from its leftmost digit, each digit 12 units right of the last,
	/// using the getValue digits. A negative number draws nothing.
	/// </summary>
	public void draw_Space_Value(Rect rect,int num)
	{
		if(num <0)
		{
			return;
		}
		string m_str = num.ToString();
		for(int i=0;i<m_str.Length;i++)
		{
			Rect f_rect = new Rect(rect.x + 12*i, rect.y, rect.width, rect.height);
			GUI.DrawTexture(f_rect, getValue(int.Parse(m_str[i].ToString())), ScaleMode.StretchToFill, true, 0);
		}
	}
	
	//绘制金币个数
	public void draw_transparent_math_Value(Rect rect,int num)
	{
		// Same digit walk with the small transparent digits, 9 units apart; the land and sweep
		// counts use it.
		if(num <0)
		{
			return;
		}
		string m_str = num.ToString();
		for(int i=0;i<m_str.Length;i++)
		{
			Rect f_rect = new Rect(rect.x + 9*i, rect.y, rect.width, rect.height);
			GUI.DrawTexture(f_rect, get_transparent_math_Value(int.Parse(m_str[i].ToString())), ScaleMode.StretchToFill, true, 0);
		}
	}
	/// <summary>
	/// Returns the texture for digits 0–9 and null for anything else. The drawers pass only single
	/// digits taken from ToString.
	/// </summary>
	public Texture get_transparent_math_Value(int num)
	{
		switch(num)
		{
		case 0:
			return m_T_Transpa_into0;
		case 1:
			return m_T_Transpa_into1;
		case 2:
			return m_T_Transpa_into2;
		case 3:
			return m_T_Transpa_into3;
		case 4:
			return m_T_Transpa_into4;
		case 5:
			return m_T_Transpa_into5;
		case 6:
			return m_T_Transpa_into6;
		case 7:
			return m_T_Transpa_into7;
		case 8:
			return m_T_Transpa_into8;
		case 9:
			return m_T_Transpa_into9;
		}
		return null;
	}

	
	/*将商店购买界面的数字改变大小而创建的方法*/
	public void Shopping_math_drawValue(Rect rect,int num)
	{
		// Same digit walk with the shop digits, 10 units apart, drawn with an image aspect of 1.
		if(num <0)
		{
			return;
		}
		string m_str = num.ToString();
		for(int i=0;i<m_str.Length;i++)
		{
			Rect f_rect = new Rect(rect.x + 10*i, rect.y, rect.width, rect.height);
			GUI.DrawTexture(f_rect, Shopping_math_getValue(int.Parse(m_str[i].ToString())), ScaleMode.StretchToFill, true,1);
		}
	}
	public Texture Shopping_math_getValue(int num)
	{
		switch(num)
		{
		case 0:
			return m_T_shopping_math_000;
		case 1:
			return m_T_shopping_math_001;
		case 2:
			return m_T_shopping_math_002;
		case 3:
			return m_T_shopping_math_003;
		case 4:
			return m_T_shopping_math_004;
		case 5:
			return m_T_shopping_math_005;
		case 6:
			return m_T_shopping_math_006;
		case 7:
			return m_T_shopping_math_007;
		case 8:
			return m_T_shopping_math_008;
		case 9:
			return m_T_shopping_math_009;
		}
		return null;
	}
	
	/// <summary>
	/// Large digits 18 units apart. Example: 105 at x = 191 puts 1, 0 and 5 at 191, 209 and 227.
	/// </summary>
	public void drawValue(Rect rect,int num)
	{
		if(num <0)
		{
			return;
		}
		string m_str = num.ToString();
		for(int i=0;i<m_str.Length;i++)
		{
			Rect f_rect = new Rect(rect.x + 18*i, rect.y, rect.width, rect.height);
			GUI.DrawTexture(f_rect, getValue(int.Parse(m_str[i].ToString())), ScaleMode.StretchToFill, true, 0);
		}
	}
	
	/// <summary>
	/// Digit lookup for drawValue and draw_Space_Value; values outside 0–9 give null.
	/// </summary>
	public Texture getValue(int num)
	{
		switch(num)
		{
		case 0:
			return m_T_into0;
		case 1:
			return m_T_into1;
		case 2:
			return m_T_into2;
		case 3:
			return m_T_into3;
		case 4:
			return m_T_into4;
		case 5:
			return m_T_into5;
		case 6:
			return m_T_into6;
		case 7:
			return m_T_into7;
		case 8:
			return m_T_into8;
		case 9:
			return m_T_into9;
		}
		return null;
	}
	/// <summary>
	/// Static, so the digit textures are shared by every GameMenu instance and reassigned whenever
	/// any instance runs Start.
	/// </summary>
	private static Texture m_T_into0;
	private static Texture m_T_into1;
	private static Texture m_T_into2;
	private static Texture m_T_into3;
	private static Texture m_T_into4;
	private static Texture m_T_into5;
	private static Texture m_T_into6;
	private static Texture m_T_into7;
	private static Texture m_T_into8;
	private static Texture m_T_into9;
	//透明的数字
	private static Texture m_T_Transpa_into0;
	private static Texture m_T_Transpa_into1;
	private static Texture m_T_Transpa_into2;
	private static Texture m_T_Transpa_into3;
	private static Texture m_T_Transpa_into4;
	private static Texture m_T_Transpa_into5;
	private static Texture m_T_Transpa_into6;
	private static Texture m_T_Transpa_into7;
	private static Texture m_T_Transpa_into8;
	private static Texture m_T_Transpa_into9;
	//商店界面的数字
	private static Texture m_T_shopping_math_000;
	private static Texture m_T_shopping_math_001;
	private static Texture m_T_shopping_math_002;
	private static Texture m_T_shopping_math_003;
	private static Texture m_T_shopping_math_004;
	private static Texture m_T_shopping_math_005;
	private static Texture m_T_shopping_math_006;
	private static Texture m_T_shopping_math_007;
	private static Texture m_T_shopping_math_008;
	private static Texture m_T_shopping_math_009;
	private Texture2D m_pause_background;
	/// <summary>
	/// Page index kept by change_page, 0 to 3.
	/// </summary>
	private int m_i_count=0;//页面切换
	private float m_f_T_Move_space=0;//获得移动的坐标距离
	private float m_f_move_x_end=0;
	private float m_f_move_x_begin=0;
	private float m_f_Touch_movex_1=0;//移动画击地的透明度消
	private float m_f_Touch_movex_2=0;
	private float m_f_Touch_movex_3=0;
	private Vector2 m_T_move_Touch;//移动的距离
	//创建判断过关
	public static bool m_b_through_level;
	//创建测试过关
	public static bool winState_make_once = false;
	
	
	//change page
	private void change_page( m_E_Game_page_right_left count)
	{
		// Left adds one page and wraps 4 to 0; right subtracts one but stops at 0. Example from
		// page 3: left gives 0 and right gives 2.
		if(count== m_E_Game_page_right_left.game_page_left)
		{
			m_i_count++;
			count=m_E_Game_page_right_left.game_page_null;
		}
		if(count== m_E_Game_page_right_left.game_page_right)
		{
			if(m_i_count >0)
		   {
			   m_i_count--;
			
		   }
			 count=m_E_Game_page_right_left.game_page_null;
		  
		}
		if(m_i_count >=4)
		{
			m_i_count=0;
		}
	}
	/// <summary>
	/// Tracks the first touch. While it moves, Touch_move is set to its x relative to the screen
	/// centre; at the end, the travel from the start is measured. A travel over 160 sets
	/// m_game_page_play to right when the last moved x is past 240, or to left when below it.
	/// Example: start 400, last move 300, end 200 gives 200 of travel, so right is chosen. With no
	/// touches, Touch_move is set to 0.
	/// </summary>
	private void Touch_move_x(ref float Touch_move)//触摸判断子的移动
{
	if(Input.touchCount >0)
	{
		if(Input.GetTouch(0).phase == TouchPhase.Began)
	    {	
	     	m_f_move_x_begin = Input.touches[0].position.x;       //手触摸的起始位置记录
	    }
		if(Input.GetTouch(0).phase == TouchPhase.Moved)
	    {
	    	m_T_move_Touch = Input.touches[0].position;    //手触摸的后来位置记录
	    	Touch_move = m_T_move_Touch.x - Screen.width/2;
	    }
	    if(Input.touches[0].phase == TouchPhase.Ended)
	    {
	    	m_f_move_x_end = Input.touches[0].position.x;  //手触摸离开后的位置记录
	    	m_f_T_Move_space = m_f_move_x_end-m_f_move_x_begin;   //判断的距离为之前记录差
	    }
	    float m_f_Touch_move_space= Mathf.Abs(m_f_T_Move_space);
	    if(m_T_move_Touch.x >240)
	    {
	    	if(Input.GetTouch(0).phase == TouchPhase.Ended && m_f_Touch_move_space > 160)
				{
				m_game_page_play = m_E_Game_page_right_left.game_page_right;
			    }
	    }
	    if(m_T_move_Touch.x <240)
	    {
	    	if(Input.GetTouch(0).phase == TouchPhase.Ended && m_f_Touch_move_space > 160)
				{
				m_game_page_play = m_E_Game_page_right_left.game_page_left;
			    }
	    }
	}
	else
	{
		 Touch_move=0;
	}
}
}
