/*
 * Checks ValidateCommon's rules for IP addresses, file-name length and characters, and passwords
 * against a few boundary values.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Utils;
using Xunit;

namespace CallHistories.Tests
{
    public class ValidateCommonTests
    {
        [Fact]
        public void IpAddress_TakesFourOctetsFrom0To255WithoutLeadingZeros()
        {
            Assert.True(ValidateCommon.CheckIpAddress("192.168.0.255"));
            Assert.False(ValidateCommon.CheckIpAddress("192.168.0.256"));
            // The leading zero in 01 makes the address invalid.
            Assert.False(ValidateCommon.CheckIpAddress("192.168.01.1"));
            Assert.False(ValidateCommon.CheckIpAddress("192.168.1"));
        }

        [Fact]
        public void FileName_IsCountedInShiftJisBytes_AndRejectsTheListedCharacters()
        {
            // In Shift-JIS, あ takes two bytes and A takes one, giving 3.
            Assert.Equal(3, ValidateCommon.CountCharacter("あA"));
            // Six kana make 12 bytes and pass; adding A makes 13 and fails, so the limit is 12
            // bytes.
            Assert.True(ValidateCommon.IsValidCountCharacter("あいうえおか"));
            Assert.False(ValidateCommon.IsValidCountCharacter("あいうえおかA"));
            Assert.True(ValidateCommon.IsValidFileName("通話履歴.csv"));
            Assert.False(ValidateCommon.IsValidFileName("a,b.csv"));
            Assert.False(ValidateCommon.IsValidFileName("a/b.csv"));
        }

        [Fact]
        public void Password_IsPrintableAsciiOnly()
        {
            // The space and the tilde both count as printable ASCII.
            Assert.True(ValidateCommon.IsAscii("pass word~1"));
            Assert.False(ValidateCommon.IsAscii("パス"));
        }
    }
}
