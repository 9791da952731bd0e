/*
 * Configures an AutoMapper profile that turns a NeoX inbound invoice query item into a Dome
 * AddDocumentoFiscalCommand. The constructor registers one map whose ForPath rules copy header
 * fields from the nested entry record and fix Operacao, EmitidaContribuinte and IndIntermediario
 * to zero. Once AutoMapper has filled those, the AfterMap callbacks run in their registration
 * order to fill partner, payment, totals, items and the remaining sections of the command.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Enums;
using Beltaro.ActiveSync.AzureFunctions.Models.ERP.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Converter.Dome;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome
{
    public partial class LnfNotaFiscalEntradaInputProfile : Profile
    {
        private readonly string MSG_ENDERECO_NAO_PREENCHIDO = "Endereço não cadastrado";
        public LnfNotaFiscalEntradaInputProfile()
        {
            // With this set, a null source collection maps to a null destination collection
            // instead of an empty one.
            AllowNullCollections = true;
            NotaFiscalEntradaDome();

        }

        private void NotaFiscalEntradaDome()
        {
            // ChaveNFe keeps the source key only when Modelo is 55 and the key has exactly 44
            // characters, so a model 65 note or a 43-character key maps to null.
            CreateMap<LnfNotaFiscalEntradaRequestQuery.Item, Models.Models.Dome.CommandInput.AddDocumentoFiscalCommand>()
                .ForPath(dest => dest.CodigoEmpresa, opt => opt.MapFrom(src => src.LxCodigoEmpresa))
                .ForPath(dest => dest.CodigoContribuinte, opt => opt.MapFrom(src => src.LnfEntradaNotasFiscais.CnpjRaiz))
                .ForPath(dest => dest.Operacao, opt => opt.MapFrom(src => 0))
                .ForPath(dest => dest.EmitidaContribuinte, opt => opt.MapFrom(src => 0))
                .ForPath(dest => dest.Serie, opt => opt.MapFrom(src => src.LnfEntradaNotasFiscais.Serie))
                .ForPath(dest => dest.Modelo, opt => opt.MapFrom(src => src.LnfEntradaNotasFiscais.Modelo))
                .ForPath(dest => dest.NumeroDocumento, opt => opt.MapFrom(src => src.LnfEntradaNotasFiscais.NumeroNota))
                .ForPath(dest => dest.ChaveNFe, opt => opt.MapFrom(src => src.LnfEntradaNotasFiscais.Modelo == 55 && src.LnfEntradaNotasFiscais.ChaveNotaFiscalEletronica != null && src.LnfEntradaNotasFiscais.ChaveNotaFiscalEletronica.Length == 44 ? src.LnfEntradaNotasFiscais.ChaveNotaFiscalEletronica : null))
                .ForPath(dest => dest.DataEmissao, opt => opt.MapFrom(src => src.LnfEntradaNotasFiscais.DataEmissao))
                .ForPath(dest => dest.DataEntradaSaida, opt => opt.MapFrom(src => src.LnfEntradaNotasFiscais.DataEntradaSaida))
                .ForPath(dest => dest.DataCancelamento, opt => opt.MapFrom(src => src.LnfEntradaNotasFiscais.DataCancelamento))
                .ForPath(dest => dest.MotivoCancelamento, opt => opt.MapFrom(src => src.LnfEntradaNotasFiscais.MotivoCancelamento))
                .ForPath(dest => dest.InscricaoEstadualDestinatario, opt => opt.MapFrom(src => AdicionarInscricaoEstadual(src.LxInscEstadualEntr)))
                .ForPath(dest => dest.IndIntermediario, opt => opt.MapFrom(src => 0))
                .IgnoreDomeSemValorNeoX()
                // The NeoX entrada has no municipal registration either.
                .ForMember(dest => dest.InscricaoMunicipal, o => o.Ignore())
                .AfterMap(AfterParceiro)
                .AfterMap(AfterOperacaoFinalidade)
                .AfterMap(AfterSituacao)
                .AfterMap(AfterTipoPagamentoDome)
                .AfterMap(AfterTotais)
                .AfterMap(AfterTransporte)
                .AfterMap(AfterCobranca)
                .AfterMap(AfterInformacoesAdicionais)
                .AfterMap(AfterItens)
                .AfterMap(AfterParceiros)
                .AfterMap(AfterImpostosRetidos)
                .AfterMap(AfterComplementosConhecimentoTransporte)
                .AfterMap(AfterNotasFiscaisConhecimentoTransporte);
        }

        /// <summary>
        /// Returns the state registration as an integer, or null when the input is null or empty or
        /// still fails to parse after cleanup. For example, "12.345-6" becomes "123456" and then
        /// 123456. Leading zeros are lost, so "0012" yields 12. A value too large for int also
        /// fails TryParse and gives null.
        /// </summary>
        private static int? AdicionarInscricaoEstadual(string? inscricaoEstadual)
        {
            if (!string.IsNullOrEmpty(inscricaoEstadual))
            {
                // Slashes, dots and hyphens are removed, so spaces or other separators still
                // make the parse fail and the result null.
                inscricaoEstadual = inscricaoEstadual.Replace("/", string.Empty).Replace(".", string.Empty).Replace("-", string.Empty);
                if (int.TryParse(inscricaoEstadual, out int inscricaoEstadualFormat))
                    return inscricaoEstadualFormat;
            }

            return null;
        }

        /// <summary>
        /// Translates the NeoX payment indicator into the Dome code. Only the two matched values
        /// set TipoPagamento; a null indicator or any other value leaves it as it was after
        /// mapping.
        /// </summary>
        private void AfterTipoPagamentoDome(LnfNotaFiscalEntradaRequestQuery.Item src, Models.Models.Dome.CommandInput.AddDocumentoFiscalCommand dest)
        {
            if (src.LxIndicadorFormaPgto != null)
            {
                switch (src.LxIndicadorFormaPgto)
                {
                    case (short)TipoPagamentoNeoX.A_Vista:
                        dest.TipoPagamento = (int)TipoPagamentoDome.A_Vista;
                        break;

                    case (short)TipoPagamentoNeoX.Outros:
                        dest.TipoPagamento = (int)TipoPagamentoDome.Outros;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the item list only when the source has at least one item, so a null or empty
        /// source leaves Itens untouched. Each item is converted by AdicionarItem, which also gets
        /// the parent src, and items keep their source order.
        /// </summary>
        private void AfterItens(LnfNotaFiscalEntradaRequestQuery.Item src, Models.Models.Dome.CommandInput.AddDocumentoFiscalCommand dest)
        {
            if (src.LnfNotaFiscalItemEntradas != null && src.LnfNotaFiscalItemEntradas.Count > 0)
            {
                // Assigning a new list drops whatever Itens held before, so only the items added
                // below end up in the command.
                dest.Itens = [];
                foreach (LnfNotaFiscalItemEntrada lnfNotaFiscalItemEntradaListItem in src.LnfNotaFiscalItemEntradas)
                    dest.Itens.Add(AdicionarItem(lnfNotaFiscalItemEntradaListItem, src));
            }
        }
    }
}
