/*
 * Picks a row builder from the record's type letter, and each builder emits the same columns in
 * order: type header, time, party, number, duration, external number, carrier. Times and durations
 * that failed to parse hold MinValue and are rebuilt from the digits in Raw, at the offsets the
 * analyzer read them from. Builders therefore depend on Raw being at least as long as those
 * offsets reach, which the analyzer's minimum length of 154 guarantees for these types. Party type
 * letters and master reason codes are mapped to text constants, with a fallback for unknown codes.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Formatter;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Histories;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Logger;
using System;
using System.Collections.Generic;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl.Histories
{
    /// <summary>
    /// Turns a parsed record into display rows; each record type yields seven rows so the columns
    /// line up, padding with empty strings where a type has no value.
    /// </summary>
    public static class HistoryViewFormatter
    {
        /// <summary>
        /// Logout and unknown records, and records whose type does not match their id, give null.
        /// </summary>
        public static List<string> ToView(IHistoryInformation history)
        {
            // A null history is not checked here, so callers must pass a non-null record.
            switch (history.HistoriesId)
            {
                case "O":
                    // The as cast gives null for a mismatched class, and each builder turns that
                    // null into a null result.
                    return MakeOutgoingView(history as OutgoingInformation);
                case "I":
                    return MakeIncomingView(history as IncomingInformation);
                case "R":
                    return MakeAbsenseView(history as AbsenseInformation);
                case "M":
                    return MakeMasterView(history as MasterMachineInfomation);
            }
            return null;
        }

        private static List<string> MakeOutgoingView(OutgoingInformation o)
        {
            if (o == null)
            {
                return null;
            }
            var lines = new List<string>();
            lines.Add(Texts.VIEW_INFO_O);

            // An unparseable time is MinValue, so the raw digits at the same record offset are
            // shown instead.
            string time = o.StartTalkTime == DateTime.MinValue
                        ? HistoriesStyle.DateTimeFormat(o.Raw.Substring(16, 12))
                        : HistoriesStyle.DateTimeToString(o.StartTalkTime);
            // Row 2 is always the time column, so every record type's start, incoming or event
            // time lines up.
            lines.Add(time);

            // An unknown or empty type is shown as is, so the line may start with a space, which
            // TrimEnd does not remove.
            string callerNumber = ManagedIdToString(o.CallerManageId) + " " + o.CallerNumber;
            // Only "T" callers carry extension and sending numbers. For example, number "0012",
            // extension "201" and an empty sending number build VIEW_TYPE_T + " 0012 201 ", and
            // TrimEnd drops the trailing space.
            if (o.CallerManageId == "T")
            {
                callerNumber += " " + o.CallerExtensionNumber + " " + o.CallerSendingNumber;
            }
            lines.Add(callerNumber.TrimEnd());
            // OutgoingNumber is already masked when the analyzer ran with dialCut on.
            lines.Add(o.OutgoingNumber);

            // Offset 101, length 6 matches where the analyzer read TalkTime, so the fallback shows
            // the same digits that failed to parse.
            string talkTime = o.TalkTime == TimeSpan.MinValue
                            ? HistoriesStyle.TimeSpanFormat(o.Raw.Substring(101, 6))
                            : HistoriesStyle.TimeSpanToString(o.TalkTime);
            lines.Add(talkTime);
            lines.Add(o.ExternalNumber);
            // Carrier fills the seventh column, which only outgoing records have.
            lines.Add(o.Carrier);
            return lines;
        }

        private static List<string> MakeIncomingView(IncomingInformation i)
        {
            if (i == null)
            {
                return null;
            }
            var lines = new List<string>() { Texts.VIEW_INFO_I };
            string time = i.StartTalkTime == DateTime.MinValue
                        ? HistoriesStyle.DateTimeFormat(i.Raw.Substring(16, 12))
                        : HistoriesStyle.DateTimeToString(i.StartTalkTime);
            lines.Add(time);

            string calleeNumber = ManagedIdToString(i.CalleeManageId) + " " + i.CalleeNumber;
            // Callees carry no sending number, so only the extension is appended for "T".
            if (i.CalleeManageId == "T")
            {
                calleeNumber += $" {i.CalleeExtensionNumber}";
            }
            lines.Add(calleeNumber.TrimEnd());

            lines.Add(i.Opposite);

            // Incoming records keep talk time at 93 rather than 101, because their layout has no
            // charger field and a shorter party field.
            string talkTime = i.TalkTime == TimeSpan.MinValue
                            ? HistoriesStyle.TimeSpanFormat(i.Raw.Substring(93, 6))
                            : HistoriesStyle.TimeSpanToString(i.TalkTime);
            lines.Add(talkTime);
            lines.Add(i.ExternalNumber);

            // Fills the carrier column, which incoming records lack.
            lines.Add(string.Empty);
            return lines;
        }

        private static List<string> MakeAbsenseView(AbsenseInformation r)
        {
            if (r == null)
            {
                return null;
            }
            var lines = new List<string>() { Texts.VIEW_INFO_R };
            string time = r.IncomingTime == DateTime.MinValue
                        ? HistoriesStyle.DateTimeFormat(r.Raw.Substring(16, 12))
                        : HistoriesStyle.DateTimeToString(r.IncomingTime);
            lines.Add(time);

            // Absence records accept unknown callee types, so ManagedIdToString's pass-through
            // branch is most likely to be reached here.
            string calleeNumber = ManagedIdToString(r.CalleeManageId) + " " + r.CalleeNumber;
            if (r.CalleeManageId == "T")
            {
                calleeNumber += $" {r.CalleeExtensionNumber}";
            }
            lines.Add(calleeNumber.TrimEnd());

            lines.Add(r.Opposite);

            // Ringing time goes in the duration column, read from the same offset 93 as incoming
            // talk time.
            string talkTime = r.RingerTime == TimeSpan.MinValue
                            ? HistoriesStyle.TimeSpanFormat(r.Raw.Substring(93, 6))
                            : HistoriesStyle.TimeSpanToString(r.RingerTime);
            lines.Add(talkTime);

            // External number, incoming number and discard reason are parsed but not shown, so the
            // last two columns stay empty.
            lines.Add(string.Empty);
            lines.Add(string.Empty);
            return lines;
        }

        private static List<string> MakeMasterView(MasterMachineInfomation m)
        {
            if (m == null)
            {
                return null;
            }
            var lines = new List<string>();
            lines.Add(Texts.VIEW_INFO_M);
            string time = m.Time == DateTime.MinValue
                        ? HistoriesStyle.DateTimeFormat(m.Raw.Substring(16, 12))
                        : HistoriesStyle.DateTimeToString(m.Time);
            lines.Add(time);
            // The reason text takes the party column; BeforeTime, set only for reason "03", is not
            // displayed.
            lines.Add(ReasonIdToString(m.ReasonId));
            // Pads to the same seven rows as the other record types.
            for (int i = 0; i < 4; i++)
            {
                lines.Add(string.Empty);
            }
            return lines;
        }

        private static string ManagedIdToString(string id)
        {
            switch (id)
            {
                case "T":
                    return Texts.VIEW_TYPE_T;
                case "L":
                    return Texts.VIEW_TYPE_L;
                case "O":
                    return Texts.VIEW_TYPE_O;
                case "I":
                    return Texts.VIEW_TYPE_I;
                case "K":
                    return Texts.VIEW_TYPE_K;
                case "M":
                    return Texts.VIEW_TYPE_M;
            }
            // An unknown letter is shown as is, so the raw code stays visible instead of a blank.
            return id;
        }

        private static string ReasonIdToString(string id)
        {
            // Codes are compared as two-character strings, so "3" does not match "03".
            switch (id)
            {
                case "01":
                    return Texts.VIEW_MASTER_01;
                case "02":
                    return Texts.VIEW_MASTER_02;
                case "03":
                    return Texts.VIEW_MASTER_03;
                case "04":
                    return Texts.VIEW_MASTER_04;
                case "05":
                    return Texts.VIEW_MASTER_05;
            }
            // Unknown reasons show as an empty cell rather than failing.
            Logger.Warn($"unknown reason for M message: {id}");
            return string.Empty;
        }
    }
}
