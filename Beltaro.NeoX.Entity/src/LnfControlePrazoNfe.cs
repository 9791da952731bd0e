/*
 * Holds one scalar row with a nullable CancelamentoHoras value keyed by optional IdPais and IdUf;
 * it has no navigation properties.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_CONTROLE_PRAZO_NFE.
    /// </summary>
    public partial class LnfControlePrazoNfe
    {
        public int IdControlePrazoNfe { get; set; }
        public int? CancelamentoHoras { get; set; }
        public int IdBeltaro { get; set; }
        public short? IdPais { get; set; }
        public short? IdUf { get; set; }
    }
}
