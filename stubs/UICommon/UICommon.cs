// Stand-in for the UI.Common namespace (outside asset): src/WeChat.cs only imports it.
namespace UI.Common
{
	public static class UICommon
	{
	}
}
