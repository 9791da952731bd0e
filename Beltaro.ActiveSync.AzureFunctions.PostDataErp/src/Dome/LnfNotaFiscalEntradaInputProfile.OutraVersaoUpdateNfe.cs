/*
 * Defines AutoMapper maps that turn inbound fiscal notes, their items, item taxes and related
 * documents into command objects, and builds a tracking event for a received note. Unlisted
 * members fall back to AutoMapper's match by name. Some maps read data the caller must provide:
 * the note map reads a context item, and the tracking map reads the note's dates and its loaded
 * Filial and PessoaFisicaJuridica.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Chronos;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Newtonsoft.Json.Linq;
using Tracking = Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Chronos.AddTrackingDestinatarioCommand;


namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;
public partial class LnfNotaFiscalEntradaInputProfile : Profile
{
    public LnfNotaFiscalEntradaInputProfile()
    {
        // Nullable ids and the status become 0 when missing. Impostos is set to null and Filial is
        // ignored, so neither is filled from the source. OperacaoFiscalEntrada uses
        // ModeloFiscalEntrada when present. Otherwise it reads the "IdOperacaoEntrada" context
        // item, so the caller must pass that item as a boxed int or the lookup or cast throws.
        CreateMap<LnfNotaFiscalEntrada, UpdateNfeCommand>()
            .ForMember(dest => dest.TotalProdutosAliquota, opt => opt.Ignore())
            .ForMember(dest => dest.IdFilialEmissora, opt => opt.MapFrom(src => src.IdFilialEntrada))
            .ForMember(dest => dest.IdFilialDestinataria, opt => opt.MapFrom(src => src.IdFilial ?? 0))
            .ForMember(dest => dest.Numero, opt => opt.MapFrom(src => src.NumeroNotaFiscalEntrada))
            .ForMember(dest => dest.Serie, opt => opt.MapFrom(src => src.SerieNotaFiscalEntrada))
            .ForMember(dest => dest.IdEntity, opt => opt.MapFrom(src => src.IdEntidadeFiscalEntrada))
            .ForMember(dest => dest.Chave, opt => opt.MapFrom(src => src.ChaveAcessoEntrada))
            .ForMember(dest => dest.NeoxUuid, opt => opt.MapFrom(src => src.UUID))
            .ForMember(dest => dest.NeoxId, opt => opt.MapFrom(src => src.IdNotaFiscalEntrada))
            .ForMember(dest => dest.IdParceiro, opt => opt.MapFrom(src => src.IdPessoaFJEntrada ?? 0))
            .ForMember(dest => dest.DataEmissao, opt => opt.MapFrom(src => src.DataEmissao))
            .ForMember(dest => dest.DataEntrada, opt => opt.MapFrom(src => src.DataEntrada))
            .ForMember(dest => dest.IdDocumento, opt => opt.MapFrom(src => src.IdTipoDocumento ?? 0))
            .ForMember(dest => dest.IdEspecie, opt => opt.MapFrom(src => src.IdEspecieDocumento ?? 0))
            .ForMember(dest => dest.ModeloNfEnum, opt => opt.MapFrom(src => src.DocumentoFiscal))
            .ForMember(dest => dest.OperacaoFiscalEntrada, opt => opt.MapFrom((src, dest, member, srcContext) => src.ModeloFiscalEntrada ?? (int)srcContext.Items["IdOperacaoEntrada"]))
            .ForMember(dest => dest.IdNaturezaOrigemEntrada, opt => opt.MapFrom(src => src.IdNaturezaOperacaoEntrada ?? 0))
            .ForMember(dest => dest.StatusNotaFiscalEntrada, opt => opt.MapFrom(src => (int?)src.StatusNotaEntrada ?? 0))
            .ForMember(dest => dest.Impostos, opt => opt.MapFrom(src => (List<LnfNotaFiscalImposto>)null))
            .ForMember(dest => dest.Filial, opt => opt.Ignore());

        // The same amount, base, rate and tax situation from one tax row fill all four blocks
        // (PIS, COFINS, INSS, ISSQN), so each command carries four populated blocks whichever tax
        // the row is. INSS and ISSQN take no tax situation, and only ISSQN gets the retained
        // amount. Values are cast to nullable double and int.
        CreateMap<LnfNotaFiscalItemEntradaImposto, AddImpostoCommand>()
        .ForMember(dest => dest.Pis, opt => opt.MapFrom(src => new PisInput
        {
            ValorPIS = (double?)src.VLImposto,
            SituacaoTributariaPIS = (int?)src.STTipoCalculo,
            BaseCalculoPIS = (double?)src.VLFundoCalculo,
            AliquotaPIS = (double?)src.AliquotaAplicada
        }))
            .ForMember(dest => dest.Cofins, opt => opt.MapFrom(src => new CofinsInput
            {
                ValorCOFINS = (double?)src.VLImposto,
                SituacaoTributariaCOFINS = (int?)src.STTipoCalculo,
                BaseCalculoCOFINS = (double?)src.VLFundoCalculo,
                AliquotaCOFINS = (double?)src.AliquotaAplicada
            }))
            .ForMember(dest => dest.Inss, opt => opt.MapFrom(src => new InssInput
            {
                ValorINSS = (double?)src.VLImposto,
                BaseCalculoINSS = (double?)src.VLFundoCalculo,
                AliquotaINSS = (double?)src.AliquotaAplicada
            }))
            .ForMember(dest => dest.Issqn, opt => opt.MapFrom(src => new IssqnInput
            {
                ValorISSQN = (double?)src.VLImposto,
                BaseCalculoISSQN = (double?)src.VLFundoCalculo,
                AliquotaISSQN = (double?)src.AliquotaAplicada,
                ValorISSRetido = src.VLImpostoRetido
            }));


        // Both discount fields take the same ValorDescontoItem. Missing discount, freight and item
        // values become 0.0 rather than null.
        CreateMap<LnfNotaFiscalItemEntrada, AddItemNotaCommand>()
            .ForMember(dest => dest.DescontoItem, opt => opt.MapFrom(src => Convert.ToDouble(src.ValorDescontoItem ?? 0)))
            .ForMember(dest => dest.DescontoUnitario, opt => opt.MapFrom(src => Convert.ToDouble(src.ValorDescontoItem ?? 0)))
            .ForMember(dest => dest.Frete, opt => opt.MapFrom(src => Convert.ToDouble(src.ValorFrete ?? 0)))
            .ForMember(dest => dest.Mercadoria, opt => opt.MapFrom(src => Convert.ToDouble(src.ValorItem ?? 0)))
            .ForMember(dest => dest.Quantidade, opt => opt.MapFrom(src => Convert.ToDouble(src.QtdeItem)));

        // When MesAnoEmissao is null, the value comes from KgEmissao applied to DataEmissao;
        // otherwise it comes from IntMesAno applied to MesAnoEmissao.
        CreateMap<LnfNotaFiscalItemRelacionado, AddDocumentosFiscaisReferenciadoCommand>()
        .ForMember(dest => dest.ChaveNFe, opt => opt.MapFrom(src => src.ChaveInformada))
        .ForMember(dest => dest.NumeroNota, opt => opt.MapFrom(src => src.NumeroNF))
        .ForMember(dest => dest.Serie, opt => opt.MapFrom(src => src.Serie))
        .ForMember(dest => dest.MesAnoEmissao, opt => opt.MapFrom(s => s.MesAnoEmissao == null ? KgEmissao(s.DataEmissao) : IntMesAno(s.MesAnoEmissao)));

        // EventId joins group, branch, model, number, series and a 14-digit yyyyMMddHHmmss entry
        // time with underscores. For example, 5, 12, 55, 1001 and 1 give "5_12_55_1001_1_"
        // followed by the timestamp. A null IdFilial leaves an empty segment. A null DataEntrada
        // makes the DateTime cast throw.
        CreateMap<LnfNotaFiscalEntrada, CommandInput<AddTrackingDestinatarioCommand>>()
          .ForMember(dest => dest.TenantId, opt => opt.MapFrom(src => src.IdGrupoEmpresa))
          .ForMember(dest => dest.EventId, opt => opt.MapFrom(src => $"{src.IdGrupoEmpresa}_{src.IdFilial}_{src.ModeloFiscalEntrada}_{src.NumeroNotaFiscalEntrada}_{src.SerieNotaFiscalEntrada}_{((DateTime)src.DataEntrada).ToString("yyyyMMddHHmmss")}"))
          .ForMember(dest => dest.EventDate, opt => opt.MapFrom(src => src.DataEntrada))
          .ForMember(dest => dest.Event, opt => opt.MapFrom(src => EnumEvent.NfeRecebida))
          .ForMember(dest => dest.Source, opt => opt.MapFrom(src => "NeoxErp"))
          .ForMember(dest => dest.EventParameters, opt => opt.MapFrom(src => new List<Tracking>
          {
              new Tracking
              {
                  // DataEmissao must have a value, and Filial and PessoaFisicaJuridica must be
                  // loaded, or building the tracking entry throws. A null ModeloFiscalEntrada
                  // converts to 0, and Caixa is always 0.
                  EmissaoYear = src.DataEmissao.Value.Year,
                  EmissaoMonth= src.DataEmissao.Value.Month,
                  NumeroDocumentoFiscal = src.NumeroNotaFiscalEntrada,
                  TipoDocumentoFiscal = Convert.ToInt32(src.ModeloFiscalEntrada),
                  Caixa = 0,
                  DataEmissao = src.DataEmissao,
                  EmitenteCnpj = src.Filial.NumeroCGC,
                  DestinatarioCnpj = src.PessoaFisicaJuridica.NumeroCGC,
                  Id = src.IdNotaFiscalEntrada,
                  ChaveAcessoNfe = src.ChaveAcessoEntrada
              }
          }));

        // Only the two ids are set explicitly; any other matching members copy by name.
        CreateMap<LnfNotaFiscalItemRelacionado, LnfNotaFiscalItemEntrada>()
       .ForMember(e => e.IdNotaFiscalEntrada, opt => opt.MapFrom(src => src.IdNotaFiscalEntrada))
       .ForMember(e => e.IdNotaFiscalItemEntrada, opt => opt.MapFrom(src => src.IdNotaFiscalItemEntrada));

        // Copies a phone record onto another of the same type while forcing Inativo to false,
        // whatever the source holds.
        CreateMap<TbcPfjTelefone, TbcPfjTelefone>()
            .ForMember(dest => dest.Inativo, opt => opt.MapFrom(src => false));

        // PesoLiquido is mapped explicitly, and the remaining command members rely on name
        // matching.
        CreateMap<LnfNotaFiscalItemEntrada, LcmItemEntradaNfCommand>()
            .ForMember(dest => dest.PesoLiquido, opt => opt.MapFrom(s => s.PesoLiquido));
    }
}
