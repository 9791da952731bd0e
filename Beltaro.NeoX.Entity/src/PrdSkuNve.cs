/*
 * Attaches to one SKU up to eight attribute ids and eight specification ids, each paired with an
 * object reference of type LcfNveAtributo or LcfNveEspecificacao. PrdSkuProduto holds this type as
 * a single reference named PrdSkuNve, not as a collection, and this row points back through IdSku
 * and IdSkuNavigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_SKU_NVE.
    /// </summary>
    public partial class PrdSkuNve
    {
        public int IdSku { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Attribute slot 1 is a non-nullable int, so it always has a value (0 if unset); slots 2
        /// to 8 are int? and may be left empty.
        /// </summary>
        public int IdNveAtributo1 { get; set; }
        public int? IdNveAtributo2 { get; set; }
        public int? IdNveAtributo3 { get; set; }
        public int? IdNveAtributo4 { get; set; }
        public int? IdNveAtributo5 { get; set; }
        public int? IdNveAtributo6 { get; set; }
        public int? IdNveAtributo7 { get; set; }
        public int? IdNveAtributo8 { get; set; }
        /// <summary>
        /// Specifications follow the same shape, with slot 1 required and slots 2 to 8 nullable;
        /// for example, a row can hold values in slots 1 and 2 and leave 3 to 8 null.
        /// </summary>
        public int IdNveEspecificacao1 { get; set; }
        public int? IdNveEspecificacao2 { get; set; }
        public int? IdNveEspecificacao3 { get; set; }
        public int? IdNveEspecificacao4 { get; set; }
        public int? IdNveEspecificacao5 { get; set; }
        public int? IdNveEspecificacao6 { get; set; }
        public int? IdNveEspecificacao7 { get; set; }
        public int? IdNveEspecificacao8 { get; set; }

        /// <summary>
        /// Each IdNveAtributoN has a matching IdNveAtributoNNavigation here, and each
        /// IdNveEspecificacaoN has one further down; changing the number of slots means adding or
        /// removing both the id and its reference.
        /// </summary>
        public virtual LcfNveAtributo IdNveAtributo1Navigation { get; set; }
        public virtual LcfNveAtributo IdNveAtributo2Navigation { get; set; }
        public virtual LcfNveAtributo IdNveAtributo3Navigation { get; set; }
        public virtual LcfNveAtributo IdNveAtributo4Navigation { get; set; }
        public virtual LcfNveAtributo IdNveAtributo5Navigation { get; set; }
        public virtual LcfNveAtributo IdNveAtributo6Navigation { get; set; }
        public virtual LcfNveAtributo IdNveAtributo7Navigation { get; set; }
        public virtual LcfNveAtributo IdNveAtributo8Navigation { get; set; }
        public virtual LcfNveEspecificacao IdNveEspecificacao1Navigation { get; set; }
        public virtual LcfNveEspecificacao IdNveEspecificacao2Navigation { get; set; }
        public virtual LcfNveEspecificacao IdNveEspecificacao3Navigation { get; set; }
        public virtual LcfNveEspecificacao IdNveEspecificacao4Navigation { get; set; }
        public virtual LcfNveEspecificacao IdNveEspecificacao5Navigation { get; set; }
        public virtual LcfNveEspecificacao IdNveEspecificacao6Navigation { get; set; }
        public virtual LcfNveEspecificacao IdNveEspecificacao7Navigation { get; set; }
        public virtual LcfNveEspecificacao IdNveEspecificacao8Navigation { get; set; }
        public virtual PrdSkuProduto IdSkuNavigation { get; set; }
    }
}
