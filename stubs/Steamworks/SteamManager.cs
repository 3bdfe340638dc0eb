// Stand-in for SteamManager (Steamworks.NET sample component, global namespace): Initialized holds SteamAPI.Init's answer, which is false.
using Steamworks;
using UnityEngine;

public class SteamManager : MonoBehaviour
{
	public static bool Initialized { get; private set; }

	void Awake()
	{
		Initialized = SteamAPI.Init();
	}
}
