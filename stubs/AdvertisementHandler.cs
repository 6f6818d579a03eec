/*
 * Stand-in for the ad plug-in that animapizza and tempojogo call. It shows no ad: each call writes
 * one line on standard output, and none throws.
 */
using System;

public static class AdvertisementHandler
{
	public enum AdvSize { SMART_BANNER }
	public enum AdvOrientation { HORIZONTAL }
	public enum Position { BOTTOM }
	public enum AnimationInType { NO_ANIMATION }
	public enum AnimationOutType { NO_ANIMATION }
	public enum LevelOfDebug { LOW }

	public static void Instantiate(string adUnitId, AdvSize size, AdvOrientation orientation, Position position, Position secondPosition,
		bool testing, string keywords, AnimationInType animationIn, AnimationOutType animationOut, LevelOfDebug levelOfDebug)
	{
		Console.WriteLine("ad: banner " + size + " " + orientation + " at " + position);
	}

	public static void EnableAds() { Console.WriteLine("ad: enabled"); }
	public static void ShowAds() { Console.WriteLine("ad: shown"); }
	public static void HideAds() { Console.WriteLine("ad: hidden"); }
}
