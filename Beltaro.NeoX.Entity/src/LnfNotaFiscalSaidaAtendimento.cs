/*
 * Links an outbound fiscal note to a service record by the required IdNotaFiscalSaida and
 * IdAtendimento1. It also records that service's client tax id, number and required date.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_SAIDA_ATENDIMENTO.
    /// </summary>
    public partial class LnfNotaFiscalSaidaAtendimento
    {
        public long IdNotaFiscalSaida { get; set; }
        public int IdAtendimento1 { get; set; }
        public string CpfCnpj { get; set; }
        public DateTime DataAtendimento { get; set; }
        public int IdBeltaro { get; set; }
        public string NumeroAtendimento { get; set; }

        public virtual LnfNotaFiscalSaida IdNotaFiscalSaidaNavigation { get; set; }
    }
}
