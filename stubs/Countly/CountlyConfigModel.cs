// Stand-in for Assets.Scripts.Models.CountlyConfigModel (Countly SDK): the settings src passes, held as given.
namespace Assets.Scripts.Models
{
	public class CountlyConfigModel
	{
		public readonly string salt;
		public readonly bool enablePost;
		public readonly bool enableConsoleLogging;
		public readonly bool ignoreSessionCooldown;
		public readonly bool enableManualSessionHandling;
		public readonly int sessionDuration;
		public readonly int eventThreshold;
		public readonly int storedRequestLimit;
		public readonly int totalBreadcrumbsAllowed;
		public readonly object notificationMode;

		public CountlyConfigModel(string salt, bool enablePost, bool enableConsoleLogging, bool ignoreSessionCooldown,
			bool enableManualSessionHandling, int sessionDuration, int eventThreshold, int storedRequestLimit,
			int totalBreadcrumbsAllowed, object notificationMode)
		{
			this.salt = salt;
			this.enablePost = enablePost;
			this.enableConsoleLogging = enableConsoleLogging;
			this.ignoreSessionCooldown = ignoreSessionCooldown;
			this.enableManualSessionHandling = enableManualSessionHandling;
			this.sessionDuration = sessionDuration;
			this.eventThreshold = eventThreshold;
			this.storedRequestLimit = storedRequestLimit;
			this.totalBreadcrumbsAllowed = totalBreadcrumbsAllowed;
			this.notificationMode = notificationMode;
		}
	}
}
