/// <summary>
/// Holds shared, reassignable static text: a label, a header, a footer, and an array of ten names,
/// one of them empty.
/// </summary>
public static class Strings
{
	public static string DefaultLabel = "YOU DIED";
	public static string[] ButtonNames = new string[] { "date", "from", "aesop", "miles", "brigadier", "crossword", "suffering", "folks", string.Empty, "candle" };
	public static string HeaderText = "TAP TO TRY AGAIN";
	public static string FooterText = "Random Reader";
}
