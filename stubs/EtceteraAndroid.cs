// Stand-in for the EtceteraAndroid plug-in, which opens Android's native dialogs: each call writes to
// the console what the device would show.
using System;

public static class EtceteraAndroid
{
	public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML)
	{
		Console.WriteLine("E-mail composer: to '" + toAddress + "', subject '" + subject + "', " + (isHTML ? "HTML" : "text") + " body '" + text + "'");
	}

	public static void resetAskForReview()
	{
		Console.WriteLine("Review prompt reset");
	}

	public static void askForReviewNow(string title, string message, string packageName)
	{
		Console.WriteLine("Review prompt: '" + title + "' '" + message + "' for " + packageName);
	}
}
