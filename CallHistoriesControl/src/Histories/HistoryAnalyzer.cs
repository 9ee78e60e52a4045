/*
 * Turns one raw call-history text record into a typed history object, or null when the record is
 * unusable. AnalyzeHistoryInformation first checks the hexadecimal length header. It then reads
 * the one-character kind at index 11 and hands the string to the matching Make method, which
 * slices fixed-position fields out of it. The StrTo helpers convert date, duration and party
 * fields and report failures through out flags, so a record with bad fields is still returned but
 * logged as a warning. When dialCut is set, DialCut masks the last four characters of selected
 * numbers in the parsed fields and in the stored raw copy.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Logger;
using System;
using System.Text.RegularExpressions;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.Histories
{
    public static class HistoryAnalyzer
    {
        /// <summary>
        /// Minimum length for records of kinds O, I, R and M; every fixed offset those builders
        /// read ends inside it, so Substring stays in range once this check passes.
        /// </summary>
        public static readonly int HISTORY_DATA_FIXED_BYTE_LENGTH = 154;
        /// <summary>
        /// Every null result is logged. Null or empty input, a failed length check, an unknown kind
        /// and a builder rejecting a short string are logged at Warn. Kinds N and D are recognised
        /// but not parsed, and are logged only at Debug.
        /// </summary>
        public static IHistoryInformation AnalyzeHistoryInformation(string raw, bool dialCut, DateTime receiveTime)
        {
            if (string.IsNullOrEmpty(raw))
            {
                Logger.Warn("invalid call-hist info format: null or empty");
                return null;
            }
            if (!CheckLength(raw))
            {
                return null;
            }
            // A record shorter than 12 characters gives an empty kind here, which matches no case
            // and ends as a Warn.
            string historiesId = GetHistoriesId(raw);
            IHistoryInformation information = null;
            if (historiesId != null)
            {
                switch (historiesId)
                {
                    case "O":
                        information = MakeOutgoingInformation(raw, dialCut, receiveTime);
                        break;
                    case "I":
                        information = MakeIncomingInformation(raw, dialCut, receiveTime);
                        break;
                    case "R":
                        information = MakeAbsenseInformation(raw, receiveTime);
                        break;
                    case "M":
                        information = MakeMasterMachineInformation(raw, receiveTime);
                        break;
                    case "X":
                        information = MakeLogoutInformation(raw, receiveTime);
                        break;
                }
            }
            if (information == null)
            {
                if (historiesId == "N" || historiesId == "D")
                {
                    Logger.Debug($"nonsupported call-hist info: {raw}");
                }
                else
                {
                    Logger.Warn($"invalid call-hist info format: {raw}");
                }
            }
            return information;
        }

        /// <summary>
        /// The four characters at index 4 are read as hexadecimal, and the whole record must be
        /// exactly that value plus 11 characters long. For example, 008F is 143, so the record must
        /// be 154 characters. A non-hex header makes Convert throw, which is caught and reported as
        /// a failed check.
        /// </summary>
        private static bool CheckLength(string raw)
        {
            if (raw.Length < 8)
            {
                Logger.Warn($"invalid call-hist info format (too short): {raw}");
                return false;
            }
            try
            {
                var length = Convert.ToInt32(raw.Substring(4, 4), 16);
                if (raw.Length != (length + 11))
                {
                    Logger.Warn($"invalid call-hist info format (length error): {raw}");
                    return false;
                }
            }
            catch
            {
                Logger.Warn($"invalid call-hist info format (invalid length): {raw}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The kind code sits at index 11, right after the one-character communication id at index
        /// 10.
        /// </summary>
        private static string GetHistoriesId(string raw)
        {
            if (raw.Length < 12)
            {
                return string.Empty;
            }
            return raw.Substring(11, 1);
        }

        /// <summary>
        /// Kind O layout: serial at 12, start time 16 to 27, charger 28 to 35, caller 36 to 68,
        /// outgoing number 69 to 100, talk time 101 to 106, external number 107 to 109, carrier 119
        /// to 120. Parse failures do not reject the record. The affected field keeps its MinValue
        /// or empty default, and the names of the failed fields are logged together.
        /// </summary>
        private static IHistoryInformation MakeOutgoingInformation(string raw, bool dialCut, DateTime receiveTime)
        {
            if (raw.Length < HISTORY_DATA_FIXED_BYTE_LENGTH)
            {
                Logger.Warn("invalid outgoing information (too short)");
                return null;
            }
            var info = new OutgoingInformation
            {
                ReceiveTime = receiveTime,
                CommunicationId = raw.Substring(10, 1),
                HistoriesId = raw.Substring(11, 1),
                SerialNumber = raw.Substring(12, 4),
                StartTalkTime = StrToDateTime(raw.Substring(16, 12), out bool error1),
                OutgoingNumber = raw.Substring(69, 32).TrimEnd(' '),
                TalkTime = StrToTimeSpan(raw.Substring(101, 6), out bool error2),
                ExternalNumber = raw.Substring(107, 3),
                Carrier = raw.Substring(119, 2)
            };
            (info.ChargerId, info.ChargerManageNumber, info.ChargerGroupNumber) = StrToCharger(raw.Substring(28, 8), out bool error3);
            (info.CallerManageId, info.CallerNumber, info.CallerExtensionNumber, info.CallerSendingNumber) = StrToCaller(raw.Substring(36, 33), out bool error4);
            // Each DialCut offset is where that field begins in raw. The caller block starts at
            // 36, so an O caller number (one character into the block) starts at 37 and a T
            // sending number (nine in) at 45. Raw is rewritten in place, so the masked string is
            // what gets stored and logged.
            if (dialCut)
            {
                if (info.CallerManageId == "T")
                {
                    info.CallerSendingNumber = DialCut(info.CallerSendingNumber, ref raw, 45);
                }
                else if (info.CallerManageId == "O")
                {
                    info.CallerNumber = DialCut(info.CallerNumber, ref raw, 37);
                }
                info.OutgoingNumber = DialCut(info.OutgoingNumber, ref raw, 69);
            }
            // Assigned after masking, so Raw carries the same asterisks as the masked fields.
            info.Raw = raw;
            // Each failed flag adds its name with a leading space, and Trim drops the first space
            // before logging; error1 and error4 together give "StartTalkTime Caller".
            string errors = (error1 ? " StartTalkTime" : string.Empty)
                          +  (error2 ? " TalkTime" : string.Empty)
                          + (error3 ? " Charger" : string.Empty)
                          + (error4 ? " Caller" : string.Empty);
            if (!string.IsNullOrEmpty(errors))
            {
                Logger.Warn($"invalid call-hist info format ({errors.Trim()}) : {raw}");
            }
            return info;
        }

        private static IHistoryInformation MakeIncomingInformation(string raw, bool dialCut, DateTime receiveTime)
        {
            if (raw.Length < HISTORY_DATA_FIXED_BYTE_LENGTH)
            {
                Logger.Warn("invalid incoming information (too short)");
                return null;
            }
            var info = new IncomingInformation
            {
                ReceiveTime = receiveTime,
                CommunicationId = raw.Substring(10, 1),
                HistoriesId = raw.Substring(11, 1),
                SerialNumber = raw.Substring(12, 4),
                StartTalkTime = StrToDateTime(raw.Substring(16, 12), out bool error1),
                Opposite = raw.Substring(61, 32).TrimEnd(' '),
                TalkTime = StrToTimeSpan(raw.Substring(93, 6), out bool error2),
                ExternalNumber = raw.Substring(99, 3),
                IncomingNumber = raw.Substring(111, 32).TrimEnd(' ')
            };
            (info.CalleeManageId, info.CalleeNumber, info.CalleeExtensionNumber) = StrToCallee(raw.Substring(28, 33), out bool error3, false);
            if (dialCut)
            {
                if (info.CalleeManageId == "O")
                {
                    // An O callee number starts one character into the callee block, at raw offset
                    // 29.
                    info.CalleeNumber = DialCut(info.CalleeNumber, ref raw, 29);
                }
                info.Opposite = DialCut(info.Opposite, ref raw, 61);
                info.IncomingNumber = DialCut(info.IncomingNumber, ref raw, 111);
            }
            info.Raw = raw;
            string errors = (error1 ? " StartTalkTime" : string.Empty)
                          + (error2 ? " TalkTime" : string.Empty)
                          + (error3 ? " Callee" : string.Empty);
            if (!string.IsNullOrEmpty(errors))
            {
                Logger.Warn($"invalid call-hist info format ({errors.Trim()}) : {raw}");
            }
            return info;
        }

        private static IHistoryInformation MakeAbsenseInformation(string raw, DateTime receiveTime)
        {
            if (raw.Length < HISTORY_DATA_FIXED_BYTE_LENGTH)
            {
                Logger.Warn("invalid absense information (too short)");
                return null;
            }
            var info = new AbsenseInformation
            {
                ReceiveTime = receiveTime,
                CommunicationId = raw.Substring(10, 1),
                HistoriesId = raw.Substring(11, 1),
                SerialNumber = raw.Substring(12, 4),
                IncomingTime = StrToDateTime(raw.Substring(16, 12), out bool error1),
                Opposite = raw.Substring(61, 32).TrimEnd(' '),
                RingerTime = StrToTimeSpan(raw.Substring(93, 6), out bool error2),
                ExternalNumber = raw.Substring(99, 3),
                IncomingNumber = raw.Substring(102, 32).TrimEnd(' '),
                DiscardReason = raw.Substring(134, 3),
                Raw = raw
            };
            (info.CalleeManageId, info.CalleeNumber, info.CalleeExtensionNumber) = StrToCallee(raw.Substring(28, 33), out bool error3, true);
            string errors = (error1 ? " IncomingTime" : string.Empty)
                          + (error2 ? " RigerTime" : string.Empty)
                          + (error3 ? " Callee" : string.Empty);
            if (!string.IsNullOrEmpty(errors))
            {
                Logger.Warn($"invalid call-hist info format ({errors.Trim()}) : {raw}");
            }
            return info;
        }

        /// <summary>
        /// Kind M carries a time and a two-character reason id. Only reason 03 has a second
        /// twelve-digit time right after it, at 30 to 41, so error2 stays false for every other
        /// reason.
        /// </summary>
        private static IHistoryInformation MakeMasterMachineInformation(string raw, DateTime receiveTime)
        {
            if (raw.Length < HISTORY_DATA_FIXED_BYTE_LENGTH)
            {
                Logger.Warn("invalid master machine information (too short)");
                return null;
            }
            var info = new MasterMachineInfomation
            {
                ReceiveTime = receiveTime,
                CommunicationId = raw.Substring(10, 1),
                HistoriesId = raw.Substring(11, 1),
                SerialNumber = raw.Substring(12, 4),
                Time = StrToDateTime(raw.Substring(16, 12), out bool error1),
                ReasonId = raw.Substring(28, 2),
                Raw = raw
            };
            var error2 = false;
            if (info.ReasonId == "03")
            {
                info.BeforeTime = StrToDateTime(raw.Substring(30, 12), out error2);
            }
            string errors = (error1 ? " Time" : string.Empty)
                          + (error2 ? " BeforeTime" : string.Empty);
            if (!string.IsNullOrEmpty(errors))
            {
                Logger.Warn($"invalid call-hist info format ({errors.Trim()}) : {raw}");
            }
            return info;
        }

        /// <summary>
        /// Kind X uses only the communication id and kind, so it checks for 12 characters instead
        /// of the fixed length.
        /// </summary>
        private static IHistoryInformation MakeLogoutInformation(string raw, DateTime receiveTime)
        {
            if (raw.Length < 12)
            {
                Logger.Warn("invalid logout information (too short)");
                return null;
            }
            var info = new LogoutInformation
            {
                ReceiveTime = receiveTime,
                CommunicationId = raw.Substring(10, 1),
                HistoriesId = raw.Substring(11, 1),
                Raw = raw
            };
            return info;
        }

        /// <summary>
        /// Expects exactly twelve digits, two each for year, month, day, hour, minute and second.
        /// It rebuilds them as 20yy/MM/dd HH:mm:ss for DateTime.TryParse, which uses the current
        /// culture, so the year always falls in the 2000s. Non-digits, a wrong length or an
        /// impossible value such as month 13 set error and return DateTime.MinValue.
        /// </summary>
        private static DateTime StrToDateTime(string str, out bool error)
        {
            if ((str == null) || (str.Length != 12) || !Regex.IsMatch(str, "^[0-9]*$"))
            {
                error = true;
                return DateTime.MinValue;
            }
            string dateTimeText = "20" + str.Substring(0, 2) + "/" + str.Substring(2, 2) + "/" + str.Substring(4, 2) + " " + str.Substring(6, 2) + ":" + str.Substring(8, 2) + ":" + str.Substring(10, 2);
            error = !DateTime.TryParse(dateTimeText, out DateTime time);
            if (!error)
            {
                return time;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Reads HHmmss where the hours may exceed 23; those are split into days so that
        /// TimeSpan.TryParse accepts them. For example, 253010 gives hour 25, so day 1 and hour 1,
        /// text 1.1:30:10. Minutes or seconds above 59 fail the parse and return TimeSpan.MinValue
        /// with error set.
        /// </summary>
        private static TimeSpan StrToTimeSpan(string str, out bool error)
        {
            if ((str == null) || (str.Length != 6) || !Regex.IsMatch(str, "^[0-9]*$"))
            {
                error = true;
                return TimeSpan.MinValue;
            }
            if (!int.TryParse(str.Substring(0, 2), out int hour))
            {
                error = true;
                return TimeSpan.MinValue;
            }
            int day = 0;
            if (hour >= 24)
            {
                day = hour / 24;
                hour = hour % 24;
            }
            string timespanText = ((day > 0) ? $"{day}." : string.Empty)
                + $"{hour}:{str.Substring(2, 2)}:{str.Substring(4, 2)}";
            error = !TimeSpan.TryParse(timespanText, out TimeSpan time);
            if (!error)
            {
                return time;
            }
            return TimeSpan.MinValue;
        }

        private static (string manageId, string chargerId, string groupNumber) StrToCharger(string str, out bool error)
        {
            if ((str == null) || (str.Length != 8))
            {
                error = true;
                return (string.Empty, string.Empty, string.Empty);
            }
            error = false;
            var managedId = str.Substring(0, 1);
            var chargerId = string.Empty;
            var groupNumber = string.Empty;
            switch (managedId)
            {
                case "T":
                case "L":
                    chargerId = str.Substring(1, 4);
                    groupNumber = str.Substring(5, 3);
                    break;
                case "I":
                    chargerId = str.Substring(1, 4);
                    break;
                default:
                    managedId = string.Empty;
                    error = true;
                    break;
            }
            return (managedId, chargerId, groupNumber);
        }

        private static (string managedId, string callerNumber, string extensionNumber, string sendingNumber) StrToCaller(string str, out bool error)
        {
            if ((str == null) || (str.Length != 33))
            {
                error = true;
                return (string.Empty, string.Empty, string.Empty, string.Empty);
            }
            error = false;
            var managedId = str.Substring(0, 1);
            var callerNumber = string.Empty;
            var extensionNumber = string.Empty;
            var sendingNumber = string.Empty;
            switch (managedId)
            {
                case "T":
                    callerNumber = str.Substring(1, 4);
                    extensionNumber = str.Substring(5, 4).TrimEnd(' ');
                    sendingNumber = str.Substring(9, 10).TrimEnd(' ');
                    break;
                case "L":
                    callerNumber = str.Substring(1, 3);
                    break;
                case "O":
                    callerNumber = str.Substring(1, 32).TrimEnd(' ');
                    break;
                case "I":
                    callerNumber = str.Substring(1, 8);
                    break;
                case "K":
                case "M":
                    callerNumber = str.Substring(1, 4);
                    break;
                default:
                    managedId = string.Empty;
                    error = true;
                    break;
            }
            return (managedId, callerNumber, extensionNumber, sendingNumber);
        }

        /// <summary>
        /// Uses the same letter rules as StrToCaller, without a sending number. allowOther decides
        /// whether an unknown letter is kept with a four-character number or reported as an error.
        /// </summary>
        private static (string managedId, string calleeNumber, string extensionNumber) StrToCallee(string str, out bool error, bool allowOther)
        {
            if ((str == null) || (str.Length != 33))
            {
                error = true;
                return (string.Empty, string.Empty, string.Empty);
            }
            error = false;
            var managedId = str.Substring(0, 1);
            var calleeNumber = string.Empty;
            var extensionNumber = string.Empty;
            switch (managedId)
            {
                case "T":
                    calleeNumber = str.Substring(1, 4);
                    extensionNumber = str.Substring(5, 4).TrimEnd(' ');
                    break;
                case "L":
                    calleeNumber = str.Substring(1, 3);
                    break;
                case "O":
                    calleeNumber = str.Substring(1, 32).TrimEnd(' ');
                    break;
                case "I":
                    calleeNumber = str.Substring(1, 8);
                    break;
                case "K":
                case "M":
                    calleeNumber = str.Substring(1, 4);
                    break;
                default:
                    if (allowOther)
                    {
                        calleeNumber = str.Substring(1, 4);
                    }
                    else
                    {
                        managedId = string.Empty;
                        error = true;
                    }
                    break;
            }
            return (managedId, calleeNumber, extensionNumber);
        }

        /// <summary>
        /// Replaces the last four characters of a field with asterisks, both in the returned value
        /// and in raw at the field's offset. Fields were trimmed only at the end, so str.Length
        /// locates the last non-space character in raw; a ten-digit number at offset 69 masks raw
        /// positions 75 to 78. Null values, or values of four characters or fewer, come back
        /// unchanged and leave raw untouched.
        /// </summary>
        private static string DialCut(string str, ref string raw, int offset)
        {
            if ((str == null) || (str.Length <= 4))
            {
                return str;
            }
            raw = (raw.Substring(0, offset + str.Length - 4) + "****") + raw.Substring(offset + str.Length);
            return (str.Substring(0, str.Length - 4) + "****");
        }
    }
}
