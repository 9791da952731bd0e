/*
 * Holds one EnderecoEletronico string for a TbcPfj, with a nullable byte type code, a note and an
 * Inativo flag. IdPfj is nullable, so a row can exist without an owning TbcPfj.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_PFJ_END_ELETRONICO.
    /// </summary>
    public partial class TbcPfjEndEletronico
    {
        public int IdPfjEndEletronico { get; set; }
        public string EnderecoEletronico { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdPfj { get; set; }
        public bool Inativo { get; set; }
        public byte? LxTipoEndEletronico { get; set; }
        public string ObsEndEletronico { get; set; }

        public virtual TbcPfj IdPfjNavigation { get; set; }
    }
}
