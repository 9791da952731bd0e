/*
 * Configures AutoMapper maps that turn a fiscal note record (Item) and its nested items, tax rows,
 * import data, carriers and phones into the Add…Command types. The Item map sends its item and
 * carrier collections to the item and carrier maps. Each item sends its tax rows to the tax map,
 * which passes the same row into the ICMS, ICMS-ST and IPI maps. Every map is registered in the
 * constructor; destination members not named in a map are filled by AutoMapper's name matching.
 * One static helper turns the recipient's state registration text into a nullable integer.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Extensions;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.LnfNotaFiscalEntradaRequestQuery;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

public partial class LnfNotaFiscalEntradaInputProfile : Profile
{
    /// <summary>
    /// Each CreateMap call only records a rule, so the order of the maps below does not matter. A
    /// nested member such as Produtos resolves its element map by type when mapping runs, not when
    /// it is declared.
    /// </summary>
    public LnfNotaFiscalEntradaInputProfile()
    {
        // Header map. ForPath is used for the scalar fields and ForMember for the two collections.
        // Produtos goes through the item map below, and Transportadora goes through the carrier
        // map further down. The recipient's state registration goes through
        // AdicionarInscricaoEstadual, so blank text becomes null instead of a conversion result.
        CreateMap<Item, AddDocumentoFiscalCommand>()
            .ForPath(dest => dest.CpfCnpjEmissor, src => src.MapFrom(s => s.CnpjEmissor.Trim()))
            .ForPath(dest => dest.CpfCnpjDestinatario, src => src.MapFrom(s => s.CnpjEmissor.Trim()))
            .ForPath(dest => dest.Serie, src => src.MapFrom(s => s.NfSerie))
            .ForPath(dest => dest.CodModeloFiscal, src => src.MapFrom(s => s.LcfModeloFiscal.CodModeloFiscal))
            .ForPath(dest => dest.NumeroNota, src => src.MapFrom(s => (long?)s.NfNumero))
            .ForPath(dest => dest.ChaveDFeVenda, src => src.MapFrom(s => s.NfDanfeChave))
            .ForPath(dest => dest.DataEmissao, src => src.MapFrom(s => s.DataEmissao))
            .ForPath(dest => dest.DataSaidaEntrada, src => src.MapFrom(s => s.DataEntradaSaida))
            .ForPath(dest => dest.DataCancelamento, src => src.MapFrom(s => s.DataHoraCancelamento))
            .ForPath(dest => dest.MotivoCancelamento, src => src.MapFrom(s => s.MotivoCancelamento))
            .ForPath(dest => dest.InscricaoEstadualDestinatario, src =>
                src.MapFrom(s => AdicionarInscricaoEstadual(s.TbcPfjDestinatario.InscrEstadual)))
            .ForMember(dest => dest.Produtos, src =>
                src.MapFrom(s => s.LnfNotaFiscalEntradaItems))
            .ForMember(dest => dest.Transportadora, src =>
                src.MapFrom(s => s.LnfNotaFiscalEntradaTransportadoras));

        // Per-item map. EAN, goods origin and ICMS tax situation come from the linked product
        // (TbcProduto). The CFOP code is read two levels down through LcfCfopMxN.LcfCfop. Each
        // item's tax rows are mapped into Impostos, one AddImpostoCommand per row, through the map
        // that follows.
        CreateMap<LnfNotaFiscalEntradaItem, AddItemProdutoCommand>()
            .ForMember(dest => dest.NumeroEan, src =>
                src.MapFrom(s => s.TbcProduto.ReferenciaBarras))
            .ForMember(dest => dest.OrigemMercadoria, src =>
                src.MapFrom(s => s.TbcProduto.SituacaoTributariaOrigem))
            .ForMember(dest => dest.SituacaoTributariaICMS, src =>
                src.MapFrom(s => s.TbcProduto.TipoTributacao))
            .ForMember(dest => dest.CodigoCFOP, src =>
                src.MapFrom(s => s.LcfCfopMxN.LcfCfop.CodCfop))
            .ForMember(dest => dest.Impostos, src =>
                src.MapFrom(s => s.LnfNotaFiscalEntradaItemEntradaImpostos));

        // One tax row fills three sub-commands. Each member maps the whole row (s => s) into its
        // own command type. This is why the three maps below all take the same source type.
        CreateMap<LnfNotaFiscalEntradaItemEntradaImposto, AddImpostoCommand>()
            .ForMember(dest => dest.Icms, src =>
            {
                // Icms is mapped only when both LcfImposto and its LcfImpostoRegras are present.
                // If either is missing, the destination's Icms keeps the value it already had; on
                // a freshly created command that is its default.
                src.Condition(s => s.LcfImposto != null && s.LcfImposto.LcfImpostoRegras != null);
                src.MapFrom(s => s);
            })
            .ForMember(dest => dest.Icmsst, src =>
            {
                // Icms-ST and IPI need only LcfImposto. A row with LcfImposto but no rules
                // therefore still gets Icmsst and Ipi but not Icms.
                src.Condition(s => s.LcfImposto != null);
                src.MapFrom(s => s);
            })
            .ForMember(dest => dest.Ipi, src =>
            {
                src.Condition(s => s.LcfImposto != null);
                src.MapFrom(s => s);
            });

        // ICMS sub-command built from the shared tax row. BaseCalculoImposto feeds both
        // ValorBaseICMS and BaseCalculoICMS. The two table codes fall back to 0 when LcfImposto is
        // null; for example, a row without LcfImposto yields TabA = 0 and TabB = 0.
        CreateMap<LnfNotaFiscalEntradaItemEntradaImposto, AddIcmsCommand?>()
            .ForMember(dest => dest.ValorBaseICMS, src =>
                src.MapFrom(s => s.BaseCalculoImposto))
            .ForMember(dest => dest.ValorICMS, src =>
                src.MapFrom(s => s.ValorTotalImposto))
            .ForMember(dest => dest.ValorBaseICMSReduzido, src =>
                src.MapFrom(s => s.ValorDiferencaImposto))
            .ForMember(dest => dest.ValorFCPUFDestino, src =>
                src.MapFrom(s => s.ValorFundcpPartilha))
            .ForMember(dest => dest.ValorICMSUFRemetente, src =>
                src.MapFrom(s => s.ValorIcmsPartilha))
            .ForMember(dest => dest.SituacaoTributariaICMSTabA, src =>
                src.MapFrom(s => s.LcfImposto != null ? s.LcfImposto.TipoTabela : 0))
            .ForMember(dest => dest.SituacaoTributariaICMSTabB, src =>
                src.MapFrom(s => s.LcfImposto != null ? s.LcfImposto.YTabelacodsubgrupo : 0))
            .ForMember(dest => dest.BaseCalculoICMS, src =>
                src.MapFrom(s => s.BaseCalculoImposto))
            .ForMember(dest => dest.AliquotaICMS, src =>
                src.MapFrom(s => s.TaxaImposto))
            .ForMember(dest => dest.AliquotaReducaoICMS, src =>
                src.MapFrom(s => s.LcfImposto.PercReducao))
            .ForMember(dest => dest.ValorBaseTributadoICMS, src =>
                src.MapFrom(s => s.ValorIvaIcmsSt))
            .ForMember(dest => dest.ValorBaseIsentoICMS, src =>
                src.MapFrom(s => s.ValorIsentas));

        // ICMS-ST sub-command from the same row. BaseCalculoImposto fills both base fields, and
        // ValorTotalImposto fills ValorICMSST. The FCP-ST fields read the paired Fecpst and Fecp
        // columns as written per member.
        CreateMap<LnfNotaFiscalEntradaItemEntradaImposto, AddIcmsStCommand?>()
            .ForMember(dest => dest.ValorBaseICMSST, src =>
                src.MapFrom(s => s.BaseCalculoImposto))
            .ForMember(dest => dest.ValorICMSST, src =>
                src.MapFrom(s => s.ValorTotalImposto))
            .ForMember(dest => dest.ValorICMSSTNaoTributado, src =>
                src.MapFrom(s => s.ValorUtilizarIcmsStBaseDupla))
            .ForMember(dest => dest.ValorFCPST, src =>
                src.MapFrom(s => s.ValorTotalFecp))
            .ForMember(dest => dest.ValorFCPSTRetido, src =>
                src.MapFrom(s => s.ValorTotalFecpst))
            .ForMember(dest => dest.BaseCalculoICMSST, src =>
                src.MapFrom(s => s.BaseCalculoImposto))
            .ForMember(dest => dest.AliquotaMarkup, src =>
                src.MapFrom(s => s.PercentualIva))
            .ForMember(dest => dest.AliquotaICMSST, src =>
                src.MapFrom(s => s.TaxaImposto))
            .ForMember(dest => dest.ValorNaoTributadoICMSST, src =>
                src.MapFrom(s => s.ValorSubstituto))
            .ForMember(dest => dest.BaseCalculoFCPST, src =>
                src.MapFrom(s => s.BaseCalculoFecpst))
            .ForMember(dest => dest.PercentualFCPST, src =>
                src.MapFrom(s => s.TaxaFecpst))
            .ForMember(dest => dest.BaseCalculoRetidoFCPST, src =>
                src.MapFrom(s => s.BaseCalculoFecp))
            .ForMember(dest => dest.PercentualRetidoFCPST, src =>
                src.MapFrom(s => s.TaxaFecp))
            .ForMember(dest => dest.ValorRetidoFCPST, src =>
                src.MapFrom(s => s.ValorTotalFecp));

        // IPI sub-command from the same row. The value, base and rate use the same generic columns
        // (ValorTotalImposto, BaseCalculoImposto, TaxaImposto) as the ICMS maps. The returned-IPI
        // fields come from the two IPI-specific columns.
        CreateMap<LnfNotaFiscalEntradaItemEntradaImposto, AddIpiCommand?>()
            .ForMember(dest => dest.ValorIPI, src =>
                src.MapFrom(s => s.ValorTotalImposto))
            .ForMember(dest => dest.ValorIPIDevolvido, src =>
                src.MapFrom(s => s.ValorIpiDevolvidoQtdDev))
            .ForMember(dest => dest.BaseCalculoIPI, src =>
                src.MapFrom(s => s.BaseCalculoImposto))
            .ForMember(dest => dest.AliquotaIPI, src =>
                src.MapFrom(s => s.TaxaImposto))
            .ForMember(dest => dest.ValorDevolvidoIPI, src =>
                src.MapFrom(s => s.ValorIpiDevolvido))
            .ForMember(dest => dest.ValorBaseTributadoIPI, src =>
                src.MapFrom(s => s.ValorIpiBaseDupla));

        // Import data per item. NumeroAtoConcessorio is read through two navigation levels, and
        // each link is checked, so a missing link at any level yields null instead of an
        // exception.
        CreateMap<LnfNotaFiscalEntradaItemAdicaoItem, AddDadoItemImportacaoCommand>()
            .ForMember(dest => dest.NumeroAtoConcessorio, src =>
                src.MapFrom(x =>
                    x != null &&
                    x.IdLnfNotaFiscalEntradaItemAdicaoNavigation != null &&
                    x.IdLnfNotaFiscalEntradaItemAdicaoNavigation.IdDiAdicaoItemNavigation != null
                        ? x.IdLnfNotaFiscalEntradaItemAdicaoNavigation.IdDiAdicaoItemNavigation.NumeroAtoDrawback
                        : null));

        // Each member has its own null guard. Missing text values become string.Empty, and missing
        // numeric values such as the municipality code and the weights become null, so an absent
        // carrier or address still yields a command with empty fields. Carrier data comes from
        // TbcPfjTransportadora, municipality and state data from TbcPfjEndTransportadora, and the
        // volume and weight data come from TbvShpVl.
        CreateMap<LnfNotaFiscalEntradaTransportadora, AddTransportadoraCommand>()
            .ForMember(dest => dest.CpfCnpjTransportadora, src =>
                src.MapFrom(x => x != null && x.TbcPfjTransportadora != null 
                                          ? x.TbcPfjTransportadora.CpfCnpj 
                                          : string.Empty))
            .ForMember(dest => dest.RazaoSocialTransportadora, src =>
                src.MapFrom(x => x != null && x.TbcPfjTransportadora != null 
                                          ? x.TbcPfjTransportadora.RazaoSocial 
                                          : string.Empty))
            .ForMember(dest => dest.InscricaoEstadual, src =>
                src.MapFrom(x => x != null && x.TbcPfjTransportadora != null 
                                          ? x.TbcPfjTransportadora.InscrEstadual 
                                          : string.Empty))
            .ForMember(dest => dest.LogradouroCompletoTransportadora, src =>
                src.MapFrom(x => x != null && x.TbcPfjTransportadora != null 
                                          ? x.TbcPfjTransportadora.Endereco 
                                          : string.Empty))
            .ForMember(dest => dest.CodMunicipio, src =>
                src.MapFrom(x => x != null && x.TbcPfjEndTransportadora != null && x.TbcPfjEndTransportadora.TbcMunicipio != null
                                          ? x.TbcPfjEndTransportadora.TbcMunicipio.Codigo 
                                          : (int?)null))
            .ForMember(dest => dest.NomeMunicipio, src =>
                src.MapFrom(x => x != null && x.TbcPfjEndTransportadora != null && x.TbcPfjEndTransportadora.TbcMunicipio != null
                                          ? x.TbcPfjEndTransportadora.TbcMunicipio.DescrMunicipio 
                                          : string.Empty))
            .ForMember(dest => dest.UfTransportadora, src =>
                src.MapFrom(x => x != null && x.TbcPfjEndTransportadora != null 
                                          ? x.TbcPfjEndTransportadora.Uf 
                                          : string.Empty))
            .ForMember(dest => dest.PlacaVeiculo, src =>
                src.MapFrom(x => x != null ? x.Placa : string.Empty))
            .ForMember(dest => dest.UfPlacaVeiculo, src =>
                src.MapFrom(x => x != null && x.TbcPfjTransportadora != null && x.TbcPfjTransportadora.TbcPttable1 != null
                                          ? x.TbcPfjTransportadora.TbcPttable1.Codigo 
                                          : string.Empty))
            .ForMember(dest => dest.RntcVeiculo, src =>
                src.MapFrom(x => x != null ? x.Rnvc : string.Empty))
            .ForMember(dest => dest.ModalidadeFrete, src =>
                src.MapFrom(x => x != null ? x.TipoFrete : string.Empty))
            .ForMember(dest => dest.Volumes, src =>
                src.MapFrom(x => x != null && x.TbvShpVl != null
                                          ? x.TbvShpVl.ShpVlTotQtyUnitCd 
                                          : string.Empty))
            .ForMember(dest => dest.Especie, src =>
                src.MapFrom(x => x != null && x.TbvShpVl != null 
                                          ? x.TbvShpVl.ShpVlUnitCd 
                                          : string.Empty))
            .ForMember(dest => dest.PesoBruto, src =>
                src.MapFrom(x => x != null && x.TbvShpVl != null && x.TbvShpVl.GrsWgtNetTotWgt != null
                                          ? x.TbvShpVl.GrsWgtNetTotWgt.Value 
                                          : (decimal?)null))
            .ForMember(dest => dest.PesoLiquido, src =>
                src.MapFrom(x => x != null && x.TbvShpVl != null && x.TbvShpVl.LvgWgtNetTotWgt != null
                                          ? x.TbvShpVl.LvgWgtNetTotWgt.Value 
                                          : (decimal?)null));

        // Phone map. The Inativo member is copied only when the source phone has Inativo == false;
        // for an inactive phone the destination keeps its prior value. The area code becomes text
        // only when positive: Ddd 11 gives "11", while Ddd 0, a negative value or null give null.
        // The phone type id and country code both come from TbcTipoTelefone.
        CreateMap<TbcPfjTelefone, AddPfjTelefonesCommand>()
            .ForMember(dest => dest.Inativo, src => src.Condition(x => x.Inativo == false))
            .ForMember(dest => dest.IdTbcTipoTelefone, src =>
                src.MapFrom(s => s.TbcTipoTelefone.IdTbmSecundaryTextLabels))
            .ForMember(dest => dest.CodigoArea, src =>
                src.MapFrom(s => s.Ddd.HasValue && s.Ddd > 0
                    ? s.Ddd.Value.ToString()
                    : null))
            .ForMember(dest => dest.CodigoPais, src =>
                src.MapFrom(s => s.TbcTipoTelefone.CodigoPais));

        // A second map from the same item type into an output command. Only ProdutoId and CodCfop
        // are set explicitly, using the same product and CFOP paths as the item map above. Any
        // other destination members rely on matching names.
        CreateMap<LnfNotaFiscalEntradaItem, AddNotaFiscalEntradaItemOutputCommand>()
            .ForMember(dest => dest.ProdutoId, src =>
                src.MapFrom(s => s.TbcProduto.ProdutoId))
            .ForMember(dest => dest.CodCfop, src =>
                src.MapFrom(s => s.LcfCfopMxN.LcfCfop.CodCfop));
    }

    /// <summary>
    /// Used by the header map for the recipient's state registration. It returns null for null,
    /// empty or whitespace-only input, so "   " gives null. Any other text goes to the
    /// ConverterParaInteiro extension, whose handling of non-numeric text decides the result.
    /// </summary>
    private static int? AdicionarInscricaoEstadual(string inscricaoEstadual)
    {
        return string.IsNullOrWhiteSpace(inscricaoEstadual)
            ? null
            : inscricaoEstadual.ConverterParaInteiro();
    }
}
