/*
 * Marks dashboard messages as feature highlights by embedding a help string behind a fixed tag
 * inside a paragraph, and reads that string back. Recognition strips every tag-like run from the
 * content, trims it, and checks that it starts with the tag; what follows the tag is the help
 * string. A form can then ask whether an unread highlight message targets its own help string.
 * That message must also have a title, exactly one open-URL action, and a URL that passes the
 * business URL check.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.DashBoard;
using Lanlavik.Progiciel.DashBoard;

namespace Lanlavik.Progiciel.FeatureHighlight
{
    public static class FeatureHighlightHelper
    {
        private const string CodifiedMessageBody = "<p>[FeatureHighlightHelpString]{0}</p>\n\r";
        private const string CodifiedMessageTag = "[FeatureHighlightHelpString]";

        internal static string GenerateCodifiedBodyWithHelpString(string helpString)
        {
            // For "  Invoices " this yields "<p>[FeatureHighlightHelpString]Invoices</p>" plus
            // line-break characters. Stripping the paragraph tags and trimming leaves the tag
            // followed by "Invoices", so the help string round-trips.
            return String.Format(CultureInfo.InvariantCulture, CodifiedMessageBody, helpString.Trim());
        }

        private static string TreatMessageV0(string content)
        {
            return MatchTags.Replace(content, String.Empty).Replace("\\r\\n", "").Trim();
        }

        /// <summary>
        /// Removes anything between angle brackets, so any such text inside a help string is lost
        /// when the message is read back.
        /// </summary>
        private static readonly Regex MatchTags = new Regex(@"<[^>]+>");

        public static bool IsFeatureHighlightMessageAndNotRead(UIDashBoardMessage message, string formHelpString)
        {
            Requires.NotNull(message, "message");
            string helpString;
            // The checks short-circuit in order: the ordinal, case-sensitive help-string match
            // runs before the validity checks and the read flag.
            return TryGetFeatureHighlightMessageHelpString(message, out helpString)
                && String.Equals(formHelpString, helpString, StringComparison.Ordinal)
                && IsMessageValid(message)
                && !message.IsRead;
        }

        public static bool IsMessageValid(UIDashBoardMessage message)
        {
            if (message == null)
                return false;
            if (String.IsNullOrWhiteSpace(message.Title))
                return false;
            if (message.Actions == null || message.Actions.Count != 1)
                return false;
            UIDashBoardVisualAction action = message.Actions[0];
            if (String.IsNullOrWhiteSpace(action.Arguments) || !String.Equals(action.ActionTypeId, "{5A03D6F4-A517-46F4-B295-62F0361D1342}"))
                return false;
            // The single action's arguments must deserialize to URL arguments whose address is
            // non-null, non-blank and accepted by the business URL check.
            ActionOpenWebUrlArguments urlAction = DataContractSerializerHelper.Deserialize<ActionOpenWebUrlArguments>(action.Arguments);
            if (urlAction.WebUrl == null)
                return false;
            BusinessResult checkUrlResult = BusinessHelper.CheckUrl(urlAction.WebUrl.OriginalString);
            if (String.IsNullOrWhiteSpace(urlAction.WebUrl.OriginalString) || !checkUrlResult.IsSuccess)
                return false;
            if (IsNotFeatureHighlightMessage(message))
                return false;
            return true;
        }

        public static bool TryGetFeatureHighlightMessageHelpString(UIDashBoardMessage message, out string helpString)
        {
            if (IsNotFeatureHighlightMessage(message) || message == null)
            {
                helpString = string.Empty;
                return false;
            }
            string contentWithoutTag = TreatMessageV0(message.Content);
            // IsNotFeatureHighlightMessage has already confirmed that the treated content starts
            // with the tag, so the cut never starts past the end; an empty help string is still
            // possible.
            helpString = contentWithoutTag.Substring(CodifiedMessageTag.Length);
            return true;
        }

        public static bool IsNotFeatureHighlightMessage(UIDashBoardMessage message)
        {
            if (message == null || String.IsNullOrWhiteSpace(message.Content))
                return true;
            string contentWithoutTag = TreatMessageV0(message.Content);
            return !contentWithoutTag.StartsWith(CodifiedMessageTag, StringComparison.Ordinal);
        }
    }
}
