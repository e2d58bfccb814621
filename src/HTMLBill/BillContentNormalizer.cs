using System;
using System.Collections.Generic;
using System.Linq;

using com.aldalin.brasalor.Commons.Helpers.CommonObjects;
using com.aldalin.brasalor.Commons.Helpers.Objects;
using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill
{
    /// <summary>
    /// Normalize payment receipts.
    /// </summary>
    static class BillContentNormalizer
    {
        /// <summary>
        /// The StringRow objects are changed in place, and the same instance is returned.
        /// </summary>
        public static BillContentParsedData NormalizeStringRows(this BillContentParsedData parsedData)
        {
            var stringRows = parsedData.Data.OfType<StringRow>().ToList();
            var maxRowLength = GetMaxRowLength(stringRows);
            
            foreach (var stringRow in stringRows)
            {
                var length = maxRowLength;
                // TOTAL and SHTRIH_2 rows get half the width. With a maximum of 42 they wrap every
                // 21 characters, and with a maximum of 1 they get width 0 and their text is
                // cleared.
                if (stringRow.StringType == BillMetadataType.TOTAL || stringRow.StringType == BillMetadataType.SHTRIH_2)
                    length = maxRowLength / 2;
                stringRow.Text = NormalizeText(stringRow.Text, length);
            }

            return parsedData;
        }

        /// <summary>
        /// Calculate maximum number of symbols in rows.
        /// </summary>
        /// <param name="rows">Source rows.</param>
        /// <returns>Maximum length.</returns>
        private static int GetMaxRowLength(List<StringRow> rows)
        {
            if (rows.IsEmpty())
            {
                return 0;
            }

            // The width comes from the longest row that contains ИИН, ЗНМ or РНМ. Only when no row
            // contains them is the longest row overall used.
            var predictedMaxRowLength = rows.Where(x => x.Text.ContainsAny("ИИН", "ЗНМ", "РНМ"))
                                        .GroupBy(x => x.Text.Length)
                                        .Select(x => new { Length = x.Key })
                                        .OrderByDescending(x => x.Length)
                                        .FirstOrDefault();
            if (predictedMaxRowLength != null)
            {
                return predictedMaxRowLength.Length; 
            }

            return
                rows.GroupBy(x => x.Text.Length)
                    .Select(x => new { Length = x.Key })
                    .OrderByDescending(x => x.Length)
                    .First()
                    .Length;
        }

        /// <summary>
        /// If the length of text exceeds the maximum number of symbols, we split it into several lnes
        /// </summary>
        /// <param name="text">Original text.</param>
        /// <param name="maxLength">Maximmum length.</param>
        /// <param name="rowHTMLDelimiter">Delimiter of row</param>
        /// <returns>normalized text.</returns>
        private static string NormalizeText(string text, int maxLength, string rowHTMLDelimiter = "<br/>")
        {
            // The zero check also keeps Chunks from looping forever with a step of 0.
            if (text.IsEmpty() || maxLength == 0)
            {
                return string.Empty;
            }

            if (text.Length <= maxLength)
            {
                return text;
            }

            var chunkedList = Chunks(text, maxLength);
            // Each chunk renders on its own line.
            return string.Join(rowHTMLDelimiter, chunkedList);
        }

        /// <summary>
        /// Method for Split String by cut lenght
        /// </summary>
        /// <param name="str">String for Split</param>
        /// <param name="maxLength">Lenght of cut</param>
        /// <returns>Sub strings of original string</returns>
        private static IEnumerable<string> Chunks(string str, int maxLength)
        {
            for (int i = 0; i < str.Length; i += maxLength)
            {
                // The last chunk holds the remainder: 50 characters at width 21 give chunks of 21,
                // 21 and 8.
                yield return str.Substring(i, Math.Min(maxLength, str.Length - i));
            }
        }
    }
}
