/*
 * Stores the chosen language as the first line of a text file, using the encoding from the
 * language file configuration.
 */
using System.IO;

namespace Emu4RemoteMonitor.Data
{
    /// <summary>
    /// 言語設定ファイル
    /// </summary>
    public class LanguageFile
    {
        #region Method

        /// <summary>
        /// ファイルからデータを読み出す
        /// </summary>
        /// <param name="filePath">言語指定ファイルのパス</param>
        /// <returns>言語</returns>
        public string Read(string filePath)
        {
            string result = string.Empty;
            // ReadWrite sharing lets the file be read while another handle has it open for
            // writing; a missing file throws from FileStream.
            using (FileStream fs = new FileStream(filePath, FileMode.Open,
                FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sr = new StreamReader(fs, Emu4RemoteMonitor.Config.LanguageFile.Enc))
            {
                // Only the first line is read; an empty file gives null, not an empty string.
                result = sr.ReadLine();
            }
            return result;
        }

        /// <summary>
        /// ファイルにデータを書き込む
        /// </summary>
        /// <param name="filePath">言語指定ファイルのパス</param>
        /// <param name="language">言語</param>
        public void Write(string filePath, string language)
        {
            // Append false replaces the whole file, so it holds one line after each write.
            using (StreamWriter sw = new StreamWriter(filePath, false, Emu4RemoteMonitor.Config.LanguageFile.Enc))
            {
                sw.WriteLine(language);
            }
        }

        #endregion // Method
    }
}
