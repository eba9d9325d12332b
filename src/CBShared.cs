/*
 * Provides a string-joining helper and a trace setup that sends all Trace output to a file under
 * the user's local application data, flushing after each write.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace CBShared
{
    public static class Extensions
    {
        /// <summary>
        /// Joins in enumeration order, so an empty sequence gives an empty string.
        /// </summary>
        public static string ToCSV(this IEnumerable<string> values, string separator) => string.Join(separator, values);
    }

    // What the program sends to Trace goes to TraceFileName.
    public static class TraceLog
    {
        public static readonly string TraceFileName = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "frontend", "trace.log");

        public static void Register()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(TraceFileName));
            Trace.AutoFlush = true;
            Trace.Listeners.Add(new TextWriterTraceListener(TraceFileName));
        }
    }
}
