/*
 * Checks the Parser conversions, which return the parsed value or a fallback (default, given value
 * or null) when text is bad, out of range or mismatched with the format.
 */
using AlveRen.Parsing;

namespace Libraries.Tests;

public class ParsingTests
{
    [Fact]
    public void ParsersReadGoodTextAndFallBackOnBadText()
    {
        Assert.Equal(42, Parser.ParseInt32("42"));
        Assert.Equal(-1, Parser.ParseInt32("4x2", -1));
        Assert.Equal(7, "7".ParseInt32(0));
        Assert.Equal((byte)3, "3".ParseByte());
        // 300 is outside the byte range, so the nullable parse gives null.
        Assert.Null("300".ParseNullableByte());
        Assert.Equal(2.5m, Parser.ParseNullableDecimal("2.5", System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture));
        Assert.Equal(new TimeSpan(7, 30, 0), Parser.ParseNullableDateTime("07:30", "HH:mm")?.TimeOfDay);
        // Text that does not match the exact format gives null.
        Assert.Null(Parser.ParseNullableDateTime("06/05/2024", "yyyy-MM-dd HH:mm:ss"));
    }
}
