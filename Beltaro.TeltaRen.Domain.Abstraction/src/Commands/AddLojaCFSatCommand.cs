/*
 * Carries a store sale document in three nested layers. A header holds totals, cancellation and
 * authorization data. It owns a set of item commands, and each item owns a collection of tax
 * lines. Data passes from AddLojaCFSatCommand through LojaCfSatItemCommand to
 * LojaCfSatImpostoCommand. None of the three classes computes or checks totals, so the caller must
 * keep ValorTotal consistent with the item amounts.
 */
using System;
using System.Collections.Generic;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaCFSatCommand
    {
        /// <summary>
        /// The constructor body runs after the property initializers, so LojaCfSatItems ends up as
        /// an empty HashSet rather than null. An object initializer that assigns the property
        /// replaces that set.
        /// </summary>
        public AddLojaCFSatCommand()
        {
            // LojaCfSatItemCommand overrides neither Equals nor GetHashCode, so the set compares
            // items by reference. Adding the same instance twice keeps one entry, while two
            // separate items with identical values are both kept. A HashSet also guarantees no
            // enumeration order.
            LojaCfSatItems = new HashSet<LojaCfSatItemCommand>();
        }

        public string CodigoFilial { get; set; } = null!;
        public string Terminal { get; set; } = null!;
        public string LancamentoCaixa { get; set; } = null!;
        public decimal IdEquipamento { get; set; }
        public decimal CfNumero { get; set; }
        public string CodigoCliente { get; set; } = null!;
        public int IdOperacaoFinalidade { get; set; }
        public DateTime? Emissao { get; set; }
        public DateTime? DataSaida { get; set; }
        public decimal QtdeTotal { get; set; }
        public decimal ValorTotalItens { get; set; }
        public decimal Desconto { get; set; }
        public decimal Encargo { get; set; }
        public decimal ValorTotal { get; set; }
        public string ChaveCfe { get; set; } = string.Empty;
        public string Obs { get; set; } = null!;
        public bool NotaImpressa { get; set; }
        public DateTime? DataCancelamento { get; set; }
        public bool NotaCancelada { get; set; }
        public bool IndicaConsumidorFinal { get; set; }
        public byte? TipoOrigem { get; set; }
        public decimal ValorImpostoAgregar { get; set; }
        public Guid? ProtocoloAutorizacaoCfe { get; set; }
        /// <summary>
        /// This date is non-nullable and reads DateTime.MinValue when unset, while the neighbouring
        /// dates and both protocol Guids are nullable.
        /// </summary>
        public DateTime DataAutorizacaoCfe { get; set; }
        public string JustificativaContingencia { get; set; } = null!;
        public DateTime? DataContingencia { get; set; }
        /// <summary>
        /// The status starts at the enum's zero value when not assigned.
        /// </summary>
        public StatusCfeEnun StatusCfe { get; set; }
        public string MotivoCancelamentoCfe { get; set; } = null!;
        public byte? TipoEmissaoCfe { get; set; }
        public byte? FinEmissaoCfe { get; set; }
        public string ChaveCfeCancelamento { get; set; } = null!;
        public Guid? ProtocoloCancelamentoCfe { get; set; }
        public string ObsInteresseFisco { get; set; } = null!;
        public decimal? CfNumeroCancelamento { get; set; }
        public string InformacaoComplementar { get; set; } = null!;
        public decimal ValorAproxImpostos { get; set; }
        public byte IndicaPresencaComprador { get; set; }
        public DateTime? DataHoraEmissao { get; set; }
        public DateTime? DataHoraSaida { get; set; }
        public byte? UtcDataAutorizacaoCfe { get; set; }
        public virtual ICollection<LojaCfSatItemCommand> LojaCfSatItems { get; set; } = null!;
    }

    public class LojaCfSatItemCommand
    {
        public short itemcfe { get; set; }
        public int QtdeItem { get; set; }
        public string CodigoBarra { get; set; } = null!;
        public decimal PrecoUnitario { get; set; }
        public decimal? DescontoItem { get; set; }
        public decimal? ValorDescontos { get; set; }
        public decimal? Encargos { get; set; }
        public decimal? ValorEncargos { get; set; }
        public decimal? PesoLiquido { get; set; }
        public string TributIcms { get; set; } = null!;
        public string CodigoFiscalOperacao { get; set; } = null!;
        public string CodigoItem { get; set; } = null!;
        public string DescricaoItem { get; set; } = null!;
        public string ObsItem { get; set; } = null!;
        public decimal? ValorAproxImpostos { get; set; }
        public decimal? PorcentagemItemRateio { get; set; }
        /// <summary>
        /// Unlike the header's item set, this collection has no constructor and starts null, so it
        /// must be assigned before tax lines are added.
        /// </summary>
        public virtual ICollection<LojaCfSatImpostoCommand> LojaCfSatImpostos { get; set; } = null!;
    }

    public class LojaCfSatImpostoCommand
    {
        public decimal TaxaImposto { get; set; }
        public decimal ValorImposto { get; set; }
        public decimal BaseImposto { get; set; }
        public decimal? ValorContabil { get; set; }
        public decimal? ValorImpostoIsento { get; set; }
        public decimal? ValorImpostoNaoTributavel { get; set; }
        public decimal? ValorImpostoOutros { get; set; }
        public decimal? TaxaImpostoLf { get; set; }
        public decimal? ValorImpostoLf { get; set; }
        public decimal? BaseImpostoLf { get; set; }
        public string NomeImpostoSefaz { get; set; } = string.Empty;
    }
}
