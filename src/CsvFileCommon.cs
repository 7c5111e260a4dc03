/// <summary>
/// Keeps the CSV special characters in one array: slot 0 backs Delimiter, slot 1 backs Quote, and
/// slots 2 and 3 hold carriage return and line feed.
/// </summary>
public abstract class CsvFileCommon
{
    protected CsvFileCommon()
    {
    }

    public char Delimiter
    {
        get { return SpecialChars[DelimiterIndex]; }
        set { SpecialChars[DelimiterIndex] = value; }
    }

    public char Quote
    {
        get { return SpecialChars[QuoteIndex]; }
        set { SpecialChars[QuoteIndex] = value; }
    }

    private const int DelimiterIndex = 0;
    private const int QuoteIndex = 1;

    protected char[] SpecialChars = new char[] {',', '"', '\r', '\n'};
}
