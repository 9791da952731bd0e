/*
 * Builds an AutoMapper profile that turns an incoming invoice view (LnfNotaFiscalEntradaView) into
 * an EntradasCommand. Its constructor registers one map. Some header values are copied as they
 * are. Item quantity, weights and ICMS are added up from the invoice's item lines. The currency
 * symbol is a fixed text, and several command fields are skipped on purpose.
 */
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

public partial class EntradasCommandProfile : Profile
{
    #region Members
    /// <summary>
    /// Runs when AutoMapper loads the profile. Every rule registered here applies to each later Map
    /// call from this view type to EntradasCommand.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remover parâmetro não utilizado", Justification = "<Pendente>")]
    [SuppressMessage("Performance", "MA0051:Método é muito longo", Justification = "<Pendente>")]
    public EntradasCommandProfile()
    {
        // The item sums cast each value to decimal? and use ?? 0, so a null item value counts as
        // zero and an invoice with no items gives 0. VlrIcms flattens every item's tax lines and
        // keeps only those whose DescImposto equals "ICMS" exactly, with case counting. For
        // example, ICMS lines of 10 and null plus an IPI line of 5 give 10. FretePagoAPagar goes
        // through the resolution context's mapper and is then narrowed to a byte. Ignored members
        // keep whatever value the destination already holds, and AutoMapper does not report them
        // as unmapped.
        CreateMap<LnfNotaFiscalEntradaView, EntradasCommand>()
            .ForMember(
                dest => dest.QtdItem,
                opt => opt.MapFrom(s => s.LnfNotaFiscalItemEntradas.Sum(i => (decimal?)i.QtdeItem ?? 0))
            )
            .ForMember(
                dest => dest.VlrIcms,
                opt => opt.MapFrom(s => s.LnfNotaFiscalItemEntradas
                    .SelectMany(i => i.LnfNotaFiscalItemEntradaImpostos)
                    .Where(i => i.LcfImposto.DescImposto == "ICMS")
                    .Sum(i => i.ValorImposto ?? 0))
            )
            .ForMember(
                dest => dest.VlrTotal,
                opt => opt.MapFrom(s => s.ValorTotalNf)
            )
            .ForMember(
                dest => dest.FretePagoAPagar,
                opt => opt.MapFrom((src, dest, i, context) => (byte)context.Mapper.Map<ModalidadeFrete, FretePagoAPagar>(src.LxModalidadeFrete.Codigo))
            )
            .ForMember(
                dest => dest.DescTransportador,
                opt => opt.MapFrom(s => s.TbcTransportadora.NomeTransportadora)
            )
            .ForMember(
                dest => dest.VlrFrete,
                opt => opt.MapFrom(s => s.ValorFrete)
            )
            .ForMember(
                dest => dest.CodigoMoeda,
                opt => opt.Ignore()
            )
            .ForMember(
                dest => dest.Moeda,
                opt => opt.MapFrom(s => "R$")
            )
            .ForMember(
                dest => dest.ObsNfe,
                opt => opt.MapFrom(s => s.ObsNotaFiscal.AdjustSingleQuotes())
            )
            .ForMember(
                dest => dest.PesoLiquido,
                opt => opt.MapFrom(s => s.LnfNotaFiscalItemEntradas.Sum(i => (decimal?)i.PesoLiquido ?? 0))
            )
            .ForMember(
                dest => dest.PesoBruto,
                opt => opt.MapFrom(s => s.LnfNotaFiscalItemEntradas.Sum(i => (decimal?)i.PesoBruto ?? 0))
            )
            .ForMember(
                dest => dest.QtdeVolume,
                opt => opt.Ignore()
            )
            .ForMember(
                dest => dest.VlrDespesasAcessorias,
                opt => opt.MapFrom(s => s.ValorDespesa ?? 0)
            )
            .ForMember(
                dest => dest.NumeroNfeContrato,
                opt => opt.Ignore()
            )
            .ForMember(
                dest => dest.VlrFreteSeguro,
                opt => opt.Ignore()
            )
            .ForMember(
                dest => dest.SerieNota,
                opt => opt.MapFrom(s => s.NfSerie)
            )
            .ForMember(
                dest => dest.Chavenfe,
                opt => opt.Ignore()
            )
            .ForMember(
                dest => dest.Protocolonfe,
                opt => opt.Ignore()
            )
            .ForMember(
                dest => dest.ChavenfeSubstituta,
                opt => opt.Ignore()
            )
            .ForMember(
                dest => dest.ValorIpi,
                opt => opt.Ignore()
            )
            .ForMember(
                dest => dest.IdComplementarNfe,
                opt => opt.Ignore()
            );
    }
    #endregion
}
