/*
 * Checks the Ua_ number and text wrappers: each numeric type's value limits, its type name, that
 * text starts empty, and that every set raises PropertyChanged for Value.
 */
using System.Collections.Generic;
using Obmeno.Opc.BaseTypes;
using Xunit;

namespace Obmeno.Tests
{
    public class BaseTypesTests
    {
        [Fact]
        public void NumbersKeepTheirTypesRangeAndDropTheRestWithNotice()
        {
            AssertRange(new Ua_UInt16(), 0, 65535);
            AssertRange(new Ua_Int16(), -32768, 32767);
            AssertRange(new Ua_UInt32(), 0, 4294967295);
            AssertRange(new Ua_Int32(), -2147483648, 2147483647);
            Assert.Equal("System.UInt16", new Ua_UInt16().TypeName);
        }

        /// <summary>
        /// Sets the bottom, one below it, the top and one above it; the test expects each
        /// out-of-range set to leave the earlier value in place and still raise a notice, so four
        /// sets give four "Value" entries.
        /// </summary>
        static void AssertRange(Ua_Numeric number, long bottom, long top)
        {
            var raised = new List<string>();
            number.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            number.Value = bottom;
            Assert.Equal(bottom, number.Value);
            number.Value = bottom - 1;
            Assert.Equal(bottom, number.Value);
            number.Value = top;
            number.Value = top + 1;
            Assert.Equal(top, number.Value);
            Assert.Equal(new[] { "Value", "Value", "Value", "Value" }, raised);
        }

        [Fact]
        public void TextStartsEmptyKeepsWhatIsSetAndNotifies()
        {
            // Built with null, the text is expected to read back as empty.
            var text = new Ua_String(null);
            Assert.Equal("", text.Value);
            string changed = null;
            text.PropertyChanged += (sender, e) => changed = e.PropertyName;
            text.Value = "abc";
            Assert.Equal("abc", text.Value);
            Assert.Equal("Value", changed);
        }
    }
}
