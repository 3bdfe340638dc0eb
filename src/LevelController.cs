/*
 * Drives the level's actor loop. Unity's Update, FixedUpdate and LateUpdate each flush actors
 * waiting to be added, call the matching frame method on active actors, and destroy actors queued
 * for removal; Update also runs input first. The controller publishes itself as
 * Globals.LevelController, sets up settings, input and music, tests contact between pairs of
 * actors, and closes stacked windows. Through PopWndQueue it shows pop-up windows one at a time,
 * with a delay between them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Rewired;
using UnityEngine.EventSystems;

using UnityEngine.UI;

// 静态全局变量和函数
public partial class Globals
{
	public static LevelController LevelController;
}

/// <summary>
/// Raycasting data for one canvas, created by AddCanvas; event_data and results stay null when the
/// canvas has no GraphicRaycaster.
/// </summary>
public class CanvasData
{
	public Canvas canvas;
	public GraphicRaycaster raycaster;
	public PointerEventData event_data;
	public List<RaycastResult> results;
}

public class LevelController : Actor
{
	public int randSeedCache;
	public Canvas mainCanvas;
	public Text salt;
	public Text current_score;
	public int frameCount;

	public CameraScreenEffect cam_screen_effect;

	public CameraPivotController campivot;

	public RoomDataPanelMouseController room_data_panel_controller;

	[HideInInspector]
	public List<Window> wnd_list;

	// WndQueue
	[HideInInspector]
	public PopWndQueue pop_wnds_queue = new PopWndQueue();

	// Color comamnd
    public Canvas purple_background;
    public Canvas blue_background;

	// audio
	public bl_AllSettingsPro audio_settings;

    protected string to_level_name;

	private AudioListener listener;

	public Player player
	{
		get
		{
			return ReInput.players.GetPlayer(0);
		}
	}

	public override void Awake()
	{
		base.Awake();
		Globals.LevelController = this;

		Application.targetFrameRate = 60; ;

		GameObject ui_camera = GameObject.FindGameObjectWithTag("UI_Camera");
		if (ui_camera != null)
		{
			Globals.AllSettings = ui_camera.GetComponentInChildren<bl_AllSettingsPro>(true);
		}

		GameObject main_canvas = GameObject.FindGameObjectWithTag("MainCanvas");
		if (main_canvas != null)
		{
			mainCanvas = main_canvas.GetComponent<Canvas>();
		}

		if (Globals.input_mgr == null)
		{
			// The input manager prefab is instantiated only while none is registered.
			Globals.input_mgr = Instantiate(Resources.Load<GameObject>("Prefabs/Rewired Input Manager")).GetComponent<InputManager>();
		}

		// Assigned last, so the inspector reference replaces whatever the tagged UI camera lookup
		// found, even when it is null.
		Globals.AllSettings = audio_settings;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	public override void Start()
	{
		base.Start();
		frameCount = 0;

		// 读取并应用设置
		if (Globals.AllSettings != null)
		{
			Globals.AllSettings.LoadAndApply();
		}

		// 背景音乐播放器
		if (Globals.bgm_player == null)
		{
			Instantiate(Resources.Load("Prefabs/BGMPlayer"));
		}
	}

    public virtual void ClickOnMap(Vector2 pos)
    {

    }

    public virtual void RightClickOnMap(Vector2 pos)
    {

    }

    public void Update()
    {
        FrameFunc();
    }

    public void FixedUpdate()
    {
        FixedFrameFunc();
    }

    public void LateUpdate()
    {
        LateFrameFunc();
    }

    /// <summary>
    /// Two actors touch when their centres are closer than the sum of their radii: with radii 1 and
    /// 0.5, they touch at distance 1.2 but not at 1.6. Events go to both actors, with TouchBegin on
    /// the first overlapping check and TouchStay after that. force_out sends TouchOut even to a
    /// pair not marked as touching.
    /// </summary>
    public void CheckTouch(Actor a, Actor b, bool force_out = false)
    {
        if (
                a.characterController != null &&
                b.characterController != null &&

                !Physics.GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer) &&

                a.characterController.enabled &&
                b.characterController.enabled &&

                a.gameObject.activeSelf &&
                b.gameObject.activeSelf
            )
        {
            Vector3 pos_1 = a.GetWorldCenterPos();
            Vector3 pos_2 = b.GetWorldCenterPos();

            if (Vector3.Distance(pos_1, pos_2) < a.GetWorldRadius() + b.GetWorldRadius())
            {
                if (!a.IsTouching(b))
                {
                    a.TouchBegin(b);
                    b.TouchBegin(a);
                }
                else
                {
                    // might be unnecesary, but don't worry.
                    a.TouchStay(b);
                    b.TouchStay(a);
                }
            }
            else
            {
                if (a.IsTouching(b) || force_out)
                {
                    a.TouchOut(b);
                    b.TouchOut(a);
                }
            }
        }
        else
        {
            // A touching pair is also separated when either controller is missing or disabled,
            // either object is inactive, or their layers ignore each other.
            if (a.IsTouching(b))
            {
                a.TouchOut(b);
                b.TouchOut(a);
            }
        }
    }

    public override void FrameFunc()
    {

        // Input is updated before any actor, so actors see this frame's input.
        if (Globals.input != null)
        {
            Globals.input.FrameFunc();
        }

        base.FrameFunc();

        // 1. add actor.
        foreach (Actor a in Globals.to_add_actors)
        {
            if (!Globals.actors.Contains(a))
            {
                Globals.actors.Add(a);
            }
        }
        Globals.to_add_actors.Clear();

        // Changing Globals.actors inside this foreach would throw, which is why additions and
        // removals are staged in separate lists and applied outside it. This loop checks
        // activeInHierarchy, while the late and fixed loops check activeSelf, so an actor under an
        // inactive parent is skipped here but still gets those calls.
        foreach (Actor a in Globals.actors)
        {
            if (a != null && a != this && a.gameObject.activeInHierarchy)
            {
                a.FrameFunc();
            }
        }

        foreach (Actor a in Actor.to_be_remove)
        {
            if (a != null)
            {
                GameObject.DestroyObject(a.gameObject);
            }
            // Entries are removed from the list even when null, after their GameObject is
            // destroyed.
            Globals.actors.Remove(a);
        }
        Actor.to_be_remove.Clear();

        frameCount++;
    }

    public override void LateFrameFunc()
    {
        base.LateFrameFunc();

        // 1. add actor.
        foreach (Actor a in Globals.to_add_actors)
        {
            if (!Globals.actors.Contains(a))
            {
                Globals.actors.Add(a);
            }
        }
        Globals.to_add_actors.Clear();

        foreach (Actor a in Globals.actors)
        {
            if (a != null && a != this && a.gameObject.activeSelf)
            {
                a.LateFrameFunc();
            }
        }

        foreach (Actor a in Actor.to_be_remove)
        {
            if (a != null)
            {
                GameObject.DestroyObject(a.gameObject);
            }
            Globals.actors.Remove(a);
        }
        Actor.to_be_remove.Clear();
    }

    public override void FixedFrameFunc()
    {
        base.FixedFrameFunc();

        // 1. add actor.
        foreach (Actor a in Globals.to_add_actors)
        {
            if (!Globals.actors.Contains(a))
            {
                Globals.actors.Add(a);
            }
        }
        Globals.to_add_actors.Clear();

        foreach (Actor a in Globals.actors)
        {
            if (a != null && a != this && a.gameObject.activeSelf)
            {
                a.FixedFrameFunc();
            }
        }

        foreach (Actor a in Actor.to_be_remove)
        {
            if (a != null)
            {
                GameObject.DestroyObject(a.gameObject);
            }
            Globals.actors.Remove(a);
        }
        Actor.to_be_remove.Clear();
    }

    public void AddCanvas(Canvas canvas)
	{
		CanvasData cd = new CanvasData();
		cd.canvas = canvas;
		Globals.canvases_cache.Add(cd);
		var raycaster = canvas.GetComponent<GraphicRaycaster>();
		cd.raycaster = raycaster;
		if (raycaster)
		{
			// The EventSystem is read from whichever Canvas FindObjectOfType returns, not from the
			// canvas being added; GetComponent gives null if that object has none.
			cd.event_data = new PointerEventData(FindObjectOfType<Canvas>().GetComponent<EventSystem>());
			cd.results = new List<RaycastResult>();
		}
	}

	// 重写关闭已经开启窗口方法
	public void close_opened_wnds()
	{
		// wnd_list 初始化为1，有一个GPane，因此此前没有打开窗口时为1
		while (true)
		{
			// Closes windows from the top of the stack down to index 1 and repeats until only the
			// base pane remains, so it relies on each Close removing its window from wnd_list.
			if(Globals.LevelController.wnd_list.Count > 1)
			{
				for (int wnd_index = Globals.LevelController.wnd_list.Count - 1; wnd_index > 0; wnd_index--)
				{
					// 排除自身
					if (Globals.LevelController.wnd_list[wnd_index] != this)
					{
						Globals.LevelController.wnd_list[wnd_index].Close();
					}
				}
			}
			else
			{
				break;
			}
		}
	}

	//////////////////////////////////PopWndQueue////////////////////////////////////////
	public class PopWndQueue
	{
		// 1. in
		public void In(Window wnd, float next_wait_time = 0.5f, bool ignore = true)
		{
			// A window that is already queued is not queued again, which keeps the two queues the
			// same length.
			if (!queue.Contains(wnd))
			{
				// 入队
				queue.Enqueue(wnd);
				wnd.type = Window.WindowType.pop;

				wait_time_vale_queue.Enqueue(next_wait_time);
			}

			Globals.Assert(queue.Count == wait_time_vale_queue.Count, "");

			// Only a window that lands in an empty queue opens at once; later ones wait for Out.
			if (queue.Count == 1)
			{
				wnd.Open();
			}
		}

		// 2. out
		public void Out()
		{
			// 出队
			queue.Dequeue();
			// The delay stored with the window leaving the queue is the wait before the next one
			// opens. After In(A, 0.5) and In(B, 1.0), A opens, and Out() after A closes opens B
			// 0.5 s later. Calling Out on an empty queue throws from Dequeue.
			float next_wait_time = wait_time_vale_queue.Dequeue();

			if (queue.Count != 0)
			{
				Globals.LevelController.SleepThenCallFunction(next_wait_time, delegate ()
					{
						// Peek runs when the delay ends, so it opens whatever is first in the
						// queue at that moment.
						queue.Peek().Open();
					}, true);
			}
		}

		public Window get_current_pop_wnd()
		{
			if(queue.Count >0)
			{
				return queue.Peek();
			}
			else
			{
				return null;
			}

		}

		Queue<Window> queue = new Queue<Window>();
		Queue<float> wait_time_vale_queue = new Queue<float>();
	}
	////////////////////////////////////////////////////////////////////////////////
}
