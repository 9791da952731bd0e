/*
 * Builds AddLojaNotaFiscalCommand from an outgoing store invoice view on top of the
 * AddLojaNotaFiscalCommandBase map. The origin is fixed to Loja and the emission type to normal
 * emission. Freight, NF-e status, emission purpose and buyer presence each pass their view code
 * through an enum-to-enum map in the same mapper. The third-party type is derived from the
 * recipient's flags.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaNotaFiscal;

public class LojaNotaFiscalCommandProfile : Profile
{
    public LojaNotaFiscalCommandProfile()
    {
        AddLojaNotaFiscalCommandMap();
    }

    private void AddLojaNotaFiscalCommandMap()
    {
        // Each Lx field's Codigo is dereferenced and handed to context.Mapper. Every source enum
        // therefore needs a registered map to its destination enum, or that member fails at
        // mapping time.
        CreateMap<LnfNotaFiscalSaidaView, AddLojaNotaFiscalCommand>()
            .IncludeBase<LnfNotaFiscalSaidaView, AddLojaNotaFiscalCommandBase>()
            .ForMember(
                d => d.TipoTerceiro,
                opt => opt.MapFrom(s => GetTipoTerceiro(s.TbcPfjDestinatario))
            )
            .ForMember(
                d => d.FreteAPagar,
                opt =>
                    opt.MapFrom(
                        (src, dest, i, context) =>
                            context.Mapper.Map<ModalidadeFrete, FretePagoAPagar>(
                                src.LxModalidadeFrete.Codigo
                            )
                    )
            )
            .ForMember(d => d.TipoOrigem, opt => opt.MapFrom(s => TipoOrigemLoja.Loja))
            .ForMember(
                d => d.StatusNfe,
                opt =>
                    opt.MapFrom(
                        (src, dest, i, context) =>
                            context.Mapper.Map<StatusNfe, StatusNfeEnum>(src.LxStatusNfe.Codigo)
                    )
            )
            .ForMember(d => d.TipoEmissaoNfe, opt => opt.MapFrom(s => TipoEmissaoNfe.EMISSAO_NORMAL))
            .ForMember(
                d => d.FinEmissaoNfe,
                opt =>
                    opt.MapFrom(
                        (src, dest, i, context) =>
                            context.Mapper.Map<FinalidadeEmissaoNf, FinEmissaoNfe>(
                                src.LxFinalidadeEmissaoNf.Codigo
                            )
                    )
            )
            .ForMember(
                d => d.IndicaPresencaComprador,
                opt =>
                    opt.MapFrom(
                        (src, dest, i, context) =>
                            context.Mapper.Map<IndicadorPresenca, IndicaPresencaComprador>(
                                src.LxIndicadorPresenca.Codigo
                            )
                    )
            );
    }

    /// <summary>
    /// Checks the flags in order, so the filial flag outranks the fornecedor flag. A recipient with
    /// both flags set yields FILIAL, and one with neither yields CLIENTE_VAREJO. The chosen value
    /// is returned as text through ToString.
    /// </summary>
    private static string GetTipoTerceiro(TbcPfjView tbcPfjView)
    {
        return (
            tbcPfjView.IndicaFilial ? TipoTerceiro.FILIAL
            : tbcPfjView.IndicaFornecedor ? TipoTerceiro.FORNECEDOR
            : TipoTerceiro.CLIENTE_VAREJO
        ).ToString();
    }
}
