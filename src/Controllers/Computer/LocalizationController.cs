/*
 * Maps the current UI culture to a product language, falling back to English.
 */
using System;
using System.Globalization;
using Intel.DSA.CrossCommonCore.Rules.Enums;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    public class LocalizationController
    {
        /// <summary>
        /// The language of the current UI culture, English when the product has no such language.
        /// </summary>
        public UserLanguage GetUserLanguageFromSystemDefault()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            // Chinese is matched on the full culture name because the two-letter code "zh" cannot
            // tell simplified from traditional script.
            switch (culture.Name)
            {
                case "pt-BR":
                    return UserLanguage.PtBr;
                case "zh-CN":
                case "zh-SG":
                case "zh-Hans":
                    return UserLanguage.ZhCn;
                case "zh-TW":
                case "zh-HK":
                case "zh-MO":
                case "zh-Hant":
                    return UserLanguage.ZhTw;
            }

            string language = culture.TwoLetterISOLanguageName;
            // The code is tried with its first letter upper-cased, so "de" is tried as "De".
            // Enum.TryParse is case-sensitive here, and a code with no matching member falls
            // through to En.
            if (language.Length == 2 && Enum.TryParse(char.ToUpperInvariant(language[0]) + language.Substring(1), out UserLanguage userLanguage))
            {
                return userLanguage;
            }

            return UserLanguage.En;
        }
    }
}
