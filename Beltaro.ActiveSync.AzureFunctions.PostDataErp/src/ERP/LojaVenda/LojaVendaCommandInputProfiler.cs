/*
 * Defines an AutoMapper profile for store sale data. Its constructor turns on null collections and
 * then calls the mapping-registration methods once each, in the listed order, when the profile is
 * built.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.ERP.LojaVenda;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Utils;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;
public partial class LojaVendaCommandInputProfiler : Profile
{
    private const string Modelo55 = "55";
    private const string Modelo65 = "65";
    private const string Modelo59 = "59";

    public LojaVendaCommandInputProfiler()
    {
        // Makes AutoMapper keep a null source collection as null in the destination instead of
        // substituting an empty collection.
        AllowNullCollections = true;
        LjvAtendimentoViewMap();
        CrmPfjViewMap();
        CrmPfjViewEnderecoMap();
        TbcIntermediadorTransacaoViewMap();
        LjvAtendimentoPgtoViewMap();
        LjvAtendimentoPgtoViewMFEMap();
        LjvAtendimentoPgtoViewCartao();
        LjvAtendimentoItemView();
        LjvEcfOperacaoViewMap();
        LnfNotaFiscalEntradaMap();
        LnfNotaFiscalItemEntradaViewMap();
        LnfNotaFiscalItemEntradaImpostosViewMap();
        LojaVendaTrocaOrigemViewMap();
        LjvAtendimentoItemViewMap();
        LjvAtendimentoImpostoViewMap();
        LjvAtendimentoItemViewModelo65Map();
        LjvAtendimentoImpostoView65Map();
    }
}
