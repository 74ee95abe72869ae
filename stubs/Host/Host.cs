// Stand-in for the host program that loads the demo (the process entry point). The scene and its
// start code are not in the build yet, so it only says so.
namespace Host
{
	public static class Host
	{
		public static int Main()
		{
			System.Console.Error.WriteLine("The start (Scene1 and __Program__b00.Main) is not in the build yet.");
			return 1;
		}
	}
}
