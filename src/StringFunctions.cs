/*
 * Splits one comma-separated line into fields, treating double-quoted stretches as part of a
 * single field and removing the quote characters.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    public static class StringFunctions
    {
        public static List<string> ParseCommaDelimitedData(string line)
        {
            List<string> fields = new List<string>();
            string field = "";
            bool inQuotes = false;
            foreach (char c in line)
            {
                if (c == '"')
                {
                    // quotes are dropped - a comma between them stays in the field
                    inQuotes = !inQuotes;
                }
                else if (c == ',' && !inQuotes)
                {
                    fields.Add(field);
                    field = "";
                }
                else
                {
                    field += c;
                }
            }
            // The last field is added after the loop, so n unquoted commas give n+1 fields:
            // "N0CALL," gives "N0CALL" and "", and an empty line gives one empty field.
            fields.Add(field);
            return fields;
        }
    }
}
