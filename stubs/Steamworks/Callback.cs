// Stand-in for Steamworks.Callback<T> (Steamworks.NET): keeps the handler; with no Steam client it never fires.
namespace Steamworks
{
	public sealed class Callback<T>
	{
		public delegate void DispatchDelegate(T param);

		readonly DispatchDelegate func;

		Callback(DispatchDelegate func)
		{
			this.func = func;
		}

		public static Callback<T> Create(DispatchDelegate func)
		{
			return new Callback<T>(func);
		}
	}
}
