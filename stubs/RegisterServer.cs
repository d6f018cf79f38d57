// Stand-in for the maker's Anonym.Register library (the registration check).
// The registration server cannot be reached, so this copy is never registered.
namespace Anonym.Register
{
	public static class RegisterServer
	{
		public static string Language;
	}

	public static class RemoteQueries
	{
		public static bool GetFlag()
		{
			return false;
		}
	}
}
