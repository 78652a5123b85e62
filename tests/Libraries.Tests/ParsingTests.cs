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
        Assert.Null("300".ParseNullableByte());
        Assert.Equal(2.5m, Parser.ParseNullableDecimal("2.5", System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture));
    }

    [Theory]
    [InlineData("2024-05-06 07:08:09", "yyyy-MM-dd HH:mm:ss", true)]
    [InlineData("06/05/2024", "yyyy-MM-dd HH:mm:ss", false)]
    [InlineData("07:30", "HH:mm", true)]
    [InlineData("", "HH:mm", false)]
    public void ParseNullableDateTimeTakesAnExactFormat(string text, string format, bool parsed)
    {
        Assert.Equal(parsed, Parser.ParseNullableDateTime(text, format).HasValue);
        Assert.Equal(parsed, text.ParseNullableDateTime(format).HasValue);
    }
}
