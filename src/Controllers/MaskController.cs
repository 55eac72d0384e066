using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Intel.DSA.CommonCore.Interfaces;

namespace Intel.DSA.CommonCore.Controllers
{
    /// <summary>
    /// Turns version strings under masks made of O, X and dots: O parts are kept as integers for
    /// comparison, and X parts are replaced for display.
    /// </summary>
    public class MaskController
    {
        /// <summary>
        /// Determines if the mask is non-null and contains masking characters
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        internal bool IsValidMask(string mask)
        {
            // Null, empty and whitespace-only masks are rejected before any scan of the string.
            if (string.IsNullOrWhiteSpace(mask)) return false;

            // A leading or trailing dot would leave an empty part.
            if (mask.StartsWith(".") || mask.EndsWith(".")) return false;

            // check for chars allowed
            if (!mask.Contains('O') || !mask.Contains('X') || !mask.Contains('.')) return false;

            // check for any other invalid characters
            if ((mask.Replace("O", "").Replace("X", "").Replace(".", "").Length > 0)) return false;

            // Verify no unsupported invalid pieces
            if (mask.Contains("OO") || mask.Contains("..") || mask.Contains("XX")) return false;

            // check that just one O exists
            if (Regex.Matches(mask, @"O(\.O)*").Count != 1) return false;

            // Here the mask holds only O, X and single dots, with at least one of each. All O
            // parts form one dotted run: O.O.X passes, but O.X.O gives two runs and fails.
            return true;
        }

        /// <summary>
        /// Determines if the input is non-null and likely to be evaluated/masked. 
        /// At least one integer must be present, with multiple integers separated by a . character.
        /// Input may be composed of multiple semi-colon separated values.
        /// Input must be an integer if an attempt to mask it is to be made.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        internal bool IsValidInput(string input)
        {
            if (input == null) return false;

            // The input need not be only a version. One dotted digit run bounded by spaces or the
            // string edges is enough, so "build 10.0.1" passes while "v10.0" does not.
            return Regex.IsMatch(input, @"(?:^| )[\d]+(?:\.[\d]+)*(?: |$)");
        }

        /// <summary>
        /// Takes the versionNoMask and applies the masking on it.
        /// </summary>
        /// <param name="versionNoMask"></param>
        /// <param name="versionDetectionMask"></param>
        /// <param name="logging"></param>
        /// <returns></returns>
        public static int[] ApplyComparisonMask(System.Version versionNoMask, string versionDetectionMask, ILogging logging)
        {
            // Version.ToString emits only the components that were set, so new Version(1, 2)
            // yields "1.2", which has two parts to match against the mask.
            return ApplyComparisonMask(versionNoMask.ToString(), versionDetectionMask, logging);
        }

        /// <summary>
        /// Takes the versionNoMask and applies the masking if versionDetectionMask is not null. If the version mask is null, this 
        /// method will try to identify the first version in the space separated versions and use that to generate the mask. If
        /// no version is found, an empty array is returned.
        /// 
        /// If versionDetectionMask is provided, it is used to mask the versionNoMask and the masked version is returned
        /// as a integer array. If the mask cannot be applied, an empty array is returned.
        /// </summary>
        /// <param name="versionNoMask"></param>
        /// <param name="versionDetectionMask"></param>
        /// <param name="logging"></param>
        /// <returns></returns>
        public static int[] ApplyComparisonMask(string versionNoMask, string versionDetectionMask, ILogging logging)
        {
            if (versionNoMask == null)
                return new int[] { };

            // A generated mask is all O with no X, and IsValidMask would reject it, so the
            // generated mask skips that check.
            bool overrideValidMaskCheck = false;
            // Create a mask if it's null. Pick the first valid integer version from the versions string.
            if (versionDetectionMask == null)
            {
                MaskController maskController = new MaskController();
                // Only single spaces separate tokens. Empty tokens from repeated spaces fail
                // IsValidInput and are skipped.
                string[] splitVersions = versionNoMask.Split(' ');
                foreach (string splitVersion in splitVersions)
                {
                    if (!maskController.IsValidInput(splitVersion))
                        continue;

                    // Create a mask using the split version. E.g. 19.2.3 becomes O.O.O
                    versionDetectionMask = splitVersion.Split('.').Aggregate(new StringBuilder(), (sb, element) => sb.Append("O."),
                                            sb => sb.Remove(sb.Length - 1, 1).ToString());

                    overrideValidMaskCheck = true;
                    // Only the first valid token sets the mask. With "abc 19.2.3" the mask is
                    // O.O.O and the result is [19, 2, 3].
                    break;
                }

                if (versionDetectionMask == null)
                {
                    // Return an empty version if we couldn't find a version to mask.
                    return new int[] { };
                }
            }

            // Convert.ToInt32 throws for a part beyond int.MaxValue, and the no-match fallback
            // throws on non-digit text. Both cases end in a logged empty array.
            try
            {
                MaskController maskController = new MaskController();
                int[] maskedVersion = maskController.ApplyMaskForComparison(versionNoMask, versionDetectionMask, overrideValidMaskCheck);
                // Null means the input or the mask failed validation.
                if (maskedVersion != null)
                    return maskedVersion;
                
                logging.TraceError($"Failed to apply comparison mask {versionDetectionMask} to {versionNoMask}", typeof(MaskController), nameof(ApplyComparisonMask));
            } 
            catch (Exception e)
            {
                logging.TraceError($"Failed to apply comparison mask {versionDetectionMask} to {versionNoMask}", e, typeof(MaskController), nameof(ApplyComparisonMask));
            }

            // Every failure path yields an empty array, never null.
            return new int[] { };
        }

        /// <summary>
        /// Applies the provided mask on the provided string. The parts that are not masked are converted to integers.
        /// If the input or mask is not valid, null is returned. If the mask does not match, every part of the
        /// input is converted to integers.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="mask"></param>
        /// <returns></returns>
        public int[] ApplyMaskForComparison(string input, string mask, bool overrideValidMaskCheck = false)
        {
            if (!IsValidInput(input))
                return null;

            if (!overrideValidMaskCheck && !IsValidMask(mask))
                return null;

            // Each O must be wrapped in its group before ConvertMaskCharsToRegex turns it into a
            // digit pattern. The group names hold no capital O, no X and no dot, so the later
            // replaces leave them alone. E.g. O.O.X becomes (?:^|
            // )(?<notMasked>[\d]+)\.(?<notMasked>[\d]+)\.[\d]+(?:$| ).
            string regexExpression = ConvertOToRegex(mask);
            regexExpression = ConvertMaskCharsToRegex(regexExpression);

            // The repeated group name collects each O capture in order, so "1.2.3" under O.O.X
            // gives [1, 2].
            MatchCollection matches = Regex.Matches(input, regexExpression);
            // If nothing matches, e.g. a two-part input under a three-part mask, every part is
            // converted instead: "1.2" gives [1, 2].
            if (matches.Count < 1)
                return ((input.Split('.')).Select(o => Convert.ToInt32(o))).ToArray();

            // Return the parts that are not masked
            return matches[0].Groups["notMasked"].Captures.Cast<Capture>().Select(o => Convert.ToInt32(o.Value)).ToArray();
        }

        /// <summary>
        /// Takes the versionNoMask and applies the masking on it.
        /// </summary>
        /// <param name="versionNoMask"></param>
        /// <param name="versionDisplayMask"></param>
        /// <param name="logging"></param>
        /// <returns></returns>
        public static string ApplyDisplayMask(string versionNoMask, string versionDisplayMask, ILogging logging)
        {
            // Null in gives null out. A null mask returns the input untouched without logging.
            if (versionNoMask == null)
                return null;

            try
            {
                if(versionDisplayMask != null)
                {
                    MaskController maskController = new MaskController();
                    string masked = maskController.ApplyMaskForDisplay(versionNoMask, versionDisplayMask, "x");
                    if (masked != null)
                        return masked;

                    logging.TraceError($"Failed to apply display mask {versionDisplayMask} to {versionNoMask}", typeof(MaskController), nameof(ApplyDisplayMask));
                }
            }
            catch (Exception e)
            {
                logging.TraceError($"Failed to apply display mask {versionDisplayMask} to {versionNoMask}", e, typeof(MaskController), nameof(ApplyDisplayMask));
            }

            // Any failure leaves the version unmasked rather than dropping it.
            return versionNoMask;
        }

        /// <summary>
        /// Applies the given mask to input. Only characters masked are replaced with the provided replacement string. 
        /// Original string is returned if mask does not apply cleanly. If there are no characters to the right of
        /// the last piece to be masked, it is stripped from the output string.
        ///
        /// If the input or mask is not valid, null is returned.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="mask"></param>
        /// <param name="replacement"></param>
        /// <returns></returns>
        public string ApplyMaskForDisplay(string input, string mask, string replacement = "x")
        {
            if (!IsValidInput(input))
                return null;
            if (!IsValidMask(mask))
                return null;

            string regexExpression = mask.Replace(".X", "(.)(?<mask>X)");
            // A leading X has no dot before it, so it is wrapped separately.
            if (regexExpression.StartsWith("X"))
                regexExpression = "(?<mask>X)" + regexExpression.Substring(1);

            regexExpression = ConvertOToRegex(regexExpression);
            regexExpression = ConvertMaskCharsToRegex(regexExpression);

            // Return the input unchanged if the mask does not match
            MatchCollection matches = Regex.Matches(input, regexExpression);
            if (matches.Count < 1)
                return input;

            Regex regexMask = new Regex(regexExpression);
            // The count caps the rewritten matches at the number of X characters in the mask, e.g.
            // two for O.X.X. With "10.0.19041" under O.O.X the result is "10.0.x".
            return regexMask.Replace(input, (m) => ReplaceNamedGroup(input, "mask", replacement, m),
                                        mask.Length - mask.Replace("X", "").Length);
        }

        /// <summary>
        /// Converts the mask to regex supported characters by converting O to the relevant regex format.
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        private static string ConvertOToRegex(string mask)
        {
            return mask.Replace("O", "(?<notMasked>O)");
        }

        /// <summary>
        /// Converts mask to regex compatible format and adds wrapping regex to the string so matching applies cleanly.
        /// 
        /// This method is meant to be used only after the O characters have been converted to the correct regex format.
        /// X cannot be converted in an earlier call - especially when displaying as this method converts O to [\d]+ and . to \. for
        /// regex matching.
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        private static string ConvertMaskCharsToRegex(string mask)
        {
            mask = mask.Replace("O", @"[\d]+").Replace(".", @"\.").Replace("X", @"[\d]+");
            return $"(?:^| ){mask}(?:$| )";
        }

        /// <summary>
        /// Returns the match with named group replaced with the replacement and characters after it are
        /// removed.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="groupName"></param>
        /// <param name="replacement"></param>
        /// <param name="match"></param>
        /// <returns></returns>
        private static string ReplaceNamedGroup(string input, string groupName, string replacement, Match match)
        {
            // Capture indices are relative to the whole input, so the edits run on a full copy of
            // it.
            StringBuilder sb = new StringBuilder(input);
            int index = match.Index;
            int length = match.Length;

            // Start from rightmost group to left.
            foreach (Capture c in match.Groups[groupName].Captures.OfType<Capture>().OrderByDescending(c => c.Index))
            {
                // length follows the match as it grows or shrinks: a 5-digit capture replaced by
                // "x" shortens it by 4.
                length += replacement.Length - c.Length;
                sb.Remove(c.Index, c.Length);
                sb.Insert(c.Index, replacement);
            }

            // Only the rewritten match region is returned, because the evaluator's result replaces
            // just the match. For "a 10.0.19041" the match " 10.0.19041" (index 1, length 11)
            // becomes " 10.0.x" (length 7).
            var lastIndexToBeReplaced = index + length;
            sb.Remove(lastIndexToBeReplaced, sb.Length - lastIndexToBeReplaced);
            sb.Remove(0, index);
            var returnString = sb.ToString();
            return returnString;
        }
    }
}
