using System;
using System.Linq;

namespace com.aldalin.brasalor.FSCCommons.Classes.HTMLBill.Rows
{
    /// <summary>
    /// Types of payment receipt rows, as their metadata names them.
    /// </summary>
    public sealed class BillMetadataType
    {
        public static readonly BillMetadataType NORMAL = new BillMetadataType("NORMAL");
        public static readonly BillMetadataType TOTAL = new BillMetadataType("TOTAL");
        public static readonly BillMetadataType SHTRIH_2 = new BillMetadataType("SHTRIH_2");
        public static readonly BillMetadataType BARCODE = new BillMetadataType("BARCODE");

        private static readonly BillMetadataType[] All = { NORMAL, TOTAL, SHTRIH_2, BARCODE };

        /// <summary>
        /// Code of the type in the metadata.
        /// </summary>
        public string Code { get; private set; }

        private BillMetadataType(string code)
        {
            this.Code = code;
        }

        /// <summary>
        /// Finds the type whose code the metadata equals, or whose code and ':' it starts with
        /// ("BARCODE:EAN13").
        /// </summary>
        /// <param name="billMetadata">Metadata of a row.</param>
        /// <returns>The type, or null when none fits.</returns>
        public static BillMetadataType GetByCode(string billMetadata)
        {
            return All.FirstOrDefault(x => billMetadata == x.Code || billMetadata.StartsWith(x.Code + ":", StringComparison.Ordinal));
        }
    }
}
