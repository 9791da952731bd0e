/*
 * Declares three plain data classes with no behaviour beyond auto-properties: a parent record, its
 * child lines, and the rows attached to each line. Entradas holds a list of EntradasItem, each
 * EntradasItem holds a back-reference to its Entradas plus a list of EntradasImposto, and each
 * EntradasImposto points back to its line. All of these links are marked NotMapped, so they hold
 * only what calling code puts in them. Among the mapped columns, all three classes repeat
 * NomeClifor, NfEntrada and SerieNfEntrada, and lines and their rows also share ItemImpressao and
 * SubItemTamanho, so rows can be matched on those values when the links are empty. Nullable
 * reference checking is off, so any string here may hold null without a compiler warning.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Beltaro.TeltaRen.Entity
{
    /// <summary>
    /// Most amount and quantity columns are Nullable&lt;decimal&gt;, so a new instance reads null
    /// for them rather than 0, and arithmetic with a null operand yields null; the few plain
    /// decimal, bool, int and byte columns start at their zero value instead.
    /// </summary>
    public class Entradas
    {
        /// <summary>
        /// Together with NfEntrada and SerieNfEntrada, this value is repeated on each EntradasItem
        /// and EntradasImposto, and those rows carry the same three values as the Entradas they
        /// belong to.
        /// </summary>
        public string NomeClifor { get; set; }
        public string NfEntrada { get; set; }
        public string TipoEntradas { get; set; }
        public string Lancamento { get; set; }
        public string Filial { get; set; }
        public string FilialEntrada { get; set; }
        public string CodTransacao { get; set; }
        public string Natureza { get; set; }
        public string NaturezaContabilizar { get; set; }
        public string CondicaoPgto { get; set; }
        /// <summary>
        /// SerieNf and SerieNfEntrada are separate properties and nothing here copies one into the
        /// other; the lines and their rows repeat SerieNfEntrada, not SerieNf.
        /// </summary>
        public string SerieNf { get; set; }
        /// <summary>
        /// Recebimento and Emissao are non-nullable, so an instance built without setting them
        /// holds DateTime.MinValue rather than null, and a check for a missing date has to test for
        /// that value.
        /// </summary>
        public System.DateTime Recebimento { get; set; }
        public bool NfFatura { get; set; }
        public System.DateTime Emissao { get; set; }
        public string Fatura { get; set; }
        public Nullable<decimal> Frete { get; set; }
        public Nullable<decimal> Seguro { get; set; }
        public bool AcertoContasPR { get; set; }
        public Nullable<decimal> Desconto { get; set; }
        public Nullable<decimal> Encargo { get; set; }
        public bool NfPropriaEmitida { get; set; }
        public Nullable<decimal> IpiValor { get; set; }
        public Nullable<decimal> IcmsBase { get; set; }
        public Nullable<decimal> IcmsValor { get; set; }
        /// <summary>
        /// QtdeTotal and ValorTotal are stored values: nothing in this class sums them from
        /// EntradasItens, so after lines change the caller has to update them.
        /// </summary>
        public Nullable<decimal> QtdeTotal { get; set; }
        public Nullable<decimal> QtdeTotalAux { get; set; }
        public Nullable<decimal> ValorTotal { get; set; }
        public string TabelaFilha { get; set; }
        public bool TransfFilial { get; set; }
        public bool Devolucao { get; set; }
        public bool NfEntradaPropria { get; set; }
        public string MarcaExportacao { get; set; }
        public Nullable<System.DateTime> AtualizacaoExportar { get; set; }
        public Nullable<System.DateTime> DataExportacao { get; set; }
        public string StatusTransito { get; set; }
        public Nullable<byte> FreteAPagar { get; set; }
        public string TransportadoraAPagar { get; set; }
        public Nullable<decimal> ValorFreteTransportadora { get; set; }
        public string NfEntradaConhecimento { get; set; }
        public string Moeda { get; set; }
        public string MoedaCompra { get; set; }
        public Nullable<decimal> CambioNaData { get; set; }
        public bool Importacao { get; set; }
        public Nullable<decimal> ImportacaoImposto { get; set; }
        public Nullable<decimal> ImportacaoIcms { get; set; }
        public Nullable<decimal> ImportacaoIpi { get; set; }
        public Nullable<decimal> ImportacaoAlfandega { get; set; }
        public Nullable<decimal> ImportacaoOutrasDespesas { get; set; }
        public Nullable<decimal> ImportacaoFrete { get; set; }
        public Nullable<decimal> ImportacaoSeguro { get; set; }
        public Nullable<decimal> ImportacaoDesembaraco { get; set; }
        public Nullable<System.DateTime> DataDigitacao { get; set; }
        public string Obs { get; set; }
        public string Origem { get; set; }
        public string Conferencia { get; set; }
        /// <summary>
        /// Peso and PesoBruto are plain decimals and read 0 when never assigned, unlike the
        /// nullable amounts around them.
        /// </summary>
        public decimal Peso { get; set; }
        public decimal PesoBruto { get; set; }
        public Nullable<int> Embalagens { get; set; }
        public Nullable<int> NumeroEntrada { get; set; }
        public Nullable<decimal> ValorSomenteContabil { get; set; }
        public Nullable<decimal> Recargo { get; set; }
        public Nullable<decimal> ValorAdicional { get; set; }
        public Nullable<decimal> IpiAdicional { get; set; }
        public string TipoVolume { get; set; }
        public Nullable<System.DateTime> DataFaturamentoRelativo { get; set; }
        public bool UtilizaDiasFixosFornecedor { get; set; }
        public string SerieNfEntrada { get; set; }
        public Nullable<short> AgrupamentoItens { get; set; }
        public Nullable<decimal> ComissaoValor { get; set; }
        public Nullable<decimal> ComissaoValorGerente { get; set; }
        public Nullable<decimal> ComprimentoDeRolos { get; set; }
        public Nullable<int> CtbItem { get; set; }
        public Nullable<int> CtbLancamento { get; set; }
        public Nullable<int> Empresa { get; set; }
        public string FaturaNomeClifor { get; set; }
        public string FaturaNumero { get; set; }
        public string FaturaSerie { get; set; }
        public Nullable<decimal> IcmsIsento { get; set; }
        public Nullable<decimal> IcmsOutros { get; set; }
        public Nullable<decimal> Inss { get; set; }
        public string NomeCliforTriangular { get; set; }
        public Nullable<int> NumeroConferencia { get; set; }
        public Nullable<decimal> PorcDesconto { get; set; }
        public bool PorcDescontoDigitado { get; set; }
        public Nullable<decimal> PorcEncargo { get; set; }
        public string RateioCentroCusto { get; set; }
        public string RateioFilial { get; set; }
        public bool DiferencaValor { get; set; }
        public Nullable<decimal> ValorImpostoAgregar { get; set; }
        public Nullable<decimal> ValorSubItens { get; set; }
        public Nullable<byte> ItemDigitado { get; set; }
        public string Timestamp { get; set; }
        public Nullable<decimal> DescontoBruto { get; set; }
        public string FilialSaida { get; set; }
        public string SerieNfSaida { get; set; }
        public string NfSaida { get; set; }
        public Nullable<int> EspecieSerie { get; set; }
        public bool NotaCancelada { get; set; }
        public Nullable<System.DateTime> DataCancelamento { get; set; }
        public Nullable<int> QtdeCancelada { get; set; }
        public Nullable<decimal> ValorCancelado { get; set; }
        public bool NotaComplementar { get; set; }
        public string FilialCobranca { get; set; }
        public string NumeroConhecimentoRelacionado { get; set; }
        public string CodCliforSacado { get; set; }
        public Nullable<int> IdCq { get; set; }
        /// <summary>
        /// ImportacaoTxCapatazia is the one non-nullable decimal among the Importacao amounts, so
        /// summing that group needs null handling for every member except this one.
        /// </summary>
        public decimal ImportacaoTxCapatazia { get; set; }
        public Nullable<int> SequencialUnico { get; set; }
        public Nullable<System.DateTime> DataGeracaoNsu { get; set; }
        public string CodigoClienteVarejo { get; set; }
        public string ChaveNfe { get; set; }
        public string ProtocoloAutorizacaoNfe { get; set; }
        public Nullable<System.DateTime> DataAutorizacaoNfe { get; set; }
        public string ProtocoloCancelamentoNfe { get; set; }
        public bool GerarAutomatico { get; set; }
        public Nullable<short> StatusNfe { get; set; }
        public Nullable<short> LogStatusNfe { get; set; }
        public string MotivoCancelamentoNfe { get; set; }
        public Nullable<short> ItemNfe { get; set; }
        public bool Priorizacao { get; set; }
        public Nullable<byte> TipoEmissaoNfe { get; set; }
        public Nullable<byte> FinEmissaoNfe { get; set; }
        public string RegistroDpec { get; set; }
        public Nullable<System.DateTime> DataRegistroDpec { get; set; }
        public Nullable<byte> IndNatFrt { get; set; }
        public string ObsInteresseFisco { get; set; }
        public string CfopCancelamento { get; set; }
        public Nullable<System.DateTime> DataContingencia { get; set; }
        public string JustificativaContingencia { get; set; }
        public string VeiculoPlaca { get; set; }
        public string UfPlacaVeiculo { get; set; }
        public string InformacaoComplementar { get; set; }
        public string MarcaVolumes { get; set; }
        public string NumeracaoVolumes { get; set; }
        public int LxStatusRegistro { get; set; }
        public bool CalculoPisCofins { get; set; }
        public bool CalculoIcmsReduzido { get; set; }
        public Nullable<byte> EntradaXml { get; set; }
        public Nullable<System.DateTime> DataHoraEmissao { get; set; }
        /// <summary>
        /// IndicaPresencaComprador is a non-nullable byte that defaults to 0, while the byte
        /// columns near it are nullable.
        /// </summary>
        public byte IndicaPresencaComprador { get; set; }
        public Nullable<byte> UtcDataAutorizacaoNfe { get; set; }
        public Nullable<byte> UtcEmissao { get; set; }
        public Nullable<System.DateTime> DataParaTransferencia { get; set; }
        /// <summary>
        /// IndicaEnderecoEntrega is a bool? with three states; null is distinct from false, and
        /// using it directly as an if condition needs ?? or .Value to compile.
        /// </summary>
        public Nullable<bool> IndicaEnderecoEntrega { get; set; }
        public bool IndicaEntradaAutomatica { get; set; }
        public Nullable<byte> ConstrucaoCivil { get; set; }
        public string InfoPgto { get; set; }
        public string CadastroCno { get; set; }
        public Nullable<byte> TipoRepasse { get; set; }
        public string DescRepasse { get; set; }
        public Nullable<int> IdIntermediador { get; set; }
        public string DescMeioPgto { get; set; }
        public string ClasseConsumo { get; set; }
        public Nullable<byte> TipoLigacao { get; set; }
        public string GrupoTensao { get; set; }
        public Nullable<byte> FinalidadeNfe { get; set; }
        public string ChaveNfeRef { get; set; }
        public Nullable<decimal> ValorConsumido { get; set; }
        public Nullable<decimal> ValorTerceiro { get; set; }
        public Nullable<decimal> ValorDespesas { get; set; }
        public Nullable<byte> DestinatarioAcessante { get; set; }

        /// <summary>
        /// Unlike the list below, these navigation properties are not excluded from mapping; being
        /// virtual lets a proxy-generating mapper override them for lazy loading.
        /// </summary>
        public virtual CadastroCliFor CadastroCliFor { get; set; }
        /// <summary>
        /// The setter carries AllowNull, telling nullable-aware analysis that null may be assigned
        /// to it.
        /// </summary>
        public virtual ClientesVarejo ClientesVarejo { get; [param: AllowNull] set; }

        /// <summary>
        /// Excluded from mapping, so it stays null on a new or loaded instance until code assigns a
        /// list; callers must check for null before iterating, and entries added here are not saved
        /// through this property.
        /// </summary>
        [NotMapped]
        public virtual List<EntradasItem> EntradasItens { get; set; }
    }

    /// <summary>
    /// Each instance belongs to one line: it repeats the parent's NomeClifor, NfEntrada and
    /// SerieNfEntrada plus the line's ItemImpressao and SubItemTamanho, which match it back to that
    /// line when the unmapped EntradasItem link is empty.
    /// </summary>
    public class EntradasImposto
    {
        public bool AgregaAposDesconto { get; set; }
        public bool AgregaAposEncargo { get; set; }
        public Nullable<decimal> BaseImposto { get; set; }
        /// <summary>
        /// A non-nullable byte, so it ranges from 0 to 255, and a new instance holds 0.
        /// </summary>
        public byte IdImposto { get; set; }
        public Nullable<byte> Incidencia { get; set; }
        public string ItemImpressao { get; set; }
        public Nullable<int> LancamentoCtbItem { get; set; }
        public string NfEntrada { get; set; }
        public string NomeClifor { get; set; }
        public string SerieNfEntrada { get; set; }
        public int SubItemTamanho { get; set; }
        public Nullable<decimal> TaxaImposto { get; set; }
        public Nullable<decimal> ValorImposto { get; set; }
        /// <summary>
        /// The Calc, Espelho and Xml groups each repeat base, rate and value alongside the
        /// unsuffixed trio, and nothing here derives one group from another; only the Xml group and
        /// ValorImpostoParcela are non-nullable, so an unset Xml value reads 0 rather than null.
        /// </summary>
        public Nullable<decimal> TaxaImpostoCalc { get; set; }
        public Nullable<decimal> ValorImpostoCalc { get; set; }
        public Nullable<decimal> BaseImpostoCalc { get; set; }
        public Nullable<decimal> TaxaImpostoEspelho { get; set; }
        public Nullable<decimal> ValorImpostoEspelho { get; set; }
        public Nullable<decimal> BaseImpostoEspelho { get; set; }
        public Nullable<int> CtbLancamentoFinanceiro { get; set; }
        public Nullable<short> CtbItemFinanceiro { get; set; }
        public decimal ValorImpostoParcela { get; set; }
        public decimal BaseImpostoXml { get; set; }
        public decimal TaxaImpostoXml { get; set; }
        public decimal ValorImpostoXml { get; set; }
        public Nullable<System.DateTime> DataParaTransferencia { get; set; }

        /// <summary>
        /// These three nullable amounts have no counterpart in the Calc, Espelho or Xml groups.
        /// </summary>
        public Nullable<decimal> BaseIcmsSubstituto { get; set; }
        public Nullable<decimal> Aliquota { get; set; }
        public Nullable<decimal> IcmsPresumido { get; set; }

        /// <summary>
        /// Back-reference to the owning line, excluded from mapping and null unless code sets it;
        /// with EntradasItem.EntradasImpostos also filled, the two form a cycle that any recursive
        /// walk over the object graph has to handle.
        /// </summary>
        [NotMapped]
        public virtual EntradasItem EntradasItem { get; set; }
    }

    /// <summary>
    /// Each instance is one line of an Entradas: it repeats the parent's NomeClifor, NfEntrada and
    /// SerieNfEntrada, and its ItemImpressao and SubItemTamanho are repeated on the EntradasImposto
    /// rows attached to it.
    /// </summary>
    public class EntradasItem
    {
        public string ClassifFiscal { get; set; }
        public string CodigoFiscalOperacao { get; set; }
        public string CodigoItem { get; set; }
        public string CodTabelaFilha { get; set; }
        public Nullable<decimal> ComissaoItem { get; set; }
        public Nullable<decimal> ComissaoItemGerente { get; set; }
        public string ContaContabil { get; set; }
        public Nullable<decimal> DescontoItem { get; set; }
        public string DescricaoItem { get; set; }
        public string Faixa { get; set; }
        public Nullable<int> IdExcecaoImposto { get; set; }
        public Nullable<byte> IndicadorCfop { get; set; }
        public string ItemImpressao { get; set; }
        public string NfEntrada { get; set; }
        public string NomeClifor { get; set; }
        public Nullable<decimal> Peso { get; set; }
        public Nullable<decimal> PorcentagemItemRateio { get; set; }
        public Nullable<decimal> PrecoUnitario { get; set; }
        public Nullable<decimal> QtdeDevolvida { get; set; }
        public Nullable<decimal> QtdeItem { get; set; }
        public Nullable<decimal> QtdeRetornarBeneficiamento { get; set; }
        public string SerieNfEntrada { get; set; }
        public int SubItemTamanho { get; set; }
        public string TributIcms { get; set; }
        public string TributOrigem { get; set; }
        public string Unidade { get; set; }
        /// <summary>
        /// QtdeItem, PrecoUnitario and ValorItem are each stored separately; for example, QtdeItem
        /// 3 and PrecoUnitario 10 leave ValorItem at whatever was assigned, or null if it was never
        /// set, because no member computes it.
        /// </summary>
        public Nullable<decimal> ValorItem { get; set; }
        public string Referencia { get; set; }
        public string ReferenciaItem { get; set; }
        public string ReferenciaPedido { get; set; }
        public Nullable<byte> Divergente { get; set; }
        public string Timestamp { get; set; }
        public Nullable<DateTime> ReferenciaEntregaPedido { get; set; }
        public Nullable<decimal> ValorEncargos { get; set; }
        public Nullable<decimal> ValorDescontos { get; set; }
        public Nullable<decimal> ValorEncargosImportacao { get; set; }
        public bool NaoSomaValor { get; set; }
        public string RateioFilial { get; set; }
        public string RateioCentroCusto { get; set; }
        public string CodRepresentante { get; set; }
        public string CodRepresentanteGerente { get; set; }
        /// <summary>
        /// ValorEncargosAduaneiros, the three Mpadrao amounts and PrecoUnitarioOriginal are
        /// non-nullable and read 0 when unset, while the line's other amounts are nullable.
        /// </summary>
        public decimal ValorEncargosAduaneiros { get; set; }
        public Nullable<decimal> PorcItemRateioFrete { get; set; }
        public Nullable<short> ItemNfe { get; set; }
        public decimal MpadraoSeguroItem { get; set; }
        public decimal MpadraoFreteItem { get; set; }
        public decimal MpadraoEncargoItem { get; set; }
        public string OrigemItem { get; set; }
        public Nullable<int> CtbTipoOperacao { get; set; }
        public bool IndicaProdutoProcesso { get; set; }
        public decimal PrecoUnitarioOriginal { get; set; }
        public bool EncargosImportDigitado { get; set; }
        public Nullable<int> IdSubProjeto { get; set; }
        public Nullable<int> IdCestNcm { get; set; }
        public Nullable<System.DateTime> DataParaTransferencia { get; set; }
        public Nullable<System.DateTime> DataAcertoConsignacao { get; set; }
        public string ChaveNfeSubstituto { get; set; }
        public string SeqItemSubstituto { get; set; }

        /// <summary>
        /// Back-reference to the parent, excluded from mapping and null until assigned; setting it
        /// does not add this line to Entradas.EntradasItens, so the caller has to set both sides.
        /// </summary>
        [NotMapped]
        public virtual Entradas Entradas { get; set; }

        /// <summary>
        /// Excluded from mapping and null until assigned; the EntradasItem back-reference on each
        /// entry is likewise not set automatically.
        /// </summary>
        [NotMapped]
        public virtual List<EntradasImposto> EntradasImpostos { get; set; }
    }
}
