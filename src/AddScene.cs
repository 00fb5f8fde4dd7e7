/*
 * Builds and runs the levels of a ball-and-pins game in Unity. Start loads every prefab and
 * texture from Resources. Update, once per frame, acts on the static Game_State and on one-shot
 * commands left in GameMenu.m_E_Menu. A command clears the board, spawns a ball and parses the
 * chosen level string into pins, ice blocks and obstacles on a seven-by-seven grid. While
 * GameMenu.m_E_Menu is game_normal, timers turn ice into pins, moved pins are scored, and the
 * number of pins left decides win or fail. Results and progress pass to other classes only through
 * their static fields.
 */
using UnityEngine;


using System;
using System.Collections.Generic;

public class AddScene : MonoBehaviour
{
    /// <summary>
    /// World spacing between grid cells. Together with m_const_grid_offset of -4, grid index 1 to 7
    /// maps to -2.7 through 2.7, and index 4 maps to 0.
    /// </summary>
    private const float m_const_grid_space = 0.9f;
    //障碍物控制量
    private GameObject[] go_ice;
    /// <summary>
    /// Shared seconds timer advanced by System_Time. The land, ice and obstacle timers in the
    /// game_normal branch all read and reset it, so when more than one of their flags is set in a
    /// frame it advances once per active method.
    /// </summary>
    private float m_f_Set_Game_Time;
    /// <summary>
    /// Last object spawned by BearX_Y, kept so that method can register it in a list and return it.
    /// </summary>
    private GameObject m_g_Save_object;
    public GameObject[] m_g_go_ice_1;
    /// <summary>
    /// Pin prefab; Start overwrites it from the "bottle" resource, so any value set in the
    /// Inspector is replaced.
    /// </summary>
    public GameObject m_g_bottle;
    private GameObject m_g_ice;
    private GameObject m_g_obstacle;
    /// <summary>
    /// Ice objects by slot, paired by index with m_list_game_position. BearX_Y fills slot
    /// m_list_game_position.Count, so the array's ten slots bound how many ice entries the tables
    /// hold; in this class only the game_Ice_ball command empties both.
    /// </summary>
    public static GameObject[] m_list_game = new GameObject[10];

    /// <summary>
    /// Spawn spots for the ice in m_list_game, one entry per slot. v3Zero marks a slot with nothing
    /// to convert, and Game_delete_ice_load_ball turns every other entry into a pin.
    /// </summary>
    public static List<Vector3> m_list_game_position = new List<Vector3>();
    /// <summary>
    /// Every pin that check_bowing_fall scores, with its spawn coordinates truncated to integers.
    /// It is static, so Start leaves it as is; entries go only when check_bowing_fall finds their
    /// object destroyed.
    /// </summary>
    public static List<Bowing> m_list_bowing = new List<Bowing>();

    public static bool m_b_add_ice;
    /// <summary>
    /// A grid index n becomes the world coordinate (n + -4) * 0.9. Obstacle_BearX_Y uses the same
    /// formula with a further -1.1 on z.
    /// </summary>
    private const float m_const_grid_offset = -4f;
    public static Vector3 m_v3_ice_addscene_position;
    public static int m_i_next_level;
    /// <summary>
    /// Column and row last read by the parser, through SetX and SetY. BearX_Y and Obstacle_BearX_Y
    /// read them through GetX and GetY, so a placement uses whatever values were set last.
    /// </summary>
    private int m_position_x;
    private int m_position_y;
    private AudioSource m_audio_boom;

    private int m_i_land_count;

    //储存冰块的出现位置
    public static Vector3 m_v3_ice_pos;
    /// <summary>
    /// Holds the level strings, the offsets into2 to into6 and the character list that
    /// Set_AnalyzeExce_data fills; a new one is created in each Start.
    /// </summary>
    private SaveExcelData m_level_data;


    /// <summary>
    /// Values that ask for change_screen to run. Update on the main menu treats screen1 to screen4
    /// alike, and the screen that appears comes from GameMenu.m_i_change_screen, not from this
    /// value.
    /// </summary>
    public enum m_E_Select_Screen
    {
        null_screen, screen1, screen2, screen3, screen4
    }

    /// <summary>
    /// 换屏枚举
    /// </summary>
    public static m_E_Select_Screen m_e_change_screen;

    /// <summary>
    /// Colour schemes of GameMenu.m_i_change_screen: 0 grey, then blue, yellow and purple, four
    /// in all.
    /// </summary>
    public static int m_i_blue = 1;
    public static int m_i_yellow = 2;
    public static int m_i_purple = 3;
    public static int m_i_screen_count = 4;

    public enum m_E_add_Screen
    {
        null_screen, add_screen
    }

    /// <summary>
    /// 换屏枚举
    /// </summary>
    public static m_E_add_Screen m_e_add_screen = m_E_add_Screen.null_screen;

    public enum m_E_add_land
    {
        null_add_land, add_land
    }

    /// <summary>
    /// Marker for an ice slot with no position to convert. BearX_Y adds it for each new slot, and
    /// Game_delete_ice_load_ball writes it back after converting a slot.
    /// </summary>
    public Vector3 v3Zero = new Vector3(-1, -1, -1);

    /// <summary>
    /// Prefab spawned in place of ice by the two timed ice conversions. The land-deletion path and
    /// the game_Ice_ball command spawn m_g_bottle instead.
    /// </summary>
    private GameObject m_g_change_bowling;

    //存放地板对象
    private GameObject m_object_grey_land;
    private GameObject m_object_blue_land;
    private GameObject m_object_yellow_land;
    private GameObject m_object_purple_land;

    /// <summary>
    /// Land instances made by Add_land; Delete_land destroys whichever of them are still alive.
    /// </summary>
    private GameObject m_delete_gray_land;
    private GameObject m_delete_blue_land;
    private GameObject m_delete_yellow_land;
    private GameObject m_delete_purple_land;

    //存放屏幕画面对象
    private GameObject m_object_screen_1;
    private GameObject m_object_screen_2;
    private GameObject m_object_screen_3;
    private GameObject m_object_screen_4;

    /// <summary>
    /// These screen instances are static, so deleteAll_Screen can reach a screen made by any
    /// AddScene instance.
    /// </summary>
    private static GameObject m_delete_screen_1;
    private static GameObject m_delete_screen_2;
    private static GameObject m_delete_screen_3;
    private static GameObject m_delete_screen_4;


    private GameObject m_object_grey_ball_1;
    private GameObject m_object_yellow_ball_2;
    private GameObject m_object_blue_ball_3;
    private GameObject m_object_purple_ball_4;

    /// <summary>
    /// Live ball instances. clear_screen_object destroys all four, so right after Add_ball only one
    /// of them refers to a ball.
    /// </summary>
    private GameObject m_delete_ball_1;
    private GameObject m_delete_ball_2;
    private GameObject m_delete_ball_3;
    private GameObject m_delete_ball_4;

    /// <summary>
    /// Ball and land both spawn at (0, -4, 4); the result checks in Update wait for either one to
    /// pass z 78.
    /// </summary>
    private Vector3 m_v3_ball = new Vector3(0f, -4f, 4f);
    private Vector3 m_v3_land = new Vector3(0f, -4f, 4f);

    //删除球
    public static bool m_b_delete_ball;
    /// <summary>
    /// Set true when the load_land command spawns land and false when land is destroyed. While it
    /// is false, existing land lets the immediate win check in Update run.
    /// </summary>
    public static bool m_b_is_no_land;

    //保留记录保龄球的数量
    private int count;

    /// <summary>
    /// Copy of SaveExcelData.m_i_Ball_Count taken in Start, before this instance has parsed any
    /// level.
    /// </summary>
    public static int m_i_record_Exce_ball_count;

    /// <summary>
    /// Top-level mode read by Update. Inside this class it changes only in the Escape handler,
    /// which moves GameSelect back to MainMenu.
    /// </summary>
    public enum Game_State
    {
        Gamenull, MainMenu, GameSelect, Gameing
    }
    public static Game_State m_Enum_State;
    /// <summary>
    /// Raised by Update when pins remain, balls are left and the ball is still in the scene;
    /// nothing in this class clears it.
    /// </summary>
    public static bool isStartInitBall;

    //用于对是否赢的控制
    private float m_f_Bowling_Set_Time;

    /// <summary>
    /// Set true by delete_all_Ice_load_bowling once it has turned ice into pins; read by the ball
    /// respawn step in Update.
    /// </summary>
    private bool isHaveIceToBall;
    /// <summary>
    /// 0 means Escape on the main menu requests an exit. 1 means the main menu was reached from
    /// level select by Escape, and the next Escape there only sets this back to 0.
    /// </summary>
    private int whereToMainMenu;
    void Start()
    {
        // Loads every prefab once by its Resources path. Resources.Load yields null for a path
        // with no matching asset, and Instantiate on a null prefab throws, so these names must
        // match assets in a Resources folder.
        m_level_data = new SaveExcelData();
        m_b_add_ice = false;
        m_f_Set_Game_Time = 0;

        //加载所有screen对象
        m_object_screen_1 = Resources.Load("Screen1_1", typeof(GameObject)) as GameObject;
        m_object_screen_2 = Resources.Load("Screen2_2", typeof(GameObject)) as GameObject;
        m_object_screen_3 = Resources.Load("Screen3_3", typeof(GameObject)) as GameObject;
        m_object_screen_4 = Resources.Load("Screen4_4", typeof(GameObject)) as GameObject;

        m_g_bottle = Resources.Load("bottle", typeof(GameObject)) as GameObject;
        m_g_ice = Resources.Load("ice", typeof(GameObject)) as GameObject;
        m_g_obstacle = Resources.Load("hinder", typeof(GameObject)) as GameObject;
        m_g_change_bowling = Resources.Load("change_bowling", typeof(GameObject)) as GameObject;
        //加载四种颜色的球
        m_object_grey_ball_1 = Resources.Load("greyball", typeof(GameObject)) as GameObject;
        m_object_yellow_ball_2 = Resources.Load("yellowball_1", typeof(GameObject)) as GameObject;
        m_object_blue_ball_3 = Resources.Load("blueball_1", typeof(GameObject)) as GameObject;
        m_object_purple_ball_4 = Resources.Load("purpleball", typeof(GameObject)) as GameObject;

        //加载四个地板
        m_object_grey_land = Resources.Load("land", typeof(GameObject)) as GameObject;
        m_object_blue_land = Resources.Load("blueland", typeof(GameObject)) as GameObject;
        m_object_yellow_land = Resources.Load("yellowland", typeof(GameObject)) as GameObject;
        m_object_purple_land = Resources.Load("purpleland", typeof(GameObject)) as GameObject;

        m_i_record_Exce_ball_count = SaveExcelData.m_i_Ball_Count;
        // Queues next_level, so the first Gameing frame removes obstacles and pins, spawns a ball
        // and builds the selected level.
        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.next_level;
        m_i_land_count = 0;
        m_b_delete_ball = false;
        m_b_is_no_land = false;
        isPCMODE = false;
        tex_stage0 = Resources.Load("stageNum/stage_0", typeof(Texture2D)) as Texture2D;
        tex_stage1 = Resources.Load("stageNum/stage_1", typeof(Texture2D)) as Texture2D;
        tex_stage2 = Resources.Load("stageNum/stage_2", typeof(Texture2D)) as Texture2D;
        tex_stage3 = Resources.Load("stageNum/stage_3", typeof(Texture2D)) as Texture2D;
        tex_stage4 = Resources.Load("stageNum/stage_4", typeof(Texture2D)) as Texture2D;
        tex_stage5 = Resources.Load("stageNum/stage_5", typeof(Texture2D)) as Texture2D;
        tex_stage6 = Resources.Load("stageNum/stage_6", typeof(Texture2D)) as Texture2D;
        tex_stage7 = Resources.Load("stageNum/stage_7", typeof(Texture2D)) as Texture2D;
        tex_stage8 = Resources.Load("stageNum/stage_8", typeof(Texture2D)) as Texture2D;
        tex_stage9 = Resources.Load("stageNum/stage_9", typeof(Texture2D)) as Texture2D;
        tex_back = Resources.Load("stageNum/stage_back", typeof(Texture2D)) as Texture2D;
        // Asks for the menu screen to be built; this happens on the first frame that Update sees
        // MainMenu.
        m_e_change_screen = m_E_Select_Screen.screen1;

    }

    private Texture2D tex_stage0;
    private Texture2D tex_stage1;
    private Texture2D tex_stage2;
    private Texture2D tex_stage3;
    private Texture2D tex_stage4;
    private Texture2D tex_stage5;
    private Texture2D tex_stage6;
    private Texture2D tex_stage7;
    private Texture2D tex_stage8;
    private Texture2D tex_stage9;
    private Texture2D tex_back;
    private bool isStartAnimationStage;

    public void stageAnimation()
    {

    }
    public static bool isPCMODE;
    // Update is called once per frame
    void Update()
    {

        // Each frame runs the branch for the current mode first and the Escape handler second, so
        // a mode change by Escape takes effect on the next frame.
        switch (m_Enum_State)
        {
            case Game_State.Gameing:

                #region 加载场景数据的规则
                //加载场景
                switch (GameMenu.m_E_Menu)
                {
                    // Each case is a one-shot command: it does its work and then sets m_E_Menu to
                    // game_normal, so it runs on a single frame.
                    case GameMenu.m_E_Game_Menu_State.load_land:
                        // Clears the land-deletion flag before land is spawned. A stale true flag
                        // would make check_bowing_fall count every standing pin as hit.
                        bolletcollider.m_b_collider_delete_land = false;
                        Add_land();
                        // Setting this true keeps the immediate win check below from firing just
                        // because land exists.
                        m_b_is_no_land = true;
                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_normal;
                        break;
                    case GameMenu.m_E_Game_Menu_State.again_Game:
                        // again_Game also removes ice. win_reGame and next_level remove only
                        // obstacles and leave any ice in place.
                        Delete_All_hinder_and_Ice();
                        Add_ball();
                        // Every rebuild restores three balls. The win rule gives one star more
                        // than the number of balls left.
                        UseBallCount.m_i_ball_left_count = 3;
                        JudgeGame_win_fail.m_b_Win_fail_land_ball = false;
                        // Hinders, ice, the ball and pins are removed before the level string is
                        // parsed again. Without this, objects from the previous layout would remain.
                        Game_Next_To_level(recordlevel.m_i_record_Select_level);
                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_normal;
                        break;
                    case GameMenu.m_E_Game_Menu_State.win_reGame:
                        Delete_All_hinder();
                        Add_ball();
                        // Return_Game rebuilds the level numbered m_i_record_Select_level.
                        Return_Game();
                        UseBallCount.m_i_ball_left_count = 3;
                        JudgeGame_win_fail.m_b_Win_fail_land_ball = false;
                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_normal;
                        break;
                    case GameMenu.m_E_Game_Menu_State.next_level:
                        Delete_All_hinder();
                        Add_ball();
                        Game_Next_To_level(recordlevel.m_i_record_Select_level);
                        UseBallCount.m_i_ball_left_count = 3;
                        Addscore.m_b_add_star_score = true;
                        JudgeGame_win_fail.m_b_Win_fail_land_ball = false;
                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_normal;
                        break;
                    // Rebuilds the selected level without removing obstacles or ice, and leaves
                    // m_b_Win_fail_land_ball as it was.
                    case GameMenu.m_E_Game_Menu_State.game_current_level:
                        Add_ball();
                        UseBallCount.m_i_ball_left_count = 3;
                        Game_Next_To_level(recordlevel.m_i_record_Select_level);
                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_normal;
                        break;
                    // Builds the highest unlocked level rather than the selected one, and leaves
                    // the ball count unchanged.
                    case GameMenu.m_E_Game_Menu_State.game_add_ball:
                        Add_ball();
                        Game_Next_To_level(recordlevel.m_i_clear_lock_next_to_level);
                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_normal;
                        break;
                    // Turns every active ice-tagged object into a tracked pin at once. It then
                    // empties both ice slot tables, so later BearX_Y calls start again at slot 0.
                    case GameMenu.m_E_Game_Menu_State.game_Ice_ball:
                        GameObject[] ice_bowling_go = GameObject.FindGameObjectsWithTag("ice");
                        for (int i = 0; i < ice_bowling_go.Length; i++)
                        {
                            GameObject go = Instantiate(m_g_bottle, ice_bowling_go[i].transform.position, Quaternion.identity) as GameObject;
                            Bowing bowling = new Bowing();
                            bowling.m_bowling_object = go;
                            bowling.isHit = false;
                            // Spawn coordinates are truncated toward zero, so a pin at x 1.8
                            // stores 1. check_bowing_fall compares against these values.
                            bowling.m_bowling_x = (int)go.transform.position.x;
                            bowling.m_bowling_y = (int)go.transform.position.y;
                            bowling.m_bowling_z = (int)go.transform.position.z;
                            m_list_bowing.Add(bowling);
                            // DestroyImmediate removes the ice in this frame, so
                            // Screen_All_bowling_count later in the frame does not count both the
                            // ice and its new pin.
                            DestroyImmediate(ice_bowling_go[i]);
                        }
                        for (int i = 0; i < m_list_game.Length; i++)
                        {
                            m_list_game[i] = null;
                        }
                        m_list_game_position.Clear();

                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_normal;
                        break;
                    case GameMenu.m_E_Game_Menu_State.game_delete_hinder:
                        Delete_All_hinder();
                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_normal;
                        break;

                }
                // Only game_delete_hinder_and_hinder is acted on here, and it is simply reset;
                // game_delete_ice_load_ball stays as it is.
                switch (GameMenu.m_E_ice_Menu)
                {
                    case GameMenu.m_E_Game_ice_State.game_delete_ice_load_ball:
                        break;
                    case GameMenu.m_E_Game_ice_State.game_delete_hinder_and_hinder:
                        GameMenu.m_E_ice_Menu = GameMenu.m_E_Game_ice_State.Ice_Null_state;
                        break;

                }
                //统计在面板上的保龄球个数
                if (GameMenu.m_E_Menu == GameMenu.m_E_Game_Menu_State.game_normal)
                {
                    // The ice conversions run before the count, so pins made from ice this frame
                    // are counted. The count runs before both win checks that read it.
                    Every_updata_Delete_land_show_win_menu();
                    Game_delete_ice_load_ball();
                    Game_delete_ice_load_ball_Hinder();

                    Screen_All_bowling_count();
                    check_bowing_fall();
                    // A ball or land past z 78 means the throw has run its course. A destroyed
                    // object tests false, so that side of the condition drops out.
                    if ((ball.m_ball_object && ball.m_ball_object.transform.position.z > 78) || (Gameland.m_g_land_object && Gameland.m_g_land_object.transform.position.z > 78))
                    {

                        JudgeGame_win_fail.m_b_judge_ball_scroll_space = true;


                        // Example: with m_i_Ball_Count at 3 the result becomes due 4 seconds after
                        // crossing; with 2 pins it becomes due after 3 seconds.
                        if (!Game_win_fail.m_b_Time_play_ball_win_fail)
                        {
                            m_f_Bowling_Set_Time += Time.deltaTime;
                            int num = 3;
                            if (SaveExcelData.m_i_Ball_Count >= 3)
                            {
                                num = 4;
                            }
                            if (m_f_Bowling_Set_Time >= num)
                            {
                                m_f_Bowling_Set_Time = 0;
                                // Marks the result as due; the block just below evaluates it in
                                // this same frame.
                                Game_win_fail.m_b_Time_play_ball_win_fail = true;
                            }
                        }


                        if (Game_win_fail.m_b_Time_play_ball_win_fail)
                        {
                            // No pins or ice left means a win. The test against win_menu keeps the
                            // reward from running again while the menu state stays set.
                            if (bowling_count.m_i_Screen_land_bowling_count_win_or_fail == 0)//赢胜利
                            {
                                if (GameMenu.m_E_Menu != GameMenu.m_E_Game_Menu_State.win_menu)
                                {
                                    Addscore.m_i_all_score = 0;//记得要清零
                                    // Stars are the balls left plus one, so a win with 2 balls
                                    // left gives 3. Only a better count replaces the stored best
                                    // for the level.
                                    JudgeGame.m_i_Record_ball_change_star_count = UseBallCount.m_i_ball_left_count + 1;
                                    if (JudgeGame.m_i_Record_ball_change_star_count > recordlevel.m_i_Array_level_star[recordlevel.m_i_record_Select_level])
                                    {
                                        recordlevel.m_i_Array_level_star[recordlevel.m_i_record_Select_level] = JudgeGame.m_i_Record_ball_change_star_count;
                                    }
                                    GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.win_menu;
                                    Addscore.m_b_break = true;
                                    play_audio.m_e_audio_state_play = play_audio.m_E_audio_play_state.audio_win_interface;

                                    // Total stars over all levels, skipping entries of -1; the
                                    // unlock rule below reads this total.
                                    int allStar = 0;
                                    for (int i = 0; i < recordlevel.m_i_Array_level_star.Length; i++)
                                    {
                                        if (recordlevel.m_i_Array_level_star[i] != -1)
                                        {
                                            allStar += recordlevel.m_i_Array_level_star[i];
                                        }

                                    }

                                    // When the won level is the highest unlocked one, the next
                                    // level unlocks. Levels 19, 43 and 59 also need 56, 129 and
                                    // 171 total stars. Example: winning level 19 with 55 stars in
                                    // all leaves the limit at 19.
                                    if (recordlevel.m_i_record_Select_level == recordlevel.m_i_clear_lock_next_to_level)
                                    {
                                        bool ishave = false;

                                        //40关
                                        if (recordlevel.m_i_record_Select_level == 19)
                                        {
                                            if (allStar >= 56)
                                            {
                                                ishave = true;
                                            }

                                        }
                                        else if (recordlevel.m_i_record_Select_level == 43)
                                        {
                                            if (allStar >= 129)
                                            {
                                                ishave = true;

                                            }
                                        }
                                        else if (recordlevel.m_i_record_Select_level == 59)
                                        {
                                            if (allStar >= 171)
                                            {
                                                ishave = true;

                                            }
                                        }
                                        else
                                        {
                                            ishave = true;
                                        }


                                        // The unlock limit is never raised past 64 by this rule.
                                        if (ishave && recordlevel.m_i_clear_lock_next_to_level < 64)
                                        {
                                            recordlevel.m_i_clear_lock_next_to_level++;
                                        }
                                    }
                                    else if (recordlevel.m_i_record_Select_level < recordlevel.m_i_clear_lock_next_to_level)
                                    {
                                        bool ishave = false;
                                        //40关
                                        if (recordlevel.m_i_clear_lock_next_to_level == 19)
                                        {
                                            if (allStar >= 56)
                                            {
                                                ishave = true;
                                            }

                                        }
                                        else if (recordlevel.m_i_clear_lock_next_to_level == 43)
                                        {
                                            if (allStar >= 129)
                                            {
                                                ishave = true;
                                            }
                                        }
                                        else if (recordlevel.m_i_clear_lock_next_to_level == 59)
                                        {
                                            if (allStar >= 171)
                                            {
                                                ishave = true;
                                            }
                                        }
                                        if (ishave && recordlevel.m_i_clear_lock_next_to_level < 64)
                                        {
                                            recordlevel.m_i_clear_lock_next_to_level++;
                                        }
                                    }


                                    // Land and ball are destroyed at once, so the z 78 condition
                                    // no longer holds on the next frame and the result is not
                                    // evaluated again.
                                    Addscore.m_b_add_star_score = true;
                                    GameMenu.m_b_Select_State = true;
                                    JudgeGame_win_fail.m_b_judge_win_fail_no_add = false;
                                    if (Gameland.m_g_land_object)
                                    {
                                        DestroyImmediate(Gameland.m_g_land_object);
                                        m_b_is_no_land = false;
                                    }
                                    if (ball.m_ball_object)
                                    {
                                        DestroyImmediate(ball.m_ball_object);
                                    }
                                    GameMenu.winState_make_once = true;

                                }
                            }
                            //失败判断
                            else if (bowling_count.m_i_Screen_land_bowling_count_win_or_fail > 0)
                            {
                                // Pins remain, so this is a loss only when no balls are left.
                                // Otherwise the ball or land is reset for the next throw.
                                if (UseBallCount.m_i_ball_left_count <= 0)
                                {
                                    if (GameMenu.m_E_Menu != GameMenu.m_E_Game_Menu_State.fail_menu)
                                    {
                                        Addscore.m_i_all_score = 0;//记得要清零
                                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.fail_menu;
                                        JudgeGame.m_b_Judge_hit_ball = false;
                                        play_audio.m_e_audio_state_play = play_audio.m_E_audio_play_state.audio_fail_interface;
                                        // When m_b_Select_State is set, this copy makes the
                                        // following equality true, so the stars recorded for this
                                        // attempt become 0.
                                        if (GameMenu.m_b_Select_State)
                                        {
                                            recordlevel.m_i_record_Current_Select_level_and_clear_lock_level = recordlevel.m_i_clear_lock_next_to_level;
                                        }
                                        if (recordlevel.m_i_clear_lock_next_to_level == recordlevel.m_i_record_Current_Select_level_and_clear_lock_level)
                                        {
                                            //当在你的进度最高关游戏失败的时候
                                            JudgeGame.m_i_Record_ball_change_star_count = 0;
                                        }
                                        if (ball.m_ball_object)
                                        {
                                            DestroyImmediate(ball.m_ball_object);
                                        }
                                        if (Gameland.m_g_land_object)
                                        {
                                            DestroyImmediate(Gameland.m_g_land_object);
                                        }

                                    }

                                }
                                else if (ball.m_ball_object)
                                {
                                    isStartInitBall = true;
                                    JudgeGame.m_b_Judge_hit_ball = false;
                                }
                                else if (Gameland.m_g_land_object)
                                {
                                    if (!isHaveIceToBall)
                                    {
                                        Add_ball();
                                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_normal;
                                    }
                                    else
                                    {
                                        Add_ball();
                                        GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_normal;
                                        //但是召唤出球还是有时间差 我只能要求当前球落地后会等待2-3s后会自己从新出现
                                    }
                                    m_b_is_no_land = false;
                                    //场景失败改变照相机跟踪对象
                                    Camefollow.m_E_follow_object = Camefollow.m_E_Camera_follow.ball;
                                    if (Gameland.m_g_land_object)
                                    {
                                        DestroyImmediate(Gameland.m_g_land_object);
                                    }
                                }
                            }

                            // Clearing both flags after each evaluation makes the next throw wait
                            // the full timer again.
                            Game_win_fail.m_b_Time_play_ball_win_fail = false;
                            bolletcollider.m_b_collider_delete_land = false;
                        }
                    }
                    // Immediate win check that does not wait for the timer. It runs when a ball
                    // exists whose hit is not yet judged, or land exists while m_b_is_no_land is
                    // false. Its body repeats the timed win handling above, so star or unlock
                    // changes belong in both.
                    if ((ball.m_ball_object && JudgeGame.m_b_Judge_hit_ball == false) || (Gameland.m_g_land_object && m_b_is_no_land==false))
                    {



                        if (bowling_count.m_i_Screen_land_bowling_count_win_or_fail == 0)//赢胜利
                        {
                            // If the timed path already set win_menu earlier this frame, this test
                            // stops the reward from running a second time.
                            if (GameMenu.m_E_Menu != GameMenu.m_E_Game_Menu_State.win_menu)
                            {
                                Addscore.m_i_all_score = 0;//记得要清零
                                JudgeGame.m_i_Record_ball_change_star_count = UseBallCount.m_i_ball_left_count + 1;
                                if (JudgeGame.m_i_Record_ball_change_star_count > recordlevel.m_i_Array_level_star[recordlevel.m_i_record_Select_level])
                                {
                                    recordlevel.m_i_Array_level_star[recordlevel.m_i_record_Select_level] = JudgeGame.m_i_Record_ball_change_star_count;
                                }
                                GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.win_menu;
                                Addscore.m_b_break = true;
                                play_audio.m_e_audio_state_play = play_audio.m_E_audio_play_state.audio_win_interface;
                                int allStar = 0;
                                for (int i = 0; i < recordlevel.m_i_Array_level_star.Length; i++)
                                {
                                    if (recordlevel.m_i_Array_level_star[i] != -1)
                                    {
                                        allStar += recordlevel.m_i_Array_level_star[i];
                                    }

                                }
                               
                                if (recordlevel.m_i_record_Select_level == recordlevel.m_i_clear_lock_next_to_level)
                                {
                                    bool ishave = false;

                                    //40关
                                    if (recordlevel.m_i_record_Select_level == 19)
                                    {
                                        if (allStar >= 56)
                                        {
                                            ishave = true;
                                        }

                                    }
                                    else if (recordlevel.m_i_record_Select_level == 43)
                                    {
                                        if (allStar >= 129)
                                        {
                                            ishave = true;

                                        }
                                    }
                                    else if (recordlevel.m_i_record_Select_level == 59)
                                    {
                                        if (allStar >= 171)
                                        {
                                            ishave = true;

                                        }
                                    }
                                    else
                                    {
                                        ishave = true;
                                    }


                                    if (ishave && recordlevel.m_i_clear_lock_next_to_level < 64)
                                    {
                                        recordlevel.m_i_clear_lock_next_to_level++;
                                    }
                                }
                                else if (recordlevel.m_i_record_Select_level < recordlevel.m_i_clear_lock_next_to_level)
                                {
                                    bool ishave = false;
                                    //40关
                                    if (recordlevel.m_i_clear_lock_next_to_level == 19)
                                    {
                                        if (allStar >= 56)
                                        {
                                            ishave = true;
                                        }

                                    }
                                    else if (recordlevel.m_i_clear_lock_next_to_level == 43)
                                    {
                                        if (allStar >= 129)
                                        {
                                            ishave = true;

                                        }
                                    }
                                    else if (recordlevel.m_i_clear_lock_next_to_level == 59)
                                    {
                                        if (allStar >= 171)
                                        {
                                            ishave = true;

                                        }
                                    }

                                    if (ishave && recordlevel.m_i_clear_lock_next_to_level < 64)
                                    {
                                        recordlevel.m_i_clear_lock_next_to_level++;
                                    }
                                }


                                Addscore.m_b_add_star_score = true;
                                GameMenu.m_b_Select_State = true;
                                JudgeGame_win_fail.m_b_judge_win_fail_no_add = false;
                                if (Gameland.m_g_land_object)
                                {
                                    DestroyImmediate(Gameland.m_g_land_object);
                                    m_b_is_no_land = false;
                                }
                                if (ball.m_ball_object)
                                {
                                    DestroyImmediate(ball.m_ball_object);
                                }
                                GameMenu.winState_make_once = true;
                            }
                        }


                    }
                }
                break;

            #endregion
            // Any of the four values rebuilds the screen once, and null_screen then stops the
            // rebuild from repeating every frame.
            case Game_State.MainMenu:
                switch (m_e_change_screen)
                {
                    case m_E_Select_Screen.screen1:
                        change_screen();
                        m_e_change_screen = m_E_Select_Screen.null_screen;
                        break;
                    case m_E_Select_Screen.screen2:
                        change_screen();
                        m_e_change_screen = m_E_Select_Screen.null_screen;
                        break;
                    case m_E_Select_Screen.screen3:
                        change_screen();
                        m_e_change_screen = m_E_Select_Screen.null_screen;
                        break;
                    case m_E_Select_Screen.screen4:
                        change_screen();
                        m_e_change_screen = m_E_Select_Screen.null_screen;
                        break;
                }
                break;
            case Game_State.GameSelect:
                break;
        }
        //点击返回键按  暂停游戏
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // A pause sets Time.timeScale to 0, which also stops the deltaTime timers in this
            // class. It starts only from game_normal, so Escape on a result menu does nothing
            // here.
            if (m_Enum_State == Game_State.Gameing)
            {
                if (GameMenu.m_E_Menu == GameMenu.m_E_Game_Menu_State.game_normal)
                {
                    Time.timeScale = 0f;
                    GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.game_pause;
                }
            }
            else if (m_Enum_State == Game_State.MainMenu)
            {
                if (whereToMainMenu == 0)
                {
                    GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.exit_game;
                }
                else if (whereToMainMenu == 1)
                {
                    whereToMainMenu = 0;
                }
            }
            else if (m_Enum_State == Game_State.GameSelect)
            {
                // Going back from level select records whereToMainMenu as 1, so the next Escape on
                // the main menu does not exit.
                m_Enum_State = Game_State.MainMenu;
                GameMenu.m_E_Menu = GameMenu.m_E_Game_Menu_State.main_normal;
                whereToMainMenu = 1;
            }
        }
    }

    /// <summary>
    /// A pin counts as knocked down when land deletion is flagged, or when its x, y or z, truncated
    /// to integers, differs from its spawn value. Each pin is scored once through isHit and
    /// destroyed 2.5 seconds later.
    /// </summary>
    public void check_bowing_fall()
    {
        // Walks the pin list, scoring each pin once and dropping records whose object has been
        // destroyed.
        for (int i = 0; i < m_list_bowing.Count; i++)
        {
            Bowing bw = m_list_bowing[i];
            if (bw.m_bowling_object)
            {
                if (!bw.isHit)
                {
                    // Example of the truncation test: a pin spawned at x 0.9 stores 0; it counts
                    // at x 1.0 but not at 0.95, and at -0.9 it still reads 0. While the land flag
                    // is set, every pin not yet hit counts at once.
                    if (bolletcollider.m_b_collider_delete_land || (bw.m_bowling_x != (int)bw.m_bowling_object.transform.position.x || bw.m_bowling_y != (int)bw.m_bowling_object.transform.position.y || bw.m_bowling_z != (int)bw.m_bowling_object.transform.position.z))
                    {
                        bolletcollider.m_ball_All_Score_count += 1;
                        bolletcollider.m_i_collider_bowling_count += 1;
                        // The delayed Destroy keeps the pin visible for 2.5 seconds. isHit stops
                        // it from being counted again meanwhile, and once it is gone a later pass
                        // removes its record.
                        Destroy(bw.m_bowling_object, 2.5f);
                        bw.isHit = true;
                    }
                }
            }
            else
            {
                m_list_bowing.Remove(bw);
                // After Remove, the next record has shifted into index i. Stepping back revisits
                // it, so no record is skipped this frame.
                i--;
            }
        }
    }

    /// <summary>
    /// While the land-deletion flag is set, waits 3 seconds and then turns all ice into pins. The
    /// timer restarts at 0 whether or not any ice was found.
    /// </summary>
    public void Every_updata_Delete_land_show_win_menu()
    {
        if (bolletcollider.m_b_collider_delete_land)
        {
            System_Time();
            if (m_f_Set_Game_Time >= 3)
            {
                m_f_Set_Game_Time = 0;
                delete_all_Ice_load_bowling();
            }
        }
    }

    /// <summary>
    /// After more than 4 seconds of hinder_collider.isDeleteIces, replaces every ice object with
    /// m_g_change_bowling. These pins are not added to m_list_bowing, so check_bowing_fall does not
    /// score them.
    /// </summary>
    public void Game_delete_ice_load_ball_Hinder()
    {
        if (hinder_collider.isDeleteIces)
        {
            System_Time();
            if (m_f_Set_Game_Time > 4.0f)
            {
                GameObject[] ice_bowling_go = GameObject.FindGameObjectsWithTag("ice");
                for (int i = 0; i < ice_bowling_go.Length; i++)
                {
                    Instantiate(m_g_change_bowling, ice_bowling_go[i].transform.position, Quaternion.identity);
                    DestroyImmediate(ice_bowling_go[i]);
                }
                // The ice counter and the flag are reset together, so each raised flag causes one
                // conversion.
                UseBallCount.m_i_ice_pos_count = 0;
                hinder_collider.isDeleteIces = false;
                m_f_Set_Game_Time = 0;
            }
        }
    }
    //Game_delete_ice_load_ball
    public void Game_delete_ice_load_ball()
    {
        if (ice_collider.m_b_Delete_ice)
        {
            System_Time();
            if (m_f_Set_Game_Time > 2.6f)
            {
                for (int i = 0; i < m_list_game_position.Count; i++)
                {
                    if (m_list_game_position[i] != v3Zero)
                    {
                        GameObject go = Instantiate(m_g_change_bowling, m_list_game_position[i], Quaternion.identity) as GameObject;
                        Bowing bowling = new Bowing();
                        bowling.m_bowling_object = go;
                        bowling.isHit = false;
                        bowling.m_bowling_x = (int)go.transform.position.x;
                        bowling.m_bowling_y = (int)go.transform.position.y;
                        bowling.m_bowling_z = (int)go.transform.position.z;
                        m_list_bowing.Add(bowling);
                        // Setting the slot back to v3Zero stops it from converting again when the
                        // flag is raised later.
                        m_list_game_position[i] = v3Zero;
                        DestroyImmediate(m_list_game[i]);
                    }
                }
                GameMenu.m_E_ice_Menu = GameMenu.m_E_Game_ice_State.Ice_Null_state;
                UseBallCount.m_i_ice_pos_count = 0;
                ice_collider.m_b_Delete_ice = false;
                m_f_Set_Game_Time = 0;
            }
        }
    }


    /// <summary>
    /// For indexes 0 to 3, first removes any screen and ball, then builds that screen; any other
    /// index keeps the current screen. clear_screen_object also empties the parsed level list.
    /// </summary>
    public void change_screen()
    {
        if (GameMenu.m_i_change_screen == 0)
        {
            deleteAll_Screen();
            clear_screen_object();
            m_delete_screen_1 = Instantiate(m_object_screen_1) as GameObject;
        }
        else if (GameMenu.m_i_change_screen == 1)
        {
            deleteAll_Screen();
            clear_screen_object();
            m_delete_screen_2 = Instantiate(m_object_screen_2) as GameObject;
        }
        else if (GameMenu.m_i_change_screen == 2)
        {
            deleteAll_Screen();
            clear_screen_object();
            m_delete_screen_3 = Instantiate(m_object_screen_3) as GameObject;
        }
        else if (GameMenu.m_i_change_screen == 3)
        {
            deleteAll_Screen();
            clear_screen_object();
            m_delete_screen_4 = Instantiate(m_object_screen_4) as GameObject;
        }
    }
    /// <summary>
    /// Counts active objects tagged bottle or ice. The win checks need this count to be 0, so an
    /// ice block left in play blocks a win just as a pin does.
    /// </summary>
    public static void Screen_All_bowling_count()
    {
        //存放碎掉的保龄球
        GameObject[] bowling_go = GameObject.FindGameObjectsWithTag("bottle");
        GameObject[] ice_bowling_go = GameObject.FindGameObjectsWithTag("ice");
        bowling_count.m_i_Screen_land_bowling_count_win_or_fail = bowling_go.Length + ice_bowling_go.Length;
    }

    /// <summary>
    /// Each field is tested first because a destroyed object reads as false, so this can be called
    /// when no land exists.
    /// </summary>
    public void Delete_land()
    {
        //删除
        if (m_delete_gray_land)
        {
            DestroyImmediate(m_delete_gray_land);
        }
        if (m_delete_blue_land)
        {
            DestroyImmediate(m_delete_blue_land);
        }
        if (m_delete_yellow_land)
        {
            DestroyImmediate(m_delete_yellow_land);
        }
        if (m_delete_purple_land)
        {
            DestroyImmediate(m_delete_purple_land);
        }
    }
    //系统时间 每次加上帧间隔时间
    private int System_Time()
    {
        m_f_Set_Game_Time += Time.deltaTime;
        return (int)m_f_Set_Game_Time;
    }
    //次方法返回真说明加载了新场景需要删除地板 假就是没加载场景不需要删除地板
    public bool Add_land()
    {
        clear_screen_object();
        //加载地板方法
        if (GameMenu.m_i_change_screen == 0)
        {

            m_delete_gray_land = (GameObject)Instantiate(m_object_grey_land, m_v3_land, Quaternion.Euler(0, 0, 60));
            if (m_delete_gray_land)
            {
                landcount.m_i_land_count--;
            }
        }
        else if (GameMenu.m_i_change_screen == 1)
        {
            m_delete_blue_land = (GameObject)Instantiate(m_object_blue_land, m_v3_land, Quaternion.Euler(0, 0, 0));
            if (m_delete_blue_land)
            {
                landcount.m_i_land_count--;
            }
        }
        else if (GameMenu.m_i_change_screen == 2)
        {
            m_delete_yellow_land = (GameObject)Instantiate(m_object_yellow_land, m_v3_land, Quaternion.Euler(0, 0, 0));
            if (m_delete_yellow_land)
            {
                landcount.m_i_land_count--;
            }
        }
        else if (GameMenu.m_i_change_screen == 3)
        {
            m_delete_purple_land = (GameObject)Instantiate(m_object_purple_land, m_v3_land, Quaternion.Euler(0, 0, 0));
            if (m_delete_purple_land)
            {
                landcount.m_i_land_count--;
            }
        }
        return true;
    }

    /// <summary>
    /// Ball prefab per index: 0 grey, 1 yellow, 2 blue, 3 purple. clear_screen_object runs first,
    /// so the new ball is the only one held. It also empties the parsed level list, and the callers
    /// parse after this call.
    /// </summary>
    public void Add_ball()
    {

        if (GameMenu.m_i_change_screen == 0)
        {

            clear_screen_object();
            m_delete_ball_1 = (GameObject)Instantiate(m_object_grey_ball_1, m_v3_ball, Quaternion.identity);
        }
        else if (GameMenu.m_i_change_screen == 1)
        {

            clear_screen_object();
            m_delete_ball_2 = (GameObject)Instantiate(m_object_yellow_ball_2, m_v3_ball, Quaternion.identity);
        }
        else if (GameMenu.m_i_change_screen == 2)
        {

            clear_screen_object();
            m_delete_ball_3 = (GameObject)Instantiate(m_object_blue_ball_3, m_v3_ball, Quaternion.identity);
        }
        else if (GameMenu.m_i_change_screen == 3)
        {

            clear_screen_object();
            m_delete_ball_4 = (GameObject)Instantiate(m_object_purple_ball_4, m_v3_ball, Quaternion.identity);
        }
    }
    /// <summary>
    /// Spawns a ball only while JudgeGame.m_b_Ice_change_bowling is set, and clears the flag once
    /// the ball exists, so one request gives one ball. Unlike Add_ball, it does not remove a ball
    /// that is already present.
    /// </summary>
    public void Ice_change_Add_ball()
    {
        if (GameMenu.m_i_change_screen == 0)
        {
            if (JudgeGame.m_b_Ice_change_bowling)
            {
                m_delete_ball_1 = (GameObject)Instantiate(m_object_grey_ball_1, m_v3_ball, Quaternion.identity);
                if (m_delete_ball_1)
                {
                    JudgeGame.m_b_Ice_change_bowling = false;
                }
            }
        }
        else if (GameMenu.m_i_change_screen == 1)
        {
            if (JudgeGame.m_b_Ice_change_bowling)
            {
                m_delete_ball_2 = (GameObject)Instantiate(m_object_yellow_ball_2, m_v3_ball, Quaternion.identity);
                if (m_delete_ball_2)
                {
                    JudgeGame.m_b_Ice_change_bowling = false;
                }
            }

        }
        else if (GameMenu.m_i_change_screen == 2)
        {
            if (JudgeGame.m_b_Ice_change_bowling)
            {
                m_delete_ball_3 = (GameObject)Instantiate(m_object_blue_ball_3, m_v3_ball, Quaternion.identity);
                if (m_delete_ball_3)
                {
                    JudgeGame.m_b_Ice_change_bowling = false;
                }
            }
        }
        else if (GameMenu.m_i_change_screen == 3)
        {
            if (JudgeGame.m_b_Ice_change_bowling)
            {
                m_delete_ball_4 = (GameObject)Instantiate(m_object_purple_ball_4, m_v3_ball, Quaternion.identity);
                if (m_delete_ball_4)
                {
                    JudgeGame.m_b_Ice_change_bowling = false;
                }
            }
        }
    }
    //删除球
    public void clear_screen_object()
    {
        if (m_delete_ball_1)
        {
            DestroyImmediate(m_delete_ball_1);
        }
        if (m_delete_ball_2)
        {

            DestroyImmediate(m_delete_ball_2);
        }

        if (m_delete_ball_3)
        {

            DestroyImmediate(m_delete_ball_3);
        }
        if (m_delete_ball_4)
        {
            DestroyImmediate(m_delete_ball_4);
        }
        m_b_delete_ball = true;
        m_level_data.Clear_list();
    }

    //返回本关卡
    public void Return_Game()
    {
        m_level_data.Clear_list();
        deleteAllBottle();
        if (recordlevel.m_i_record_Select_level == recordlevel.m_i_clear_lock_next_to_level)
        {
            Set_AnalyzeExce_data(recordlevel.m_i_clear_lock_next_to_level);
        }
        else {
            Set_AnalyzeExce_data(recordlevel.m_i_record_Select_level);
        }
    }

    //下一关级别方法
    public void Game_Next_To_level(int level)
    {
        //清空表格解析板块
        m_level_data.Clear_list();
        //删除场景全部保龄球
        deleteAllBottle();
        Set_AnalyzeExce_data(level);
    }

    //获得下一关的表格数据然后解析存储到保龄球场景数据
    public void Set_AnalyzeExce_data(int level_index)
    {

        if (level_index <= m_level_data.level.Length)
        {
            // An exception while splitting, such as a null level entry, is logged. The scan below
            // still runs on whatever characters were added.
            try
            {
                //从第一个板块数据开始储存,需要反悔的储存下一关的list隔子把所有数据抓取到一个数组里面
                string[] level_index_list = m_level_data.level[level_index].Split('/');
                foreach (String str_level in level_index_list)
                {
                    char[] str = str_level.ToCharArray();
                    foreach (char c in str)
                    {

                        //当初在储存数据时候从后面储存，但是解析的时候是从前面储存
                        m_level_data.m_list_Game_Excel_data.Add(c);
                    }

                }
            }
            catch
            {
                Debug.Log("数据解析失败");
            }

            //解析数据
            if (m_level_data.m_list_Game_Excel_data != null)
            {

                //清除上一次的记录储存保龄球摆放数量的变量
                SaveExcelData.m_i_Ball_Count = 0;
                SaveExcelData.m_i_Ice_Count = 0;
                for (int i = 0; i < m_level_data.m_list_Game_Excel_data.Count; i++)
                {
                    if (m_level_data.m_list_Game_Excel_data[i] == 'B')
                    {
                        //存放保龄球的数量
                        SaveExcelData.m_i_Ball_Count++;
                    }
                    if (m_level_data.m_list_Game_Excel_data[i] == 'I')
                    {
                        //存放冰块的数量
                        SaveExcelData.m_i_Ice_Count++;
                    }
                    //判断保龄球和障碍物还有冰块的数据 
                    if (m_level_data.m_list_Game_Excel_data[i] == 'B' || m_level_data.m_list_Game_Excel_data[i] == 'Z' || m_level_data.m_list_Game_Excel_data[i] == 'I')
                    {
                        //判断出Y轴的位置
                        if (m_level_data.m_list_Game_Excel_data[i + m_level_data.into2] == 'Y')
                        {
                            switch (m_level_data.m_list_Game_Excel_data[i + m_level_data.into3])
                            {
                                case '1':
                                    SetY(1);
                                    break;
                                case '2':
                                    SetY(2);
                                    break;
                                case '3':
                                    SetY(3);
                                    break;
                                case '4':
                                    SetY(4);
                                    break;
                                case '5':
                                    SetY(5);
                                    break;
                                case '6':
                                    SetY(6);
                                    break;
                                case '7':
                                    SetY(7);
                                    break;
                            }
                        }
                        //判断出X轴的位置
                        if (m_level_data.m_list_Game_Excel_data[i + m_level_data.into5] == 'X')
                        {
                            // Example: 'X' followed by '4' and 'Y' followed by '2' place the
                            // object at x 0, z -1.8.
                            switch (m_level_data.m_list_Game_Excel_data[i + m_level_data.into6])
                            {
                                case '1':
                                    SetX(1);
                                    break;
                                case '2':
                                    SetX(2);
                                    break;
                                case '3':
                                    SetX(3);
                                    break;
                                case '4':
                                    SetX(4);
                                    break;
                                case '5':
                                    SetX(5);
                                    break;
                                case '6':
                                    SetX(6);
                                    break;
                                case '7':
                                    SetX(7);
                                    break;
                            }
                        }

                        if (m_level_data.m_list_Game_Excel_data[i] == 'B')
                        {
                            if (m_g_bottle != null)
                            {
                                BearX_Y(m_g_bottle, 0);
                            }


                        }


                        if (m_level_data.m_list_Game_Excel_data[i] == 'I')
                        {
                            // Each ice block placed clears JudgeGame.m_b_Ice_change_bowling, so a
                            // pending Ice_change_Add_ball request is dropped when a layout with
                            // ice is built.
                            JudgeGame.m_b_Ice_change_bowling = false;
                            if (m_g_ice != null)
                            {
                                BearX_Y(m_g_ice, 1);
                            }
                        }


                        if (m_level_data.m_list_Game_Excel_data[i] == 'Z')
                        {
                            if (m_g_obstacle != null)
                            {
                                Obstacle_BearX_Y(m_g_obstacle);
                            }

                        }
                    }
                }
            }
        }

    }
    public void SetX(int X)
    {
        m_position_x = X;

    }
    public void SetY(int Y)
    {
        m_position_y = Y;
    }
    public int GetX()
    {
        return m_position_x;
    }
    public int GetY()
    {
        return m_position_y;
    }

    /// <summary>
    /// Spawns obj at the current cell with y 0, since the grid row becomes world z. Type 0
    /// registers it as a pin in m_list_bowing, type 1 puts it in the next ice slot, and any other
    /// type only spawns it. Example: column 7, row 1 gives (2.7, 0, -2.7).
    /// </summary>
    public GameObject BearX_Y(GameObject obj, int type)
    {
        //计算出偏移量
        float m_vector_x = (m_const_grid_offset + GetX()) * m_const_grid_space;
        float m_vector_y = (m_const_grid_offset + GetY()) * m_const_grid_space;
        //计算出所在的位置加载物体到相对位置
        m_g_Save_object = Instantiate(obj, new Vector3(m_vector_x, 0, m_vector_y), Quaternion.identity) as GameObject;
        if (type == 0)
        {
            Bowing bowling = new Bowing();
            bowling.isHit = false;
            bowling.m_bowling_object = m_g_Save_object;
            // Truncation toward zero stores 2.7 as 2 and -2.7 as -2; check_bowing_fall compares
            // later positions with these values.
            bowling.m_bowling_x = (int)m_g_Save_object.transform.position.x;
            bowling.m_bowling_y = (int)m_g_Save_object.transform.position.y;
            bowling.m_bowling_z = (int)m_g_Save_object.transform.position.z;
            m_list_bowing.Add(bowling);
        }
        else if (type == 1)
        {
            // The ice object's name is its slot index, so m_list_game[k] and
            // m_list_game_position[k] refer to the same block. The slot starts at v3Zero, and
            // Game_delete_ice_load_ball treats that value as empty.
            m_g_Save_object.name = "" + (m_list_game_position.Count);
            m_list_game[m_list_game_position.Count] = m_g_Save_object;
            m_list_game_position.Add(v3Zero);
        }
        return m_g_Save_object;
    }

    /// <summary>
    /// Uses the same grid as BearX_Y but places the obstacle 1.1 units further toward -z, so row 4
    /// gives z -1.1. It is kept in no list and is found later only by the hinder tag.
    /// </summary>
    public void Obstacle_BearX_Y(GameObject obj)
    {
        //计算出偏移量
        float m_vector_x = (m_const_grid_offset + GetX()) * m_const_grid_space;
        float m_vector_y = (m_const_grid_offset + GetY()) * m_const_grid_space - 1.1f;

        //计算出所在的位置加载物体到相对位置
        Instantiate(obj, new Vector3(m_vector_x, 0, m_vector_y), Quaternion.identity);
    }
//删除所有保龄球方法
    public static void deleteAllBottle()
    {
        // DestroyImmediate makes the old pins disappear before a rebuild in the same frame
        // searches by tag. Their m_list_bowing records are dropped later by check_bowing_fall.
        GameObject[] check_show_bottle = GameObject.FindGameObjectsWithTag("bottle");
        for (int j = 0; j < check_show_bottle.Length; j++)
        {
            DestroyImmediate(check_show_bottle[j]);
        }
    }

    public void delete_all_Ice_load_bowling()
    {
        // Turns every ice object into an m_g_bottle pin tracked in m_list_bowing. The land flag
        // and isHaveIceToBall change only when at least one ice object was found.
        GameObject[] ice_bowling_go = GameObject.FindGameObjectsWithTag("ice");
        if (ice_bowling_go.Length > 0)
        {
            for (int i = 0; i < ice_bowling_go.Length; i++)
            {
                GameObject go = Instantiate(m_g_bottle, ice_bowling_go[i].transform.position, Quaternion.identity) as GameObject;
                Bowing bowling = new Bowing();
                bowling.m_bowling_object = go;
                bowling.isHit = false;
                bowling.m_bowling_x = (int)go.transform.position.x;
                bowling.m_bowling_y = (int)go.transform.position.y;
                bowling.m_bowling_z = (int)go.transform.position.z;
                m_list_bowing.Add(bowling);
                DestroyImmediate(ice_bowling_go[i]);
            }
            bolletcollider.m_b_collider_delete_land = false;
            isHaveIceToBall = true;
        }

    }
//删除冰块的方法
    public void Delete_All_Ice()
    {
        // Removes ice objects by tag but leaves m_list_game and m_list_game_position unchanged.
        GameObject[] ice_go = GameObject.FindGameObjectsWithTag("ice");
        for (int i = 0; i < ice_go.Length; i++)
        {
            DestroyImmediate(ice_go[i]);
        }
    }
// 获得场景每次更新SHen
    public int Always_judge_Screen_How_many_Ice()
    {
        // Returns the number of active ice-tagged objects, found by a fresh scene search on every
        // call.
        GameObject[] ice_go = GameObject.FindGameObjectsWithTag("ice");
        return ice_go.Length;
    }

    public void Delete_All_hinder()
    {
        // Obstacles are not held in any field or list, so they are found by their hinder tag.
        GameObject[] hinder_go = GameObject.FindGameObjectsWithTag("hinder");
        for (int i = 0; i < hinder_go.Length; i++)
        {
            if (hinder_go[i])
            {
                DestroyImmediate(hinder_go[i]);
            }

        }
    }

    public void Delete_All_hinder_and_Ice()
    {
        // Removes ice first and then obstacles, both by tag; the ice slot tables are left
        // unchanged.
        GameObject[] Ice_go = GameObject.FindGameObjectsWithTag("ice");
        for (int i = 0; i < Ice_go.Length; i++)
        {
            if (Ice_go[i] != null)
            {
                DestroyImmediate(Ice_go[i]);
            }
        }
        GameObject[] hinder_go = GameObject.FindGameObjectsWithTag("hinder");
        for (int i = 0; i < hinder_go.Length; i++)
        {
            DestroyImmediate(hinder_go[i]);
        }
    }
//删除所有画面
    public void deleteAll_Screen()
    {
        // Destroys whichever of the four static screen instances still exist. change_screen makes
        // at most one per call, so normally only one is alive.
        if (m_delete_screen_1)
        {
            DestroyImmediate(m_delete_screen_1);
        }

        if (m_delete_screen_2)
        {

            DestroyImmediate(m_delete_screen_2);
        }

        if (m_delete_screen_3)
        {
            DestroyImmediate(m_delete_screen_3);
        }
        if (m_delete_screen_4)
        {
            DestroyImmediate(m_delete_screen_4);
        }
    }
}
