/*
 * Runs the staff credits window: opening it pauses office time if an office scene exists, and
 * closing it resumes time. On open, the donor name rows are built once, the logo, staff text and
 * donor list are hidden, and a queued Sequence shows them one after another. The logo fades in,
 * holds and fades out, then the staff text does the same, then the donor list fades in and its
 * ScrollRect is enabled. skip replaces that queue so the donor list shows at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaffWindow : Window
{
	/// <summary>
	/// Set after the first build so that later Open calls reuse the donor rows instead of adding a
	/// second copy.
	/// </summary>
	bool has_initiated;
	public float scroll_speed;
	public float FadeInTime;
	public float FadeOutTime;
	public float StayTime;
	/// <summary>
	/// Content height divided by scroll_speed, computed once when the rows are built.
	/// </summary>
	float scroll_duration;

	Vector2 scroll_dest;


	public Image EvroNix_logo;
	public Text staff;

	public ScrollRect donators;
	public DonatorNamePrefab name_prefab;
	public RectTransform donator_contents_recttrans;


	public override void Open()
	{
		if (Globals.office_scene != null)
			Globals.office_scene.PauseTime(true);
		base.Open();
		// init_ui must run before staff_window_actions, which starts from the hidden, top-scrolled
		// state it sets up.
		init_ui();
		staff_window_actions();
	}


	public override void FrameFunc()
	{
		base.FrameFunc();
	}


	public override void Close()
	{
		if (Globals.office_scene != null)
			Globals.office_scene.PauseTime(false);
		base.Close();
	}


	/// <summary>
	/// Moving the content back to (0,0) makes each opening start the donor list from its top.
	/// </summary>
	void init_ui()
	{
		init_donator_list(Globals.donator_list);
		EvroNix_logo.gameObject.SetActive(false);
		staff.gameObject.SetActive(false);
		donator_contents_recttrans.anchoredPosition = new Vector2(0, 0);
		donators.gameObject.SetActive(false);
	}


	/// <summary>
	/// Clearing first drops any sequence left from an earlier opening. With FadeInTime 1, StayTime
	/// 2 and FadeOutTime 1, the logo takes 4 s and the staff text 4 s, so the list is scrollable
	/// after 9 s.
	/// </summary>
	void staff_window_actions()
	{
		ClearAllActions();

		GetComponent<AlphaFadeUI>().FadeFromZeroToOne(FadeInTime);
		Sequence s = new Sequence();

		// These zero-length fades set all three panels fully transparent, so activating each one
		// later does not flash it at full alpha.
		s.actions.Add(new FadeUI(EvroNix_logo.gameObject.GetComponent<AlphaFadeUI>(), 1f, 0f, 0f, true));
		s.actions.Add(new FadeUI(staff.gameObject.GetComponent<AlphaFadeUI>(), 1f, 0f, 0f, true));
		s.actions.Add(new FadeUI(donators.gameObject.GetComponent<AlphaFadeUI>(), 1f, 0f, 0f, true));

		s.actions.Add(new FunctionCall(delegate()
		{
			EvroNix_logo.gameObject.SetActive(true);
		}));
		s.actions.Add(new FadeUI(EvroNix_logo.gameObject.GetComponent<AlphaFadeUI>(), 0f, 1f, FadeInTime, true));
		s.actions.Add(new SleepFor(StayTime, true));
		s.actions.Add(new FadeUI(EvroNix_logo.gameObject.GetComponent<AlphaFadeUI>(), 1f, 0f, FadeOutTime, true));
		s.actions.Add(new FunctionCall(delegate()
		{
			staff.gameObject.SetActive(true);
			EvroNix_logo.gameObject.SetActive(false);
		}));
		s.actions.Add(new FadeUI(staff.gameObject.GetComponent<AlphaFadeUI>(), 0f, 1f, FadeInTime, true));
		s.actions.Add(new SleepFor(StayTime, true));
		s.actions.Add(new FadeUI(staff.gameObject.GetComponent<AlphaFadeUI>(), 1f, 0f, FadeOutTime, true));

		s.actions.Add(new FunctionCall(delegate
		{
			donators.gameObject.SetActive(true);
			staff.gameObject.SetActive(false);
		}));
		s.actions.Add(new FadeUI(donators.gameObject.GetComponent<AlphaFadeUI>(), 0f, 1f, FadeInTime, true));
		s.actions.Add(new FunctionCall(delegate
		{
			donators.gameObject.SetActive(true);
			donators.enabled = true;
		}));

		AddAction(s);
	}

	/// <summary>
	/// Zero-length fades hide the logo and staff text and show the donor list at full alpha right
	/// away. The logo and staff objects are left in whatever active state they had.
	/// </summary>
	public void skip()
	{
		ClearAllActions();
		AddAction(new FadeUI(EvroNix_logo.gameObject.GetComponent<AlphaFadeUI>(), 1f, 0f, 0f, true));
		AddAction(new FadeUI(staff.gameObject.GetComponent<AlphaFadeUI>(), 1f, 0f, 0f, true));
		AddAction(new FadeUI(donators.gameObject.GetComponent<AlphaFadeUI>(), 0f, 1f, 0f, true));
		donators.gameObject.SetActive(true);
		donators.enabled = true;
	}


	/// <summary>
	/// Uses the content's preferred height. For example, 1200 units at a scroll_speed of 60 gives
	/// 20 s, and scroll_dest becomes the current position moved up by 1200.
	/// </summary>
	float calculate_duration()
	{

		float height = LayoutUtility.GetPreferredHeight(donator_contents_recttrans);
		scroll_dest = new Vector2(donator_contents_recttrans.anchoredPosition.x, donator_contents_recttrans.anchoredPosition.y + height);
		return height / scroll_speed;
	}


	/// <summary>
	/// Names go six to a row, and the last row is padded with empty strings. For example, 14 names
	/// give rows at i = 0, 6 and 12, and the third row gets names 12 and 13 plus four blanks. An
	/// empty array builds no rows.
	/// </summary>
	void init_donator_list(string[] donator_list)
	{
		if (!has_initiated)
		{
			// The list is active while it is built so the layout can measure it, and it is hidden
			// again at the end.
			donators.gameObject.SetActive(true);
			for (int i = 0; i < donator_list.Length; i += 6)
			{
				string s1 = donator_list[i];
				string s2 = "";
				if (donator_list.Length > i + 1)
					s2 = donator_list[i + 1];
				string s3 = "";
				if (donator_list.Length > i + 2)
					s3 = donator_list[i + 2];
				string s4 = "";
				if (donator_list.Length > i + 3)
					s4 = donator_list[i + 3];
				string s5 = "";
				if (donator_list.Length > i + 4)
					s5 = donator_list[i + 4];
				string s6 = "";
				if (donator_list.Length > i + 5)
					s6 = donator_list[i + 5];



				GameObject row = Instantiate(name_prefab.gameObject, donator_contents_recttrans);
				row.SetActive(true);
				row.GetComponent<DonatorNamePrefab>().init_names(s1, s2, s3, s4, s5, s6);
				// Forcing the layout after each row keeps the content height current for the
				// measurement in calculate_duration.
				donator_contents_recttrans.GetComponent<ContentSizeFitter>().SetLayoutVertical();
				Canvas.ForceUpdateCanvases();

			}
			has_initiated = true;
			float height = LayoutUtility.GetFlexibleHeight(donator_contents_recttrans);
			scroll_duration = calculate_duration();
			donators.gameObject.GetComponent<AlphaFadeUI>().getGraphics();
			donators.gameObject.SetActive(false);
		}
	}
}
