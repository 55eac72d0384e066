using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Intel.DSA.CommonCore.Controllers.DownloadCenter
{
    public class MaskController
    {

        /// <summary>
        /// Determines if a mask is valid
        /// </summary>
        public bool IsValidMask(string mask)
        {
            if (string.IsNullOrWhiteSpace(mask))
            {
                return false;
            }

            if (mask.StartsWith(".") || mask.EndsWith("."))
            {
                return false;
            }

            if (!mask.Contains('O') || !mask.Contains('X') || !mask.Contains('.'))
            {
                return false;
            }

            if (mask.Replace("O", "").Replace("X", "").Replace(".", "").Length > 0)
            {
                return false;
            }

            if (mask.Contains("OO") || mask.Contains("..") || mask.Contains("XX"))
            {
                return false;
            }
            
            // The O fields must form exactly one dot-separated run, so "O.O.X" passes but "O.X.O"
            // yields two runs and fails.
            if (Regex.Matches(mask, @"O(\.O)*").Count != 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines if an input (e.g. "1.1.3.3") is valid. A valid input contains at least one
        /// number, optionally followed by further numbers separated by decimals.
        /// </summary>
        public bool IsValidInput(string input)
        {
            if (input == null)
            {
                return false;
            }

            // Any dotted-number token bounded by a space or the string edges anywhere in the input
            // is enough.
            return Regex.IsMatch(input, @"(?:^| )[\d]+(?:\.[\d]+)*(?: |$)");
        }

        /// <summary>
        /// Iterates an input using a provided mask, and returns an array of the matched values. The array will 
        /// always have the same length as the number of O's in the provided mask. If the mask or input are not valid,
        /// null is returned.
        /// </summary>
        /// <param name="input">A downloadable file version, e.g. 1.1.3.3.03.04</param>
        /// <param name="mask">A mask to use for iterating the input, e.g. O.O.O.O.X.X</param>
        /// <param name="overrideValidMaskCheck">Optional flag which can be used to override the requirement 
        /// for the provided mask to be valid in order to perform the iteration.</param>
        /// <returns>An array of integers, e.g. 1.1.3.3</returns>
        public int[] ApplyMaskForComparison(string input, string mask, bool overrideValidMaskCheck = false)
        {
            if (!IsValidInput(input))
            {
                return null;
            }

            if (!overrideValidMaskCheck && !IsValidMask(mask))
            {
                return null;
            }

            // Order matters: the named group wraps each O, and ConvertMaskCharsToRegex then turns
            // that inner O into a digit pattern. For example, "O.X" becomes "(?:^|
            // )(?<notMasked>[\d]+)\.[\d]+(?:$| )".
            string maskRegex = ConvertOToRegex(mask);
            maskRegex = ConvertMaskCharsToRegex(maskRegex);

            MatchCollection matches = Regex.Matches(input, maskRegex);
            if (matches.Count < 1)
            {
                return null;
            }

            // Only the first match is used, with one value per O in mask order, so "03" gives 3.
            // Digits beyond the int range make Convert.ToInt32 throw.
            return matches[0].Groups["notMasked"].Captures.Cast<Capture>().Select(o => Convert.ToInt32(o.Value)).ToArray();
        }

        /// <summary>
        /// Applies a mask on an input. Replaces the X mask fields on the input with the provided replacement.
        /// If input or mask is not valid, null is returned.
        /// </summary>
        /// <param name="input">A downloadable file version, e.g. 1.1.09</param>
        /// <param name="mask">A mask to use for applying on the input, e.g. O.O.X</param>
        /// <param name="replacement">String to replace the masked fields with</param>
        public string ApplyMaskForDisplay(string input, string mask, string replacement = "x")
        {
            if (!IsValidInput(input))
            {
                return null;
            }

            if (!IsValidMask(mask))
            {
                return null;
            }

            // The dot before each X gets its own group so the replacement touches only the X
            // digits.
            string maskRegex = mask.Replace(".X", "(.)(?<mask>X)");

            // A leading X has no preceding dot, so the replacement on the previous line missed it.
            if (maskRegex.StartsWith("X"))
            {
                maskRegex = "(?<mask>X)" + maskRegex.Substring(1);
            }

            maskRegex = ConvertOToRegex(maskRegex);
            maskRegex = ConvertMaskCharsToRegex(maskRegex);

            MatchCollection matches = Regex.Matches(input, maskRegex);
            if (matches.Count < 1)
            {
                return null;
            }

            Regex r = new Regex(maskRegex);
            // The evaluator returns the whole matched span rebuilt. The count limit equals the
            // number of X fields.
            return r.Replace(input, m => ReplaceNamedGroup(input, "mask", replacement, m), mask.Length - mask.Replace("X", "").Length);
        }

        private static string ConvertOToRegex(string mask)
        {
            return mask.Replace("O", "(?<notMasked>O)");
        }

        private static string ConvertMaskCharsToRegex(string mask)
        {
            mask = mask.Replace("O", @"[\d]+").Replace(".", @"\.").Replace("X", @"[\d]+");
            return "(?:^| )" + mask + "(?:$| )";
        }

        private static string ReplaceNamedGroup(string input, string groupName, string replacement, Match match)
        {
            // iterate captures in reversed order to avoid shifting of starting index
            StringBuilder sb = new StringBuilder(input);
            // Edits are made on a copy of the full input and then trimmed back to the match span.
            // For "1.1.09" with "O.O.X" and "x", diff is 6 + (1 - 2) = 5, which yields "1.1.x".
            int shift = match.Index;
            int diff = match.Length;

            foreach (Capture capture in match.Groups[groupName].Captures.OfType<Capture>().OrderByDescending(c => c.Index))
            {
                diff += (replacement.Length - capture.Length);

                sb.Remove(capture.Index, capture.Length);
                sb.Insert(capture.Index, replacement);
            }

            var end = shift + diff;
            sb.Remove(end, sb.Length - end);
            sb.Remove(0, shift);
            return sb.ToString();
        }
    }
}
