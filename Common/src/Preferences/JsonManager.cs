/*
 * Saves and loads one settings object as indented JSON, and each write replaces the whole file.
 */
using System.IO;
using Newtonsoft.Json;

namespace Jp.Co.Talvolia.Alpha.CallHistories.Common.Preferences
{
    /// <summary>
    /// 設定情報をJSONファイルに読み書きします。
    /// </summary>
    public static class JsonManager<T>
    {
        public static void WriteJsonFile(T value, string fileName)
        {
            File.WriteAllText(fileName, JsonConvert.SerializeObject(value, Formatting.Indented));
        }

        /// <summary>
        /// ファイルがない場合はdefault(T)を返します。
        /// </summary>
        public static T ReadJsonFile(string fileName)
        {
            // A missing file gives default(T), which is null for a class, and Controller then
            // substitutes a new Preference; a malformed file throws from the deserializer.
            return File.Exists(fileName) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(fileName)) : default;
        }
    }
}
