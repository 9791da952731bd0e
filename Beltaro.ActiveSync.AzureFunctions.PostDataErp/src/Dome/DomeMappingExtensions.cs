/*
 * One extension method marks a fixed set of AddDocumentoFiscalCommand members as ignored on any
 * map that targets that command. AutoMapper then neither fills them by name from the source nor
 * reports them as unmapped when the configuration is validated. The list has two groups: members
 * that the invoice maps set afterwards in their own AfterMap steps, and members left at the
 * command's defaults. Because the source type is open, any invoice map to this command can reuse
 * the list.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

/// <summary>
/// What the entrada and saída invoice maps to the Dome document leave to their AfterMap steps or
/// have no NeoX value for.
/// </summary>
public static class DomeMappingExtensions
{
    /// <summary>
    /// Returns the same expression it receives, so callers can keep chaining ForMember and
    /// AfterMap. A member in the first group is written only by AfterMap, so if that step stops
    /// setting it, the member keeps its default. A new command member left off this list falls back
    /// to matching a TSource property of the same name.
    /// </summary>
    public static IMappingExpression<TSource, AddDocumentoFiscalCommand> IgnoreDomeSemValorNeoX<TSource>(
        this IMappingExpression<TSource, AddDocumentoFiscalCommand> map) => map
        // Filled by the AfterMap steps.
        .ForMember(dest => dest.Parceiro, o => o.Ignore())
        .ForMember(dest => dest.FinalidadeNotaFiscal, o => o.Ignore())
        .ForMember(dest => dest.Situacao, o => o.Ignore())
        .ForMember(dest => dest.TipoPagamento, o => o.Ignore())
        .ForMember(dest => dest.Totais, o => o.Ignore())
        .ForMember(dest => dest.Transporte, o => o.Ignore())
        .ForMember(dest => dest.Cobranca, o => o.Ignore())
        .ForMember(dest => dest.Itens, o => o.Ignore())
        .ForMember(dest => dest.ComplementosConhecimentoTransporte, o => o.Ignore())
        // Dome fields the NeoX invoice has no value for; they stay at their defaults.
        .ForMember(dest => dest.Chave, o => o.Ignore())
        .ForMember(dest => dest.TipoFormato, o => o.Ignore())
        .ForMember(dest => dest.InscricaoEstadualSubstituto, o => o.Ignore())
        .ForMember(dest => dest.Subserie, o => o.Ignore())
        .ForMember(dest => dest.ModeloServico, o => o.Ignore())
        .ForMember(dest => dest.DataExecucaoServico, o => o.Ignore())
        .ForMember(dest => dest.LocalExecucaoServico, o => o.Ignore())
        .ForMember(dest => dest.PeriodoEscrituracao, o => o.Ignore())
        .ForMember(dest => dest.TipoConsumo, o => o.Ignore())
        .ForMember(dest => dest.CodigoClasseConsumo, o => o.Ignore())
        .ForMember(dest => dest.TipoLigacao, o => o.Ignore())
        .ForMember(dest => dest.GrupoTensao, o => o.Ignore())
        .ForMember(dest => dest.CodigoObra, o => o.Ignore())
        .ForMember(dest => dest.CodigoObraFilial, o => o.Ignore())
        .ForMember(dest => dest.CodigoCNO, o => o.Ignore())
        .ForMember(dest => dest.MunicipioRecolhimentoISSCodigoIBGE, o => o.Ignore())
        .ForMember(dest => dest.MunicipioExecucaoServicoCodigoIBGE, o => o.Ignore())
        .ForMember(dest => dest.OperacaoConsumidorFinal, o => o.Ignore())
        .ForMember(dest => dest.PresencaComprador, o => o.Ignore())
        .ForMember(dest => dest.NotaFiscalAtivo, o => o.Ignore())
        .ForMember(dest => dest.CodigoReferenciaIntegracao, o => o.Ignore())
        .ForMember(dest => dest.NumeroLancamentoContabil, o => o.Ignore())
        .ForMember(dest => dest.InformacoesAdicionais, o => o.Ignore())
        .ForMember(dest => dest.Parceiros, o => o.Ignore())
        .ForMember(dest => dest.ImpostosRetidos, o => o.Ignore())
        .ForMember(dest => dest.NotasFiscaisConhecimentoTransporte, o => o.Ignore())
        .ForMember(dest => dest.Observacoes, o => o.Ignore())
        .ForMember(dest => dest.MensagensIntegracao, o => o.Ignore())
        .ForMember(dest => dest.StatusIntegracaoAvalara, o => o.Ignore());
}
