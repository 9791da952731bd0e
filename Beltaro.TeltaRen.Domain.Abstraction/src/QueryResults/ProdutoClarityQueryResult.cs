/*
 * Product batch made of barcode-keyed items. Each item carries SKU, style, size, color, brand,
 * season, description, image URI and category, plus custom aliases, properties and component
 * counts. The batch Id is a constant.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class ProdutoClarityResult : LoteIntegracao
    {
        public override string Id => "";
        /// <summary>
        /// No initializer, so Items is null until assigned.
        /// </summary>
        public List<ProdutoClarityResultItem> Items { get; set; }
    }
    public class ProdutoClarityResultItem
    {
        /// <summary>
        /// Read-only mirror of Barcode; System.Text.Json writes it on output but cannot set it on
        /// input, so Barcode must be present for Id to have a value.
        /// </summary>
        public string Id => Barcode;

        public string Barcode { get; set; }

        public string Encoding { get; set; }

        public bool SharedEncoding { get; set; }

        public string Sku { get; set; }

        public string ReplenSku { get; set; }

        public string Size { get; set; }

        public string SizeCode { get; set; }

        public bool IsExcluded { get; set; }

        public string Style { get; set; }

        public string ReplenStyle { get; set; }

        /// <summary>
        /// Nullable, so items without a tenant carry null, not 0.
        /// </summary>
        public int? TenantId { get; set; }

        public string Brand { get; set; }

        public string BrandName { get; set; }

        public string SeasonCode { get; set; }

        public string Color { get; set; }

        public string ColorCode { get; set; }

        public string Description { get; set; }

        public string ImageUri { get; set; }

        public string MasterStyle { get; set; }

        public string CategoryId { get; set; }

        /// <summary>
        /// These collections start empty, so an item without aliases, properties or components
        /// serializes as an empty list or object, not null.
        /// </summary>
        public List<string> CustomAliases { get; set; } = new List<string>();

        public Dictionary<string, string> CustomProperties { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Component values are shorts, limiting each count to 32767.
        /// </summary>
        public Dictionary<string, short> Components { get; set; } = new Dictionary<string, short>();
    }
}
