// Stand-in for the FingerGestures input plug-in: its event types and the two static events that the scripts
// hook. The touches themselves come from the host (EngineHost.FingerDown and the rest).
using System;
using UnityEngine;

public class FingerGestures
{
	public class Finger { }

	public delegate void TapEventHandler(Vector2 fingerPos, int tapCount);
	public delegate void FingerStationaryEventHandler(int fingerIndex, Vector2 fingerPos, float elapsedTime);

	public static event TapEventHandler OnTap;
	public static event FingerStationaryEventHandler OnFingerStationary;

	// A handler's exception is printed and the game goes on, as Unity does with the plug-in's own update.
	internal static void RaiseTap(Vector2 fingerPos, int tapCount)
	{
		try { OnTap?.Invoke(fingerPos, tapCount); }
		catch (Exception e) { Engine.Report("OnTap", e); }
	}

	internal static void RaiseStationary(int fingerIndex, Vector2 fingerPos, float elapsedTime)
	{
		try { OnFingerStationary?.Invoke(fingerIndex, fingerPos, elapsedTime); }
		catch (Exception e) { Engine.Report("OnFingerStationary", e); }
	}

	internal static void Clear()
	{
		OnTap = null;
		OnFingerStationary = null;
	}
}

public class FingerDownEvent
{
	public FingerGestures.Finger Finger;
	public Vector2 Position;
}

public class FingerUpEvent
{
	public FingerGestures.Finger Finger;
	public Vector2 Position;
}

public class FingerMotionEvent
{
	public FingerGestures.Finger Finger;
	public Vector2 Position;
}

public class TapGesture
{
	public Vector2 Position;
}
