/*
 * Stores a person registered with a loyalty partner program, including CPF, name, email and dates.
 * It also holds the transfers of points that came in from that partner.
 */
using System;
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidClienteParceiro
    {
        public CrmFidClienteParceiro()
        {
            CrmFidTransferenciaPontosDeParceiros = new HashSet<CrmFidTransferenciaPontosDeParceiro>();
        }

        public int IdBeltaro { get; set; }
        public int IdClienteParceiro { get; set; }
        public int IdParceiroPrograma { get; set; }
        public string Cpf { get; set; } = null!;
        public string Nome { get; set; } = null!;
        public string SobreNome { get; set; } = null!;
        public string Email { get; set; } = null!;
        /// <summary>
        /// Birth date and regulation acceptance date are nullable, while DataCadastro is always
        /// present.
        /// </summary>
        public DateTime? DataNascimento { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime? DataAceiteRegulamento { get; set; }

        public virtual CrmFidParceiroPrograma IdParceiroProgramaNavigation { get; set; } = null!;
        public virtual ICollection<CrmFidTransferenciaPontosDeParceiro> CrmFidTransferenciaPontosDeParceiros { get; set; } = null!;
    }
}
