// Stand-in for Steamworks.SteamAPI (Steamworks.NET): no Steam client answers, so Init refuses like a licence server.
namespace Steamworks
{
	public static class SteamAPI
	{
		public static bool Init() { return false; }
		public static void Shutdown() { }
		public static void RunCallbacks() { }
	}
}
