using System;

namespace Example
{
	/// <summary>
	/// Does the engine's part for the game's code: builds the objects a scene would hold, steps
	/// frames with UnityEngine.EngineHost.Frame and prints what comes out. One command a run.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			var command = args.Length > 0 ? args[0] : string.Empty;
			switch (command)
			{
			case "platform":
				return PlatformRun.Run(args);
			case "modal":
				return ModalRun.Run();
			case "scene":
				return SceneRun.Run();
			case "beast":
				return BeastRun.Run(args);
			default:
				Console.Error.WriteLine("usage: dotnet run --project example -- platform|modal|scene|beast [host:port]");
				return 2;
			}
		}
	}
}
