/*
 * Builds AutoMapper maps that turn an outgoing invoice view into an add-invoice command, going
 * down through its items and each item's taxes. Each parent map fills its child list by calling
 * the running mapper, so it needs the next map down to exist. Several nullable numbers are turned
 * into 0.
 */
using System.Collections.Generic;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaNotaFiscal;

internal partial class AddLojaNotaFiscalCommandBaseProfile : Profile
{
    public AddLojaNotaFiscalCommandBaseProfile()
    {
        // The discount is kept only when ProtocoloCancelamento is null or whitespace; a null
        // discount becomes 0. For example, protocol "X" with discount 5 gives 0, and an empty
        // protocol with discount 5 gives 5. Members not listed here are left to AutoMapper's
        // matching by name.
        CreateMap<LnfNotaFiscalSaidaView, AddLojaNotaFiscalCommandBase>()
            .ForMember(d => d.ValorDescontoNf, a => a.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.ValorDescontoNf ?? 0 : 0))
            .ForMember(d => d.CodigoModaloEnum, a => a.MapFrom(s => s.CodigoModalo))
            .ForMember(d => d.DataEntradaSaida, a => a.MapFrom(s => s.DataEntradaSaida))
            .ForMember(d => d.Itens, a => a.MapFrom((s, d, c, context) => context.Mapper.Map<List<AddLojaNotaFiscalItemCommand>>(s.Itens)));

        #region Itens
        // PercentualRedutorBaseTributoIpi reads PercentRedutorBaseTributoIpi because the two names
        // differ, so matching by name would not find it. ValorTributoPs becomes 0 when it is null.
        CreateMap<LnfNotaFiscalItemSaidaView, AddLojaNotaFiscalItemCommand>()
            .ForMember(d => d.CodigoTipoTributoIcms, a => a.MapFrom(s => s.CodigoTipoTributoIcms))
            .ForMember(d => d.CodigoNaturezaIpi, a => a.MapFrom(s => s.CodigoNaturezaIpi))
            .ForMember(d => d.PercentualIpi, a => a.MapFrom(s => s.PercentualIpi))
            .ForMember(d => d.PercentualRedutorBaseTributoIpi, a => a.MapFrom(s => s.PercentRedutorBaseTributoIpi))
            .ForMember(d => d.ValorTributoIsentoIpi, a => a.MapFrom(s => s.ValorTributoIsentoIpi))
            .ForMember(d => d.ValorTributoOutrosIpi, a => a.MapFrom(s => s.ValorTributoOutrosIpi))
            .ForMember(d => d.ValorTributoDespesaIpi, a => a.MapFrom(s => s.ValorTributoDespesaIpi))
            .ForMember(d => d.CodigoNaturezaPis, a => a.MapFrom(s => s.CodigoNaturezaPis))
            .ForMember(d => d.CodigoNaturezaCofins, a => a.MapFrom(s => s.CodigoNaturezaCofins))
            .ForMember(d => d.ValorTributoPs, a => a.MapFrom(s => s.ValorTributoPs ?? 0))
            .ForMember(d => d.Impostos, c => c.MapFrom((s, d, i, context) => context.Mapper.Map<List<AddLojaNotaFiscalImpostoCommand>>(s.Impostos)));

        // BaseCalculo, BaseSubstituicao and the three Mvatransparencia values become 0 when null.
        // ValorTributo and CodigoTipoTributo are copied as they are.
        CreateMap<LnfNotaFiscalItemSaidaImpostosView, AddLojaNotaFiscalImpostoCommand>()
            .ForMember(d => d.ValorTributo, a => a.MapFrom(s => s.ValorTributo))
            .ForMember(d => d.CodigoTipoTributo, a => a.MapFrom(s => s.CodigoTipoTributo))
            .ForMember(d => d.BaseCalculo, a => a.MapFrom(s => s.BaseCalculo ?? 0))
            .ForMember(d => d.BaseSubstituicao, a => a.MapFrom(s => s.BaseSubstituicao ?? 0))
            .ForMember(d => d.MvatransparenciaBaseCalculoPercent, a => a.MapFrom(s => s.MvatransparenciaBaseCalculoPercent ?? 0))
            .ForMember(d => d.MvatransparenciaAliquotaMedia, a => a.MapFrom(s => s.MvatransparenciaAliquotaMedia ?? 0))
            .ForMember(d => d.MvatransparenciaAliquotaOriginal, a => a.MapFrom(s => s.MvatransparenciaAliquotaOriginal ?? 0));
        #endregion Itens
    }
}
