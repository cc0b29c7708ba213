using System;
using System.Reflection;

namespace Emu4RemoteMonitor.Util
{
    public static class VerUtil
    {
        /// <summary>
        /// ファイルバージョン
        /// </summary>
        public static Version ProductVersion
        {
            get
            {
                // The entry assembly is the launched executable, not necessarily the assembly that
                // contains this class.
                Assembly assembly = Assembly.GetEntryAssembly();
                // This is the AssemblyVersion carried in the assembly name, not a file version
                // attribute.
                Version version = assembly.GetName().Version;
                return version;
            }
        }

        /// <summary>
        /// 製品名
        /// </summary>
        public static string ProductName
        {
            get { return System.Windows.Forms.Application.ProductName; }
        }

        /// <summary>
        /// 会社名
        /// </summary>
        public static string CompanyName
        {
            get { return System.Windows.Forms.Application.CompanyName; }
        }

        /// <summary>
        /// 著作権表示
        /// </summary>
        public static string Copyright
        {
            get
            {
                Assembly assembly = Assembly.GetEntryAssembly();

                string copyright = string.Empty;
                object[] atts = assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (atts != null && atts.Length > 0)
                {
                    // Only the first attribute is used; when none is declared the property returns
                    // an empty string rather than null.
                    copyright = ((AssemblyCopyrightAttribute)atts[0]).Copyright;
                }

                return copyright;
            }
        }

        /// <summary>
        /// 説明
        /// </summary>
        public static string Description
        {
            get
            {
                Assembly assembly = Assembly.GetEntryAssembly();

                string description = string.Empty;
                object[] atts = assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (atts != null && atts.Length > 0)
                {
                    description = ((AssemblyDescriptionAttribute)atts[0]).Description;
                }

                return description;
            }
        }
    }
}
