/*
 * Thin wrappers over the thread's UI culture, plus a lookup that turns a language name into a
 * CultureInfo. The lookup returns null instead of throwing when the name is empty, unknown or
 * resolves to the unknown-language LCID.
 */
using System.Globalization;
using System.Threading;

namespace Emu4RemoteMonitor.Util
{
    public static class CultureUtil
    {
        /// <summary>
        /// 不明言語LCIDです
        /// </summary>
        public static int LCID_Unknown = 4096;

        /// <summary>
        /// UIカルチャを設定します
        /// </summary>
        /// <param name="culture">言語</param>
        public static void SetUICulture(CultureInfo culture)
        {
            // Only the calling thread changes; other threads keep their own UI culture.
            Thread.CurrentThread.CurrentUICulture = culture;
            // Drops cached culture data so later lookups read current settings.
            Thread.CurrentThread.CurrentUICulture.ClearCachedData();
        }

        /// <summary>
        /// 現在のUIカルチャを取得します
        /// </summary>
        /// <returns>言語</returns>
        public static CultureInfo GetUICulture()
        {
            return CultureInfo.CurrentUICulture;
        }

        /// <summary>
        /// 指定した言語のカルチャを取得します
        /// </summary>
        /// <param name="lang">言語名</param>
        /// <returns>言語</returns>
        public static CultureInfo GetCultureInfo(string lang)
        {
            CultureInfo culture = null;

            if (string.IsNullOrEmpty(lang))
            {
                return culture;
            }

            try
            {
                culture = new CultureInfo(lang);
                // Some names are accepted without an exception yet carry this LCID; they are
                // treated like names that fail.
                if (culture.LCID == LCID_Unknown)
                {
                    culture = null;
                }
            }
            catch
            {
                // Any exception from construction, such as an unsupported name, maps to null.
                culture = null;
            }

            return culture;
        }
    }
}
