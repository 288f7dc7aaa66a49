/*
 * Pins the exact text of Constants.Session, then reflects over every public static property of
 * Constants and requires each to yield a non-empty string.
 */
using System.Reflection;
using Sage.AOF;
using Xunit;

namespace Tests
{
    public class ConstantsTests
    {
        [Fact]
        public void EveryConstantHasItsText()
        {
            Assert.Equal("Invalid session. Please make sure the connection is satisfies the requirment, in the session element", Constants.Session);
            foreach (PropertyInfo property in typeof(Constants).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
            }
        }
    }
}
