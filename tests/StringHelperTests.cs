/*
 * Checks FormatPhone with the initials "0, 62": "(62) 812 3456" loses its brackets and spaces and
 * 62 becomes 0; "9812" has no known initial and stays unchanged.
 */
using Xunit;

namespace Obsalin.Tests
{
    public class StringHelperTests
    {
        [Theory]
        [InlineData("0812-3456", "", "0812-3456")]
        [InlineData("(62) 812 3456", "0", "08123456")]
        [InlineData("9812", "+62", "9812")]
        public void FormatPhoneReplacesAKnownInitialWithTheFormat(string phone, string format, string expected)
        {
            Assert.Equal(expected, StringHelper.FormatPhone(phone, format, "0, 62"));
        }
    }
}
