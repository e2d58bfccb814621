#region Using

using System;

using com.aldalin.brasalor.FSCCommons.Classes.Placeholders;
using com.aldalin.brasalor.Commons.Helpers.CommonObjects;

#endregion

namespace com.aldalin.brasalor.FSCCommons.Classes.Helpers
{
    /// <summary>
    /// Вспомогательный класс для обработки плейсхолдеров
    /// в чеке
    /// </summary>
    public static class BillContentPlaceholderHelper
    {
        /// <summary>
        /// Символ для открытия плейсхолдера в чеке
        /// </summary>
        public const string PlaceHolderTagBeginSymbol = "[";

        /// <summary>
        /// Символ для закрытия плейсхолдера в чеке
        /// </summary>
        public const string PlaceHolderTagEndSymbol = "]";
        /// <summary>
        /// Производит подстановку номера ОФД на место плейсхолдера
        /// </summary>
        /// <param name="source">Строка в которой заменяем плейсхолдер</param>
        /// <param name="value">Номер из ОФД</param>
        /// <returns>Новая строка с подстановкой</returns>
        public static string AssignOfdDocumentNumber(this string source, string value)
        {
            // The parser passes the localized offline word here when the receipt has no OFD
            // number.
            return source.ReplacePlaceholder(BillContentPlaceholders.OFD_DN.Placeholder, value);
        }

        /// <summary>
        /// Производит подстановку номера чека полученного из справочника "Журнал фискальных чеков" на место плейсхолдера
        /// </summary>
        /// <param name="source">Строка в которой заменяем плейсхолдер</param>
        /// <param name="value">Номер чека</param>
        /// <returns>Новая строка с подстановкой</returns>
        public static string AssignDocumentNumber(this string source, string value)
        {
            return source.ReplacePlaceholder(BillContentPlaceholders.DN.Placeholder, value);
        }

        /// <summary>
        /// Производит подустановку признака синхронизации чека с ОФД, на место плейсхолдера
        /// </summary>
        /// <param name="source">Строка в которой заменяем плейсхолдер</param>
        /// <param name="value">признак синхронизации</param>
        /// <returns>Новая строка с подстановкой</returns>
        public static string AssignIsSyncMark(this string source, string value)
        {
            // The value is empty for a synchronized receipt, so the placeholder is then filled
            // with an empty string.
            return source.ReplacePlaceholder(BillContentPlaceholders.IS_SYNC.Placeholder, value);
        }

        ///  <summary>
        /// Производит подстановку значения на место плейсхолдера,
        /// если строка содержит этот плейсхолдер
        /// </summary>
        /// <param name="source">Строка для замены</param>
        /// <param name="placeholder">Плейсхолдер, который будет замещен</param>
        /// <param name="value">Значение замены</param>
        /// <returns>Возвращает строку, подставленную соответствующим образом</returns>
        public static string ReplacePlaceholder(this string source,
            string placeholder, string value)
        {
            // The three-argument overload is reached only when the placeholder occurs, with ' ' as
            // its last argument. Otherwise the source comes back unchanged.
            return source.Contains(placeholder)
                    ? source.ReplacePlaceholder(placeholder, value, ' ')
                    : source;
        }
    }
}
