using System.ComponentModel;

namespace Intel.DSA.CrossCommonCore.Rules.Enums
{
	/// <summary>
	/// Language Used by User
	/// </summary>
	/// <remarks>
	/// Source: http://www.unicode.org/cldr/charts/29/supplemental/language_plural_rules.html
	/// Last Filter Date: 9/27/2018
	/// </remarks>
	public enum UserLanguage
	{
		/// <summary>
		/// No language: the caller decides
		/// </summary>
		NOTHING = -3,
		/// <summary>
		/// Values are explicit, with negative ones below En = 0. Reordering members therefore
		/// leaves stored numbers unchanged.
		/// </summary>
		[Description("Igpay Atinlay")]
		Pig = -2,
		[Description("English")]
		En = 0,
		[Description("Français")]
		Fr = 1,
		[Description("Deutsch")]
		De = 2,
		[Description("Español")]
		Es = 3,
		[Description("Italiano")]
		It = 4,
		[Description("Português (Brasil)")]
		PtBr = 5,
		[Description("日本語")]
		Ja = 6,
		[Description("Pусский")]
		Ru = 7,
		[Description("한국어")]
		Ko = 8,
		[Description("简体中文")]
		ZhCn = 9,
		[Description("繁體中文")]
		ZhTw = 10,
		[Description("Bahasa Indonesia")]
		Id = 11,
		[Description("Polski")]
		Pl = 12,
		[Description("ภาษาไทย")]
		Th = 13,
		[Description("Türkçe")]
		Tr = 14,
		[Description("Tiếng Việt")]
		Vi = 15,
	}


}
