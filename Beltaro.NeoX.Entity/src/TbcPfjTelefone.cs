/*
 * Holds one phone number for a TbcPfj, split into Ddi, Ddd, Telefone and Ramal strings that keep
 * leading zeros, with a nullable byte type code and an Inativo flag; the owning IdPfj is nullable.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_PFJ_TELEFONE.
    /// </summary>
    public partial class TbcPfjTelefone
    {
        public int IdPfjTelefone { get; set; }
        public string Ddd { get; set; }
        public string Ddi { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdPfj { get; set; }
        public bool Inativo { get; set; }
        public byte? LxTipoTelefone { get; set; }
        public string ObsTelefone { get; set; }
        public string Ramal { get; set; }
        public string Telefone { get; set; }

        public virtual TbcPfj IdPfjNavigation { get; set; }
    }
}
