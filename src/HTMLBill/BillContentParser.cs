using System;
using System.Collections.Generic;

using com.aldalin.brasalor.Commons.Helpers.CommonObjects;
using com.aldalin.brasalor.Commons.Helpers.Objects;
using com.aldalin.brasalor.Commons.Localization.Extensions;
using com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows;
using com.aldalin.brasalor.FSCCommons.Classes.Placeholders;
using com.aldalin.brasalor.FSCCommons.Classes.Helpers;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill
{
    /// <summary>
    /// Parser of payment receipt content.
    /// </summary>
    public static class BillContentParser
    {
        /// <summary>
        /// Parse payment receipt
        /// </summary>
        /// <remarks>
        /// This method parses each row from fiscalItemContext.BillContent
        /// and generates a list of rows based on that information.
        /// </remarks>
        /// <param name="fiscalItem">The object that holds all relevant information about the bill.</param>
        /// <returns>The parsed rows of the bill.</returns>
        public static BillContentParsedData Parse(FiscalItemBillDetails fiscalItem)
        {
            var result = new List<AbstractBillContentRow>();
            var billContentRows = Split(fiscalItem.BillContent);
            var billMetaDataRows = Split(fiscalItem.BillMetaData);

            // Content lines are joined without a separator while a '[' stays unmatched, so a
            // placeholder split across lines becomes one row.
            var str = "";
            for (int i = 0; i < billContentRows.Length; i++)
            {
                str += billContentRows[i];

                if (IsPlaceholderNotClosed(str))
                {
                    continue;
                }

                // Metadata is taken at the index of the last joined line, so that line's metadata
                // applies to the whole merged row.
                var rowMetaData = GetRowMetadata(billMetaDataRows, i);
                var isQRCodeString = IsOFDQrCodeString(str);

                // Суть в том, что в случае если мы нашли строку с кодом проверки ОФД
                // Нам тогда необходимо все, что дальше вобрать в артикул
                if (isQRCodeString)
                {
                    // The whole check-link row is replaced by the QR_CODE placeholder.
                    str = BillContentPlaceholders.QR_CODE.Placeholder;
                }

                // Substitution runs after merging, so placeholders that were split across lines
                // are complete here.
                str = ReplaceOFD_DNPlaceholders(str, fiscalItem);

                result.Add(CreateRow(str, fiscalItem, rowMetaData));
                str = "";

                // Content lines after the QR code row are never turned into rows.
                if (isQRCodeString)
                {
                    // Очень опасно, но так как мы запустили генерацию qr кода внутри
                    // процесса парсинга, то таким способом мы избегаем
                    // исключений, которые завершат работу приложения.
                    // Отказались делать генерацию до основной обработки
                    // так как это воо;бще некорректно делать
                    // Считаем, что код проверки идет последней строкой
                    // Поэтому и рвем цикл
                    break;
                }
            }

            if (str.IsNotEmpty())
            {
                // Text left in an unclosed placeholder at the end of the content is still emitted,
                // as a NORMAL row.
                result.Add(CreateRow(str, fiscalItem, BillMetadataType.NORMAL.Code));
            }

            return new BillContentParsedData
                {
                    Data = result
                };
        }

        /// <summary>
        /// Генерирует строку в чеке на основе полученных данных
        /// </summary>
        /// <param name="text">Текст строки для анализа</param>
        /// <param name="fiscalItem">Модель данных для распознания типа строки</param>
        /// <param name="billMetadata">Метаданные для распознания типа строки</param>
        /// <returns>Строка для вставки в чек</returns>
        private static AbstractBillContentRow CreateRow(string text, FiscalItemBillDetails fiscalItem, string billMetadata)
        {
            return RowFactory.CreateRow(text, billMetadata, fiscalItem);
        }

        /// <summary>
        /// Производит замену плейсходлера ОФД на полученные данные
        /// </summary>
        /// <param name="text">Строка для обработки</param>
        /// <param name="fiscalItem">Модель данных чека для получения значений ОФД</param>
        /// <returns>Обратанная строка</returns>
        private static string ReplaceOFD_DNPlaceholders(string text, FiscalItemBillDetails fiscalItem)
        {
            return
                text
                    .AssignOfdDocumentNumber(fiscalItem.OFDDocumentNumber.IfEmpty("автономный").Localize())
                    .AssignDocumentNumber(fiscalItem.DocumentNumber)
                    .AssignIsSyncMark(fiscalItem.IsSynchronizedWithOFD ? "" : "(автономный)".Localize());
        }

        /// <summary>
        /// Проверяет распознана ли строка с кодом проверки ОФД
        /// </summary>
        /// <param name="rowText">Текст строки для анализа</param>
        /// <returns>Признак содержание строки кода проверки</returns>
        private static bool IsOFDQrCodeString(string rowText)
        {
            // Exact, case-sensitive match of the whole merged row, brackets included.
            return rowText == "[Ссылка для проверки чека:]";
        }

        /// <summary>
        /// Данный метод определяет пары плейсхолдеров. В случае если пары
        /// не найдены, метод вернет истину
        /// </summary>
        /// <param name="rowText">Текст строки для обработки</param>
        /// <returns>Признак неполной парности плейсхолдеров</returns>
        private static bool IsPlaceholderNotClosed(string rowText)
        {
            // Part count minus one is the number of occurrences: "a[b" splits into two parts,
            // which counts as one '['. Only counts are compared, not order, so "][" counts as
            // closed.
            var startPlaceholderCount = rowText.Split(new[] { BillContentPlaceholderHelper.PlaceHolderTagBeginSymbol }).Length - 1;
            var endPlaceholderCount = rowText.Split(new[] { BillContentPlaceholderHelper.PlaceHolderTagEndSymbol }).Length - 1;

            return startPlaceholderCount > endPlaceholderCount;
        }

        /// <summary>
        /// Метод производит безопасное выделение метаданных по индексу строки, при условии,
        /// что полученные метаданные содержат строки
        /// </summary>
        /// <param name="billMetaDataRows">Метаданные чека</param>
        /// <param name="i">Индекс обработки строки из содержимого чека</param>
        /// <returns>Строка с метаданными для текущей строки</returns>
        private static string GetRowMetadata(string[] billMetaDataRows, int i)
        {
            // Missing or empty metadata lines default to NORMAL, so metadata may have fewer lines
            // than the content.
            return
                ((billMetaDataRows.Length != 0) && (billMetaDataRows.Length > i)
                    ? billMetaDataRows[i]
                    : null).IfEmpty(BillMetadataType.NORMAL.Code);
        }

        private static string[] Split(string source)
        {
            // CRLF is turned into LF first, so both line endings split the same way. Empty source
            // gives no rows, and a trailing newline gives a final empty row.
            return
                source.IsNotEmpty()
                    ? source.Replace("\r\n", "\n")
                            .Split('\n', StringSplitOptions.None)
                    : new string[0];
        }
    }
}
