/*
 * Converts an incoming invoice view, LnfNotaFiscalEntradaView, into an AddLojaNotaFiscalCommand
 * through one AutoMapper profile whose constructor registers the whole map. Identification, issuer
 * and recipient fields are copied one to one, while value, tax, weight and quantity totals are
 * summed from the item collection and its nested tax entries. A non-blank ProtocoloCancelamento
 * switches every conditional member to its zeroed form: Cfop becomes '0' and each aggregated or
 * monetary field becomes 0, while identifying fields still carry over.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Factory.Messages;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

/// <summary>
/// Configuração do AutoMapper que formata os dados de CommandInput 'LojaVenda' para 'AddLojaNotaFiscalCommand'.
/// </summary>
public class LojaVendaCommandInputProfiler : Profile
{
    #region [+] Construtor

    /// <summary>
    /// Construtor
    /// </summary>
    public LojaVendaCommandInputProfiler()
    {
        // Each conditional member tests ProtocoloCancelamento with IsNullOrWhiteSpace, so a null,
        // empty or blank value keeps the real figures. FreteSeguro and ValorFrete both read the
        // header ValorFrete, and Modelo and Especie both read ModeloNf. ValorProdutos sums the
        // items, but ValorTotal adds header fields with null as 0: products 100, freight 10,
        // insurance 5, no accessories, null IPI and other expenses 2 give 117.
        // IcmsSubstituicaoTributaria sums ValorImposto over every tax entry of every item.
        // NaturezaOperacaoCodigo and FinalidadeEmissao fall back to NaturezaOperacao and
        // IdentificacaoTipoEmissao when their first source is null.
        CreateMap<LnfNotaFiscalEntradaView, AddLojaNotaFiscalCommand>()
            .ForMember(c => c.DataEmissao,
                               opt => opt.MapFrom(s => s.DataEmissao))
            .ForMember(c => c.NumeroSerie,
                               opt => opt.MapFrom(s => s.Serie))
            .ForMember(c => c.Modelo,
                               opt => opt.MapFrom(s => s.ModeloNf))
            .ForMember(c => c.Numero,
                               opt => opt.MapFrom(s => s.NumeroNf))
            .ForMember(c => c.Cfop,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.Cfop : '0'))
            .ForMember(c => c.ChaveDanfe,
                               opt => opt.MapFrom(s => s.ChaveNfe))
            .ForMember(c => c.RazaoSocialEmitente,
                               opt => opt.MapFrom(s => s.RazaoSocialEmissor))
            .ForMember(c => c.CnpjEmitente,
                               opt => opt.MapFrom(s => s.CnpjEmissor))
            .ForMember(c => c.InscricaoEstadual,
                               opt => opt.MapFrom(s => s.InscricaoEstadualEmissor))
            .ForMember(c => c.EnderecoSaida,
                               opt => opt.MapFrom(s => s.LogradouroEmissor))
            .ForMember(c => c.MunicipioSaida,
                               opt => opt.MapFrom(s => s.MunicipioEmissor))
            .ForMember(c => c.UfSaida,
                               opt => opt.MapFrom(s => s.UfEmissor))
            .ForMember(c => c.RazaoSocialDestinatario,
                               opt => opt.MapFrom(s => s.RazaoSocialDestinatario))
            .ForMember(c => c.CnpjDestinatario,
                               opt => opt.MapFrom(s => s.CnpjDestinatario))
            .ForMember(c => c.InscricaoEstadualDestinatario,
                               opt => opt.MapFrom(s => s.InscricaoEstadualDestinatario))
            .ForMember(c => c.Endereco,
                               opt => opt.MapFrom(s => s.LogradouroDestinatario))
            .ForMember(c => c.Municipio,
                               opt => opt.MapFrom(s => s.MunicipioDestinatario))
            .ForMember(c => c.Uf,
                               opt => opt.MapFrom(s => s.UfDestinatario))
            .ForMember(c => c.ValorProdutos,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? (s.LnfNotaFiscalItemEntradas.Sum(i => i.ValorTotalItem) ?? 0) : 0))
            .ForMember(c => c.FreteSeguro,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? (s.ValorFrete ?? 0) : 0))
            .ForMember(c => c.ValorFrete,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? (s.ValorFrete ?? 0) : 0))
            .ForMember(c => c.ValorSeguro,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? (s.ValorSeguro ?? 0) : 0))
            .ForMember(c => c.BaseIcms,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.LnfNotaFiscalItemEntradas.Sum(i => i.ValorBaseIcms) :
                                                                                                0))
            .ForMember(c => c.IcmsSubstituicaoTributaria,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.LnfNotaFiscalItemEntradas.Sum(i => i.LnfNotaFiscalItemEntradaImpostos.Sum(i => i.ValorImposto)) : 0))
            .ForMember(c => c.ValorBaseIcmsSt,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.LnfNotaFiscalItemEntradas.Sum(i => i.ValorBaseIcmsSt) : 0))
            .ForMember(c => c.ValorOutrasDespesas,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.LnfNotaFiscalItemEntradas.Sum(i => i.ValorTotalDespesas) : 0))
            .ForMember(c => c.PesoLiquido,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.LnfNotaFiscalItemEntradas.Sum(i => i.PesoLiquido) : 0))
            .ForMember(c => c.PesoBruto,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.LnfNotaFiscalItemEntradas.Sum(i => i.PesoBruto) : 0))
            .ForMember(c => c.Quantidade,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? s.LnfNotaFiscalItemEntradas.Sum(i => i.QtdeItem) : 0))
            .ForMember(c => c.Especie,
                               opt => opt.MapFrom(s => s.ModeloNf))
            .ForMember(c => c.ValorTotal,
                               opt => opt.MapFrom(s => string.IsNullOrWhiteSpace(s.ProtocoloCancelamento) ? (s.ValorProdutos ?? 0m)
                                                                                                           + (s.ValorFrete     ?? 0m) + (s.ValorSeguro ?? 0m)
                                                                                                           + (s.ValorAcessorias ?? 0m) + (s.ValorIpi ?? 0m)
                                                                                                           + (s.ValorOutrasDespesas ?? 0m)
                                                        : 0))
            .ForMember(c => c.ProtocoloNfe,
                               opt => opt.MapFrom(s => s.ProtocoloAutorizacao))
            .ForMember(c => c.PaisEmitente,
                               opt => opt.MapFrom(s => s.PaisEmissor))
            .ForMember(c => c.PaisDestinatario,
                               opt => opt.MapFrom(s => s.PaisDestinatario))
            .ForMember(c => c.TipoFrete,
                               opt => opt.MapFrom(s => s.ModalidadeFrete.ToString()))
            .ForMember(c => c.NaturezaOperacaoCodigo,
                               opt => opt.MapFrom(s => s.CodigoNaturezaOperacao ?? s.NaturezaOperacao))
            .ForMember(c => c.FinalidadeEmissao,
                               opt => opt.MapFrom(s => s.FinalidadeEmissao ?? s.IdentificacaoTipoEmissao))
            .ForMember(c => c.DataSaida,
                               opt => opt.MapFrom(s => s.DataSaida));
    }

    #endregion
}
