/*
 * Represents a CRM person enrolled in a loyalty program. It holds the CPF, point balance,
 * regulation acceptance date, stored password and contact opt-out flags. It links to the program,
 * the points category and the person, and it holds collections of point entries, gift redemption
 * orders and point transfers to and from partners. The constructor gives all four collections
 * empty sets.
 */
using System;
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidCliente
    {
        public CrmFidCliente()
        {
            CrmFidLancamentos = new HashSet<CrmFidLancamento>();
            CrmFidPedidoResgateBrindes = new HashSet<CrmFidPedidoResgateBrinde>();
            CrmFidTransferenciaPontosDeParceiros = new HashSet<CrmFidTransferenciaPontosDeParceiro>();
            CrmFidTransferenciaPontosParaParceiros = new HashSet<CrmFidTransferenciaPontosParaParceiro>();
        }

        public int IdBeltaro { get; set; }
        public int IdClienteFidelidade { get; set; }
        public int IdFidPrograma { get; set; }
        public int IdFidCategoriaPontos { get; set; }
        public long IdCrmPfj { get; set; }
        public string Cpf { get; set; } = null!;
        /// <summary>
        /// SaldoPontos is a stored int, and this class does not recompute it from the entries in
        /// CrmFidLancamentos.
        /// </summary>
        public int SaldoPontos { get; set; }
        public DateTime DataAceiteRegulamento { get; set; }
        public string Senha { get; set; } = null!;
        /// <summary>
        /// Each opt-out channel has its own flag, so a customer can refuse email but still accept
        /// SMS.
        /// </summary>
        public bool IndicaNaoAceitaEmail { get; set; }
        public bool IndicaNaoAceitaSms { get; set; }
        public bool IndicaNaoAceitaTelefonema { get; set; }
        public bool IndicaNaoAceitaEmailParceiros { get; set; }
        public bool IndicaNaoAceitaCorrespondencia { get; set; }

        public virtual CrmPfj IdCrmPfjNavigation { get; set; } = null!;
        public virtual CrmFidCategoriaPonto IdFidCategoriaPontosNavigation { get; set; } = null!;
        public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;
        public virtual ICollection<CrmFidLancamento> CrmFidLancamentos { get; set; } = null!;
        public virtual ICollection<CrmFidPedidoResgateBrinde> CrmFidPedidoResgateBrindes { get; set; } = null!;
        public virtual ICollection<CrmFidTransferenciaPontosDeParceiro> CrmFidTransferenciaPontosDeParceiros { get; set; } = null!;
        public virtual ICollection<CrmFidTransferenciaPontosParaParceiro> CrmFidTransferenciaPontosParaParceiros { get; set; } = null!;
    }
}
