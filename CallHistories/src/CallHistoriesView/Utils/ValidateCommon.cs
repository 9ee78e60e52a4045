/*
 * Provides static input checks: IPv4 text, Shift_JIS byte length, forbidden file-name characters,
 * digits only, and printable ASCII. Each regex is built once as a compiled static field.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Utils
{
    public class ValidateCommon
    {
        /// <summary>
        /// IPアドレスを判定する正規表現
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <returns></returns>
        public static bool CheckIpAddress(string ipAddress)
        {
            Match match = IpAddressRegex.Match(ipAddress);
            if (!match.Success)
            {
                return false;
            }
            int addr01 = int.Parse(match.Groups["addr01"].Value);
            int addr02 = int.Parse(match.Groups["addr02"].Value);
            int addr03 = int.Parse(match.Groups["addr03"].Value);
            int addr04 = int.Parse(match.Groups["addr04"].Value);
            //0から255以外のときfalse
            if (addr01 <= -1 || addr01 >= 256)
            {
                return false;
            }
            if (addr02 <= -1 || addr02 >= 256)
            {
                return false;
            }
            if (addr03 <= -1 || addr03 >= 256)
            {
                return false;
            }
            if (addr04 <= -1 || addr04 >= 256)
            {
                return false;
            }
            return true;
        }

        public static int CountCharacter(string str)
        {
            // Counts bytes, not characters: ASCII takes one byte and full-width characters take
            // two, so "あいう" counts 6.
            return Encoding.GetEncoding("Shift_JIS").GetByteCount(str);
        }

        /// <summary>
        /// With the default of 12, twelve ASCII or six full-width characters pass, and a thirteenth
        /// byte fails.
        /// </summary>
        public static bool IsValidCountCharacter(string str, int max = 12)
        {
            if (CountCharacter(str) > max)
            {
                return false;
            }
            return true;
        }

        public static bool IsValidFileName(string str)
        {
            char[] invalidChars =
            {
                '\\', '/', ',', ':', '*', '?', '"', '<', '>', '|',
            };

            foreach (var c in invalidChars)
            {
                if (str.Contains(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Needs at least one digit, so an empty string fails; there is no length limit.
        /// </summary>
        public static bool IsValidNumber(string str)
        {
            return NumberOnlyRegex.IsMatch(str);
        }

        /// <summary>
        /// Allows only space through tilde, so tabs fail. An empty string passes because of the *
        /// quantifier.
        /// </summary>
        public static bool IsAscii(string str)
        {
            return AsciiOnlyRegex.IsMatch(str);
        }

        #region Regex
        private static readonly string PatternAddressParts = "([1-9]?[0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])";
        private static readonly string PatternIpAddress = "^(?<addr01>" + PatternAddressParts + ")\\.(?<addr02>" + PatternAddressParts + ")\\.(?<addr03>" + PatternAddressParts + ")\\.(?<addr04>" + PatternAddressParts + ")$";
        private static readonly Regex IpAddressRegex = new Regex(PatternIpAddress, RegexOptions.Compiled);

        private static readonly string PatternNumberOnly = @"^[0-9]+$";
        private static readonly Regex NumberOnlyRegex = new Regex(PatternNumberOnly, RegexOptions.Compiled);

        private static readonly string PatternAsciiOnly = @"^[\x20-\x7E]*$";
        private static readonly Regex AsciiOnlyRegex = new Regex(PatternAsciiOnly, RegexOptions.Compiled);
        #endregion
    }
}
