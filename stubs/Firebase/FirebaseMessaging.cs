// Stand-in for Firebase.Messaging (Firebase SDK): src only imports the namespace.
namespace Firebase.Messaging
{
	public static class FirebaseMessaging
	{
	}
}
