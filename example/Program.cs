// The host example: `dotnet run --project example [scene]` builds the scene and reads one command a line.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Host.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		Console.Write(Host.Changes());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Console.Write(Host.Command(line));
		}
	}
}
