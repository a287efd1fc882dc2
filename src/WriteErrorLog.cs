/*
 * Appends an error entry to error.log beside the entry assembly: a separator, the local time, a
 * blank line, then the two given texts.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

namespace Dashboard
{
    class WriteErrorLog
    {
        /// <summary>
        /// Resolved once, when the class is first used.
        /// </summary>
        private static readonly string currentDir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        public static async Task ErrorLog(string errorex, string errorex_inrexception)
        {
            // Passing true appends, so entries accumulate across runs.
            using (StreamWriter writer = new StreamWriter(currentDir + @"\" + "error.log", true))
            {
                writer.WriteLine("-----------------------------------------------------------------------------");
                writer.WriteLine("Date : " + DateTime.Now.ToString());
                writer.WriteLine();
                writer.WriteLine(errorex);
                writer.WriteLine(errorex_inrexception);
                await Task.Yield();
            }
        }
    }
}
