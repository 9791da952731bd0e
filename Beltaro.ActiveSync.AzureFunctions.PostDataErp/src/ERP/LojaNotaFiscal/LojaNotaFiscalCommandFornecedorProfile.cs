/*
 * Extends the outgoing store invoice map so that LojaNotaFiscalCommand also carries a supplier.
 * The supplier is built from the invoice's recipient party, and every other member comes from the
 * AddLojaNotaFiscalCommand map.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaNotaFiscal;

public class LojaNotaFiscalCommandFornecedorProfile : Profile
{
    public LojaNotaFiscalCommandFornecedorProfile()
    {
        LnfNotaFiscalSaidaViewMap();
    }

    private void LnfNotaFiscalSaidaViewMap()
    {
        // The resolver form with context is used so that the recipient is converted by the
        // TbcPfjView-to-FornecedorCommand map in the same mapper and mapping context, rather than
        // by member-name matching.
        CreateMap<LnfNotaFiscalSaidaView, LojaNotaFiscalCommand>()
            .IncludeBase<LnfNotaFiscalSaidaView, AddLojaNotaFiscalCommand>()
            .ForMember(
                d => d.FornecedorCommand,
                opt =>
                    opt.MapFrom(
                        (src, dest, i, context) =>
                            context.Mapper.Map<TbcPfjView, FornecedorCommand>(src.TbcPfjDestinatario)
                    )
            );
    }
}
