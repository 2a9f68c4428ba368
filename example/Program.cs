// The host example: `dotnet run --project example [scene] [iPhone]` builds the scene (for an iPhone: touches) and reads one command a line.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Host.Start(args.Length > 0 ? int.Parse(args[0]) : 0, args.Length > 1 && args[1] == "iPhone");
		Console.Write(Host.Changes());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Console.Write(Host.Command(line));
		}
	}
}
