/*
 * Records one item in an exchange or return. The item is identified by SKU, quantity and value and
 * is keyed to a sale and to a transaction; the transaction and exchange ids are Guids, the sale
 * ids are longs.
 */
using System;

namespace Beltaro.NeoX.Entity
{
    public class LjvAtendimentoItemTrocaDevolucao
    {
        #region Campos
        public long IdAtendimentoItemTrocaDev { get; set; }
        public Guid IdTransacao { get; set; }
        public Guid IdAtendimentoTroca { get; set; }
        public long IdAtendimentoVenda { get; set; }
        public string CodSku { get; set; }
        public decimal QtdeItem { get; set; }
        public decimal? ValorItem { get; set; }
        public string CpfCnpj { get; set; }
        public string CnpjLoja { get; set; }
        public bool? TransacaoCancelada { get; set; }
        public long? IdAtendimentoItemVenda { get; set; }
        #endregion

        /// <summary>
        /// The null! initializer only silences nullable warnings; at runtime the property stays
        /// null until it is assigned or loaded.
        /// </summary>
        public virtual LjvAtendimento IdAtendimentoVendaNavigation { get; set; } = null!;
    }
}
