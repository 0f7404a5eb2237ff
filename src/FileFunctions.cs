/*
 * Reads a text file into an array of lines, optionally dropping blank ones.
 */
using System.Collections.Generic;
using System.IO;

namespace ZalleDor
{
    public static class FileFunctions
    {
        public static string[] ReadAsciiFile(string fileName, bool skipBlankLines)
        {
            List<string> lines = new List<string>();
            // File.ReadAllLines strips the line endings, and a trailing newline does not yield an
            // extra empty line.
            foreach (string line in File.ReadAllLines(fileName))
            {
                // leave the blank lines out if asked to
                if (skipBlankLines && string.IsNullOrWhiteSpace(line))
                {
                    // Lines of only whitespace count as blank here, not just empty ones.
                    continue;
                }
                lines.Add(line);
            }
            return lines.ToArray();
        }
    }
}
