// Stand-in for Unity's Application: the device language comes from the current culture and
// the host may set it; OpenURL logs the address.
using System.Globalization;

namespace UnityEngine
{
    public static class Application
    {
        public static SystemLanguage systemLanguage { get; set; } = DeviceLanguage();

        public static string unityVersion
        {
            get { return "stand-in"; }
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }

        internal static SystemLanguage DeviceLanguage()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            switch (culture.TwoLetterISOLanguageName)
            {
                case "zh":
                    return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                case "en":
                    return SystemLanguage.English;
                case "fr":
                    return SystemLanguage.French;
                case "ja":
                    return SystemLanguage.Japanese;
                case "ko":
                    return SystemLanguage.Korean;
                default:
                    return SystemLanguage.Unknown;
            }
        }
    }
}
