// Scene 2: the help screens shown before the first level.
using UnityEngine;

public static partial class Scenes
{
	static void Help()
	{
		helpScreens1 help = Add<helpScreens1>(Obj("helpScreens"));
		help.helpScreen = Texes("help", 3);
		help.tapToContinue = Tex("tapToContinue");
		help.loadingScreen = Tex("loadingScreen");
		Cam(Obj("Main Camera"), 60);
	}
}
