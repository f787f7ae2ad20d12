// Stand-ins for Prime31's EtceteraAndroid and FacebookCombo plug-ins: they print what they are asked.
using System;

public static class EtceteraAndroid
{
	public static void resetAskForReview() => Console.WriteLine("EtceteraAndroid.resetAskForReview");

	/// <summary>
	/// isAmazonAppStore is ignored and nothing is shown.
	/// </summary>
	public static void askForReviewNow(string title, string message, bool isAmazonAppStore) =>
		Console.WriteLine("EtceteraAndroid.askForReviewNow: " + title + " / " + message);
}

public static class FacebookCombo
{
	public static void init() => Console.WriteLine("FacebookCombo.init");
}
