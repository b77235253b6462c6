/*
 * Static helpers that check paths, read a text file into a list of lines, and split one
 * comma-separated line into fields, which a caller applies to each line it reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalleDor
{
    public static class ApplicationPath
    {
        public static Boolean DirectoryExists(String path)
        {
            return Directory.Exists(path);
        }

        public static Boolean FileExists(String fileName)
        {
            return File.Exists(fileName);
        }
    }

    public static class FileFunctions
    {
        public static List<String> ReadAsciiFile(String fileName, Boolean skipBlankLines)
        {
            List<String> lines = new List<String>();
            // ASCII decoding turns any byte above 127 into '?', and a missing file throws.
            foreach (String line in File.ReadAllLines(fileName, Encoding.ASCII))
            {
                if (!skipBlankLines || line.Trim().Length > 0)
                    lines.Add(line);
            }
            return lines;
        }
    }

    public static class StringFunctions
    {
        public static List<String> ParseCommaDelimitedData(String line)
        {
            List<String> fields = new List<String>();
            String field = "";
            Boolean quoted = false;
            foreach (char c in line)
            {
                // Quote marks are dropped and only toggle whether a comma splits, so K7ABC,"Boise,
                // Idaho" gives K7ABC and Boise, Idaho.
                if (c == '"')
                    quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    fields.Add(field);
                    field = "";
                }
                else
                    field += c;
            }
            // Always adds the last field, so an empty line yields one empty field.
            fields.Add(field);
            return fields;
        }
    }
}
