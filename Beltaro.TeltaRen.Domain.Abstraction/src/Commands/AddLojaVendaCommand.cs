/*
 * Root of a nested request. It holds the header values for one sale plus collections of products,
 * installments, promotions, several fiscal document kinds and logs, and single Cliente and
 * Intermediador objects. The constructor gives only LojaVendaProduto and VendaParcelas empty sets.
 * Every other collection and single reference stays null until assigned, so code walking this
 * graph must check each one.
 */
using Beltaro.TeltaRen.Entity;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaVendaCommand
    {
        public string CodigoFilial { get; set; }
        /// <summary>
        /// A long, matching the long IdAtendimentoOrigem in VendaTrocaOrigemCommand.
        /// </summary>
        public long IdAtendimento { get; set; }
        public string Terminal { get; set; }
        public string CodCaixaVendedor { get; set; }
        public DateTime Digitacao { get; set; }
        public DateTime Data { get; set; }
        public decimal? DescontoPgto { get; set; }
        public decimal TotalVenda { get; set; }
        public decimal ValorCancelado { get; set; }
        public short? CanceladoFiscal { get; set; }
        public decimal? DescontoPgtoCanc { get; set; }
        public string CpfcnpjCliente { get; set; }
        public string CodigoVendedor { get; set; }
        public string OperacaoVenda { get; set; }
        public string CodigoTabPreco { get; set; }
        public decimal Comissao { get; set; }
        public decimal Desconto { get; set; }
        public int QtdeTotal { get; set; }
        public decimal ValorVendaProd { get; set; }
        public decimal ValorTroca { get; set; }
        public int QtdeTrocaTotal { get; set; }
        public string GerenteLoja { get; set; }
        public string GerentePeriodo { get; set; }
        public int TotalQtdeCancelada { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public string PeriodoFechamento { get; set; }
        public decimal ValorIpi { get; set; }
        public decimal? ValorFrete { get; set; }

        /// <summary>
        /// The type allows null, but the initializer sets No_Caixa. An instance that never assigns
        /// this reads No_Caixa unless null is assigned explicitly.
        /// </summary>
        public LxTipoAtendimento? LxTipoAtendimento { get; set; } = Beltaro.TeltaRen.Entity.LxTipoAtendimento.No_Caixa;

        public virtual AddClienteVarejoCommand Cliente { get; set; }
        public virtual ICollection<AddLojaVendaProdutoCommand> LojaVendaProduto { get; set; }
        public virtual AddIntermediadorCommand Intermediador { get; set; }
        public virtual ICollection<AddVendaParcelasCommand> VendaParcelas { get; set; }
        public virtual ICollection<VendaPromocaoCommand> VendaPromocao { get; set; }
        public virtual ICollection<AddLojaNotaFiscalCommand> DocFiscalNfeNfce { get; set; }
        public virtual ICollection<AddLojaCFSatCommand> DocFiscalCfeSat { get; set; }
        public virtual ICollection<AddLjDocumentoEcfCommand> DocFiscalEcf { get; set; }
        public virtual ICollection<AddLojaVendaParcelasLogCommand> LojaVendaParcelasLogCommand { get; set; }
        public virtual ICollection<AddLojaNotaFiscalReferenciadaItemCommand> AddLojaNotaFiscalReferenciadaItemsCommand { get; set; }

        public AddLojaVendaCommand()
        {
            // The item classes do not override Equals or GetHashCode, so these HashSets compare by
            // reference. Two separate objects with identical values are both kept.
            LojaVendaProduto = new HashSet<AddLojaVendaProdutoCommand>();
            VendaParcelas = new HashSet<AddVendaParcelasCommand>();
            // Sets the nullable discounts to 0, so they read 0 rather than null unless a caller
            // later assigns null.
            DescontoPgto = default(decimal);
            DescontoPgtoCanc = default(decimal);
        }
    }
}
