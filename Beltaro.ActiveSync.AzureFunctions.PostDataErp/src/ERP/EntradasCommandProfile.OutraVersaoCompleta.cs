/*
 * Turns goods-entry invoice views into ERP posting commands: the header view becomes
 * EntradasCommand, line items become EntradasItemCommand, per-item tax rows become
 * EntradasImpostoCommand, and the party registration view becomes supplier, registration, address
 * and data commands. Every map is created in the constructor, so the maps exist once AutoMapper
 * builds its configuration from this profile. Items, supplier, taxes, address and data are not
 * filled by name matching. The header map hands Itens and Fornecedor to OrigemParaDestinoHelper
 * with context.Items, and the item and supplier maps call context.Mapper, so the maps they reach
 * must be registered in the same configuration. Some members index context.Items by
 * SaidasHelper.EvitarConversao, so a map call needs options that hold that key.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Helpers;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

/// <summary>
/// AutoMapper profile for goods-entry postings. Its maps are registered when the profile's
/// constructor runs during configuration.
/// </summary>
public class EntradasCommandProfile : Profile
{
    /// <summary>
    /// Each CreateMap call here only registers configuration. Maps reached through context.Mapper,
    /// such as EnderecoCliFor and DadosCadastroCliFor, are looked up when mapping runs, so they can
    /// be declared below the maps that use them.
    /// </summary>
    public EntradasCommandProfile()
    {
        // Invoice header to posting command. Tipo checks cancellation first, so a cancelled note
        // with origin code and channel both "TEL" is still EntradaCancelada. Only an uncancelled
        // "TEL"/"TEL" note becomes EntradaDevolucao, and every other note becomes EntradaVenda. A
        // non-null EvitarConversao item makes Observacao the origin channel and
        // TipoCompraBonificacao the cancel flag. Otherwise Observacao is the ICMS complement or
        // "", and TipoCompraBonificacao is false. Most nullable money and mode fields default to
        // 0, while bases, ST values and dates keep nulls. CodigoFornecedor is always 0, because
        // the supplier travels in Fornecedor. Ignored members keep their defaults.
        CreateMap<LnfNotaFiscalEntradaView, EntradasCommand>()
            .ForMember(x => x.DataEmissao,
                        opt => opt.MapFrom(origem => origem.LnfnfedtemissaoNfe))
            .ForMember(x => x.DataEntradaSaida,
                        opt => opt.MapFrom(origem => origem.LnfnfedtentSaidaNfe))
            .ForMember(x => x.DataCaptura,
                        opt => opt.MapFrom(origem => origem.LnfnfedtCaptura))
            .ForMember(x => x.HoraEntradaSaida,
                        opt => opt.MapFrom(origem => origem.LnfnfejhoEntSaidaNfe))
            .ForMember(x => x.BaseICMS,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrBaseIcms))
            .ForMember(x => x.BaseIPI,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrBaseIpi))
            .ForMember(x => x.BasePIS,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrBasePis))
            .ForMember(x => x.BaseCOFINS,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrBaseCofins))
            .ForMember(x => x.Tipo,
                        opt => opt.MapFrom((src, dest, _, context) =>
                            src.LnfnfeflgCancelada
                                ? Convert.ToByte(TipoMovimentoEntradas.EntradaCancelada)
                                : src.LnfnfecodOrigemMov == "TEL" && src.LnfnfecanalOrigemMov == "TEL"
                                        ? Convert.ToByte(TipoMovimentoEntradas.EntradaDevolucao)
                                        : Convert.ToByte(TipoMovimentoEntradas.EntradaVenda)))
            .ForMember(x => x.Acrescimo,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrAcrDespesa ?? 0))
            .ForMember(x => x.NotaChave,
                        opt => opt.MapFrom(origem => origem.LnfnfecodChave))
            .ForMember(x => x.NotaModelo,
                        opt => opt.MapFrom(origem => (string?)null))
            .ForMember(x => x.Encargos,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrTotalOutro ?? 0))
            .ForMember(x => x.NaturezaOperacao,
                        opt => opt.MapFrom(origem => origem.Cfop))
            .ForMember(x => x.Desconto,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrDescontoNotaItem ?? 0))
            .ForMember(x => x.FreteCIF,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrFreteCif ?? 0))
            .ForMember(x => x.FreteFOB,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrFretefOB ?? 0))
            .ForMember(x => x.IPI,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrIpi ?? 0))
            .ForMember(x => x.MODFrete,
                        opt => opt.MapFrom(origem => origem.LnfnfenumConhTransp ?? 0))
            .ForMember(x => x.NomeEixo1,
                        opt => opt.MapFrom(origem => origem.LnfnfesigSiglaEquipTransp1))
            .ForMember(x => x.NomeEixo2,
                        opt => opt.MapFrom(origem => origem.LnfnfesigSiglaEquipTransp2))
            .ForMember(x => x.NomeEixo3,
                        opt => opt.MapFrom(origem => origem.LnfnfesigSiglaEquipTransp3))
            .ForMember(x => x.NomeEixo4,
                        opt => opt.MapFrom(origem => origem.LnfnfesigSiglaEquipTransp4))
            .ForMember(x => x.NomeEixo5,
                        opt => opt.MapFrom(origem => origem.LnfnfesigSiglaEquipTransp5))
            .ForMember(x => x.NotaData,
                        opt => opt.MapFrom(origem => origem.LnfnfedtemissaoNfe))
            .ForMember(x => x.Numero,
                        opt => opt.MapFrom(origem => origem.NumNota))
            .ForMember(x => x.NumeroOrdemCompra,
                        opt => opt.MapFrom(origem => origem.LnfnfenumPedido ?? 0))
            .ForMember(x => x.Observacao,
                        opt => opt.MapFrom((src, dest, _, context) =>
                                                   context.Items[SaidasHelper.EvitarConversao] != null
                            ? src.LnfnfecanalOrigemMov
                            : src.LnfnfecomplementoIcms ?? String.Empty))
            .ForMember(x => x.ObservacaoLivreDescricao,
                        opt => opt.Ignore())
            .ForMember(x => x.ObservacaoLivreTitulo,
                        opt => opt.Ignore())
            .ForMember(x => x.PlacaCaminhao,
                        opt => opt.MapFrom(origem => origem.LnfnfenumPlacaVeiculo))
            .ForMember(x => x.PlacaCaminhao2,
                        opt => opt.MapFrom(origem => origem.LnfnfenumPlacaMvgp))
            .ForMember(x => x.PlacaCaminhao3,
                        opt => opt.MapFrom(origem => origem.LnfnfenumPlacaMvdp))
            .ForMember(x => x.PlacaCaminhao4,
                        opt => opt.MapFrom(origem => origem.LnfnfenumPlacaCarreta2))
            .ForMember(x => x.PlacaCaminhao5,
                        opt => opt.MapFrom(origem => origem.LnfnfenumPlacaCarreta3))
            .ForMember(x => x.PorcentualDescontoAdicional,
                        opt => opt.Ignore())
            .ForMember(x => x.QuantidadeEixoEquipartado,
                        opt => opt.MapFrom(origem => origem.LnfnfenumEixosEtqmvgp))
            .ForMember(x => x.QuantidadeEixoNaoEquipartado,
                        opt => opt.MapFrom(origem => origem.LnfnfenumEixosEtqmvdp))
            .ForMember(x => x.QuantidadeEixoSuspenso,
                        opt => opt.MapFrom(origem => origem.LnfnfenumEixosEtqSuspensos))
            .ForMember(x => x.Situacao,
                        opt => opt.MapFrom(origem => origem.LnfnfeflgCancelada))
            .ForMember(x => x.Status,
                        opt => opt.MapFrom(origem => (string?)null))
            .ForMember(x => x.Terceiros,
                        opt => opt.MapFrom(origem => (decimal?)null))
            .ForMember(x => x.TipoBaseCalculoICMS,
                        opt => opt.MapFrom(origem => origem.LnfnfengIcmsModalBase ?? 0))
            .ForMember(x => x.TipoBaseCalculoST,
                        opt => opt.MapFrom(origem => origem.LnfnfengIcmsstmodalBase ?? 0))
            .ForMember(x => x.TipoCompraBonificacao,
                        opt => opt.MapFrom((src, dest, _, context) =>
                                                   context.Items[SaidasHelper.EvitarConversao] != null
                                                   ? src.LnfnfeflgCancelada
                                                   : false))
            .ForMember(x => x.TipoCOFINS,
                        opt => opt.Ignore())

            .ForMember(x => x.TipoCodigo,
                        opt => opt.Ignore())
            .ForMember(x => x.TipoCondicaoEspecial,
                        opt => opt.MapFrom(origem => origem.LnfnfeflgConsigLmc))
            .ForMember(x => x.TipoCreditaICMS,
                        opt => opt.Ignore())
            .ForMember(x => x.TipoModalidade,
                        opt => opt.Ignore())
            .ForMember(x => x.TipoCreditaIPI,
                        opt => opt.Ignore())
            .ForMember(x => x.TipoCreditaPISCOFINS,
                        opt => opt.Ignore())
            .ForMember(x => x.TipoEspecieVolume,
                        opt => opt.MapFrom(origem => origem.LnfnfecodEspecieVolumes))
            .ForMember(x => x.TipoFinalidade,
                        opt => opt.MapFrom(origem => origem.LnfnfenumFinalidadeNfeid))
            .ForMember(x => x.TipoPIS,
                        opt => opt.Ignore())
            .ForMember(x => x.UFEixo1,
                        opt => opt.MapFrom(origem => origem.LnfnfesigUfEquipTransp1))
            .ForMember(x => x.UFEixo2,
                        opt => opt.MapFrom(origem => origem.LnfnfesigUfEquipTransp2))
            .ForMember(x => x.UFEixo3,
                        opt => opt.MapFrom(origem => origem.LnfnfesigUfEquipTransp3))
            .ForMember(x => x.UFEixo4,
                        opt => opt.MapFrom(origem => origem.LnfnfesigUfEquipTransp4))
            .ForMember(x => x.UFEixo5,
                        opt => opt.MapFrom(origem => origem.LnfnfesigUfEquipTransp5))
            .ForMember(x => x.Volumes,
                        opt => opt.MapFrom(origem => origem.LnfnfequantVol))

            .ForMember(x => x.BaseIIMortoFiscal,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrBaseIi))
            .ForMember(x => x.BaseIIRealPIS,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrBasePisrealii))
            .ForMember(x => x.BaseIIRealCOFINS,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrBaseCofinsrealii))
            .ForMember(x => x.BaseIIPISCOFINSPresumido,
                        opt => opt.Ignore())
            .ForMember(x => x.BaseSTPIS,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrBasePisST))
            .ForMember(x => x.BaseSTCOFINS,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrBaseCofinsST))
            .ForMember(x => x.CodigoSituacaoPIS,
                        opt => opt.MapFrom(origem => origem.LnfnfecodCstpis))
            .ForMember(x => x.CodigoSituacaoCOFINS,
                        opt => opt.MapFrom(origem => origem.LnfnfecodCstcofins))
            .ForMember(x => x.OperacaoPISCOFINS,
                        opt => opt.MapFrom(origem => origem.LnfnfeengOperPisconfins ?? 0))
            .ForMember(x => x.ValorFCPST,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrIcmsstrecolher))
            .ForMember(x => x.ValorIcmsST,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrIcmsst))
            .ForMember(x => x.ValorIPIST,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrIpist))
            .ForMember(x => x.ValorPISST,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrPisst))
            .ForMember(x => x.ValorCOFINSST,
                        opt => opt.MapFrom(origem => origem.LnfnfevlrCofinsst))

            .ForMember(x => x.Itens,
                        opt => opt.MapFrom((origem, _, _, context)
                        => OrigemParaDestinoHelper.PrepararItenEntrada(context.Items, origem)))

            .ForMember(x => x.Contratante,
                        opt => opt.Ignore())

            .ForMember(x => x.CodigoFornecedor,
                        opt => opt.MapFrom(origem => 0))

            .ForMember(x => x.Fornecedor,
                        opt => opt.MapFrom((origem, _, _, context)
                        => OrigemParaDestinoHelper.PrepararFornecedor(context.Items, origem)))
            ;

        // Line item to item command. Descricao is passed through
        // ItensHelper.RemoverCaracteresEspeciais with the same context.Items, and a null product
        // description becomes "" before the call. Impostos is built by PrepararImpostosEntrada
        // using context.Mapper, so the imposto map below must stay registered in this
        // configuration. NomePNEItem and CnpjIndustria dereference TbcPneidcodPneNavigation inside
        // an expression, so AutoMapper's null propagation yields null when that navigation is
        // missing and does not throw. Fracionador is always the string "1". StatusICMS and
        // NumCSTICMS both come from the same CST column. ReverseMap registers the opposite
        // direction, but ForAllMembers(Ignore) applies to that reverse map. Mapping a command back
        // produces an object with every member left at its default.
        CreateMap<LnfNotaFiscalItemEntradaView, EntradasItemCommand>()
            .ForMember(x => x.Codigo,
                        opt => opt.MapFrom(origem => origem.LnfnfeidcodPro))
            .ForMember(x => x.CodigoTipoEmbalagem,
                        opt => opt.MapFrom(origem => origem.LnfnfitipCodEmbalagem))
            .ForMember(x => x.IPIAliquota,
                        opt => opt.MapFrom(origem => origem.LnfnfitipAliquota))
            .ForMember(x => x.IPIRedutor,
                        opt => opt.MapFrom(origem => origem.LnfnfitipPctredutorBcalc))
            .ForMember(x => x.ISSAliquota,
                        opt => opt.MapFrom(origem => origem.LnfnfitissAliquota))
            .ForMember(x => x.Ordem,
                        opt => opt.MapFrom(origem => origem.IteId))
            .ForMember(x => x.Desconto,
                        opt => opt.MapFrom(origem => origem.LnfnfitpctuDescontoItem))
            .ForMember(x => x.Descricao,
                        opt => opt.MapFrom((origem, dest, _, context)
                            => ItensHelper.RemoverCaracteresEspeciais(context.Items, origem.LnfnfitdesProduto ?? "",
                                                            (int)SegmentoDescricao.PNE, (int)SegmentoDescricao.Itens)))
            .ForMember(x => x.NomePNEItem,
                        opt => opt.MapFrom(origem => origem.TbcPneidcodPneNavigation.TbcPneid))
            .ForMember(x => x.Fracionador,
                        opt => opt.MapFrom(origem => "1"))
            .ForMember(x => x.NumCFOP,
                        opt => opt.MapFrom(origem => origem.LnfnfecfopCodigo))
            .ForMember(x => x.NumCSTICMS,
                        opt => opt.MapFrom(origem => origem.LnfnfitcstIcms))
            .ForMember(x => x.NumCSTIPI,
                        opt => opt.MapFrom(origem => origem.LnfnfitcstIpi))
            .ForMember(x => x.RedutorBaseICMS,
                        opt => opt.MapFrom(origem => origem.LnfnfitpctBasCalcIcms ?? 0))
            .ForMember(x => x.StatusCSOSN,
                        opt => opt.MapFrom(origem => origem.LnfnfitcsoSn))
            .ForMember(x => x.StatusICMS,
                        opt => opt.MapFrom(origem => origem.LnfnfitcstIcms))
            .ForMember(x => x.UnidadeMedida,
                        opt => opt.MapFrom(origem => origem.LnfnfisigTipMed))

            .ForMember(x => x.BaseIPI,
                        opt => opt.MapFrom(origem => origem.LnfnfitvlrBasCalcIpi ?? 0))
            .ForMember(x => x.ValorUnitario,
                        opt => opt.MapFrom(origem => origem.LnfnfitvlrPreco))
            .ForMember(x => x.ValorTotal,
                        opt => opt.MapFrom(origem => origem.LnfnfitvlrPrecoLiq))
            .ForMember(x => x.BaseICMS,
                        opt => opt.MapFrom(origem => origem.BaseIcms ?? 0))
            .ForMember(x => x.BaseST,
                        opt => opt.MapFrom(origem => origem.BaseIcmsst ?? 0))
            .ForMember(x => x.AliquotaICMS,
                        opt => opt.MapFrom(origem => origem.LnfnfitpctIcms ?? 0))
            .ForMember(x => x.AliquotaST,
                        opt => opt.MapFrom(origem => origem.LnfnfitpctIcmsinter ?? 0))
            .ForMember(x => x.ValorICMS,
                        opt => opt.MapFrom(origem => origem.LnfnfitvlrIcms))
            .ForMember(x => x.ValorIPI,
                        opt => opt.MapFrom(origem => origem.LnfnfitvlrIpi))
            .ForMember(x => x.ValorST,
                        opt => opt.MapFrom(origem => origem.LnfnfitvlrIcmsst))
            .ForMember(x => x.BasePIS,
                        opt => opt.MapFrom(origem => origem.LnfnfitvlrBasePis))
            .ForMember(x => x.BaseCOFINS,
                        opt => opt.MapFrom(origem => origem.LnfnfitvlrBaseCofins))
            .ForMember(x => x.AliquotaPIS,
                        opt => opt.MapFrom(origem => origem.LnfnfeitpctAliquotaPis))
            .ForMember(x => x.AliquotaCOFINS,
                        opt => opt.MapFrom(origem => origem.LnfnfeitpctAliquotaCofins))
            .ForMember(x => x.BasePISST,
                        opt => opt.MapFrom(origem => origem.LnfnfeitvlrBasePism))
            .ForMember(x => x.BaseCOFINSST,
                        opt => opt.MapFrom(origem => origem.LnfnfeitvlrBaseCofinsst))
            .ForMember(x => x.AliquotaPISST,
                        opt => opt.MapFrom(origem => origem.LnfnfeitpctAliquotaPisST))
            .ForMember(x => x.AliquotaCOFINSST,
                        opt => opt.MapFrom(origem => origem.LnfnfeitpctAliquotaCofinsst))
            .ForMember(x => x.ValorPIS,
                        opt => opt.MapFrom(origem =>  origem.LnfnfeitvlrPis))
            .ForMember(x => x.ValorCOFINS,
                        opt => opt.MapFrom(origem => origem.LnfnfeitvlrCofins))

            .ForMember(x => x.CnpjIndustria,
                        opt => opt.MapFrom(origem => origem.TbcPneidcodPneNavigation.TbcPnecgc))
            .ForMember(x => x.Impostos,
                        opt => opt.MapFrom((origem, _, _, context)
                            => OrigemParaDestinoHelper.PrepararImpostosEntrada(context.Items, context.Mapper, origem)))
            .ReverseMap()
            .ForAllMembers(opt => opt.Ignore());

        // Per-item tax detail row, covering import duties, FCP and CEST, to
        // EntradasImpostoCommand. Values pass through as they are, with no null defaulting, so a
        // null in the source stays null in the command.
        CreateMap<LnfNotaFiscalItemEntradaImpostosView, EntradasImpostoCommand>()
            .ForMember(x => x.BCII,
                        opt => opt.MapFrom(origem => origem.LnfnfeLivlrBaseIi))
            .ForMember(x => x.IIAduaneiro,
                        opt => opt.MapFrom(origem => origem.LnfnfeLivlrIi))
            .ForMember(x => x.IOFII,
                        opt => opt.MapFrom(origem => origem.LnfnfeLivlrIof))
            .ForMember(x => x.Codigo,
                        opt => opt.MapFrom(origem => origem.LnfnfeLiidesAdicao))
            .ForMember(x => x.CodigoPlanoCEST,
                        opt => opt.MapFrom(origem => origem.LnfnfeNtcod))
            .ForMember(x => x.AliquotaBaseCalculoFCP,
                        opt => opt.MapFrom(origem => origem.LnfnfeMcpAliquotaBCfcp))
            .ForMember(x => x.AliquotaFCP,
                        opt => opt.MapFrom(origem => origem.LnfnfeMcpAliquotaFcp))
            .ForMember(x => x.PrecoCalculoFCP,
                        opt => opt.MapFrom(origem => origem.LnfnfeMcpPrecoCalc))
            .ForMember(x => x.BaseCalculoFCP,
                        opt => opt.MapFrom(origem => origem.LnfnfeMcpBaseCalcFcp))
            .ForMember(x => x.ValorFCP,
                        opt => opt.MapFrom(origem => origem.LnfnfeMcpValorFcp))
            .ForMember(x => x.ValorICMSComPISST,
                        opt => opt.MapFrom(origem => origem.LnfnfeMpescalavalor))
            .ForMember(x => x.ValorICMSSemPISST,
                        opt => opt.MapFrom(origem => origem.LnfnfeMpesemptyvalorIcms))
            ;

        // Registration view to supplier command. Several members are constants: Ativo is true,
        // Unidade is 0, IsUsuarioFinal is 1 and TipoCliente is 0. FinalidadeIE is 3 for an IE
        // contributor and 1 otherwise. Nome, Nome1 and Descricao all carry the company name, and
        // Complemento1 carries the neighbourhood, not the address complement. TipoMunicipioIBGE is
        // the IBGE city code turned into a string. Dados is built through the DadosCadastroCliFor
        // map and the address object through the EnderecoCliFor map via context.Mapper, so both
        // must be in the configuration. Money limits default to 0 when null.
        CreateMap<TbcPfjView, FornecedorCommand>()
            .ForMember(x => x.CodigoPais,
                        opt => opt.MapFrom(origem => origem.TbcPfjendPaisCod))
            .ForMember(x => x.CNPJ,
                        opt => opt.MapFrom(origem => origem.TbcPfjcodCgc))
            .ForMember(x => x.CPF,
                        opt => opt.MapFrom(origem => origem.TbcPfjcodCpf))
            .ForMember(x => x.Bairro,
                        opt => opt.MapFrom(origem => origem.TbcPfjendDesBairro))
            .ForMember(x => x.Cidade,
                        opt => opt.MapFrom(origem => origem.TbcPfjendDesCidade))
            .ForMember(x => x.CEP,
                        opt => opt.MapFrom(origem => origem.TbcPfjendCep))
            .ForMember(x => x.Estado,
                        opt => opt.MapFrom(origem => origem.TbcPfjendNomEstado))
            .ForMember(x => x.Endereco,
                        opt => opt.MapFrom(origem => origem.TbcPfjendDesEndereco))
            .ForMember(x => x.EMail,
                        opt => opt.MapFrom(origem => origem.TbcPfje_mail))
            .ForMember(x => x.IETrabalho,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumInscEst))
            .ForMember(x => x.IM,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumInscMun))
            .ForMember(x => x.Ativo,
                        opt => opt.MapFrom(origem => true))
            .ForMember(x => x.Celular,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumCelular))
            .ForMember(x => x.DataCadastro,
                        opt => opt.MapFrom(origem => origem.TbcPfjdtaCadastro))
            .ForMember(x => x.DDDCelular,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumDddcelular))
            .ForMember(x => x.DDDFax,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumDddfax))
            .ForMember(x => x.DDDTelCom,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumDddcom))
            .ForMember(x => x.DDDTelRes,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumDddres))
            .ForMember(x => x.Fax,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumFax))
            .ForMember(x => x.Numero,
                        opt => opt.MapFrom(origem => origem.TbcPfjendNum))
            .ForMember(x => x.TelComercial,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumTelcom))
            .ForMember(x => x.TelResidencial,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumTelres))
            .ForMember(x => x.Unidade,
                        opt => opt.MapFrom(origem => 00))
            .ForMember(x => x.UFIETrabalho,
                        opt => opt.MapFrom(origem => origem.TbcPfjendNomEstado))
            .ForMember(x => x.FinalidadeIE,
                        opt => opt.MapFrom(origem => origem.TbcPfjflgIeContrib ? 3 : 1))
            .ForMember(x => x.FinalidadeIM,
                        opt => opt.MapFrom(origem => origem.TbcPfjflgIcfinalidade))
            .ForMember(x => x.IsUsuarioFinal,
                        opt => opt.MapFrom(origem => 1))
            .ForMember(x => x.Complemento,
                        opt => opt.MapFrom(origem => origem.TbcPfjendDesCompend))
            .ForMember(x => x.Contato,
                        opt => opt.MapFrom(origem => origem.TbcPfjcliNomContato))
            .ForMember(x => x.TipoCliente,
                        opt => opt.MapFrom(origem => 0))
            .ForMember(x => x.TipoMunicipioIBGE,
                        opt => opt.MapFrom(origem => origem.TbcPfjendCodCidadeIbge.ToString()))
            .ForMember(x => x.TipoUFIBGE,
                        opt => opt.MapFrom(origem => origem.TbcPfjendCodIbge))
            .ForMember(x => x.UltimaCompra,
                        opt => opt.MapFrom(origem => origem.TbcPfjdtaUltimaCompra))
            .ForMember(x => x.ValorChequeAberto,
                        opt => opt.MapFrom(origem => origem.TbcPfjperMaxChequeDevol ?? 0))
            .ForMember(x => x.ValorUltimaCompra, opt => opt.MapFrom(origem => origem.TbcPfjvlrUltimaCompra ?? 0))
            .ForMember(x => x.ValorValeAberto,
                        opt => opt.MapFrom(origem => origem.TbcPfjperMaxValeAberto ?? 0))

            .ForMember(x => x.Contato,
                        opt => opt.MapFrom(origem => origem.TbcPfjcliNomContato))
            .ForMember(x => x.Dados,
                        opt => opt.MapFrom((origem, _, _, context) =>
                            context.Mapper.Map<TbcPfjView, DadosCadastroCliFor>(origem)))
            .ForMember(x => x.Endereco, opt => opt.MapFrom((origem, _, _, context) =>
                            context.Mapper.Map<TbcPfjView, EnderecoCliFor>(origem)))

            .ForMember(x => x.CPFGestor,
                        opt => opt.MapFrom(origem => origem.TbcPfjcodCpfagenteRet))
            .ForMember(x => x.Numero1,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumInscSuframa))
            .ForMember(x => x.CNPJ1,
                        opt => opt.MapFrom(origem => origem.TbcPfjcodCnpjagenteRet))
            .ForMember(x => x.Complemento1,
                        opt => opt.MapFrom(origem => origem.TbcPfjendDesBairro))

            .ForMember(x => x.DataCadastro1,
                        opt => opt.MapFrom(origem => origem.TbcPfjdtaCadastro))
            .ForMember(x => x.Descricao,
                        opt => opt.MapFrom(origem => origem.TbcPfjnomRazao))
            .ForMember(x => x.email,
                        opt => opt.MapFrom(origem => origem.TbcPfje_mail))
            .ForMember(x => x.CodigoMunicipio,
                        opt => opt.MapFrom(origem => origem.TbcPfjendCodScpCidade))
            .ForMember(x => x.URL,
                        opt => opt.MapFrom(origem => origem.TbcPfjdesEnderecoWab))
            .ForMember(x => x.Observacao,
                        opt => opt.MapFrom(origem => origem.TbcPfjdesObservacao))
            .ForMember(x => x.ClientePreferencial,
                        opt => opt.MapFrom(origem => origem.TbcPfjcliPreferencial))
            .ForMember(x => x.Nome,
                        opt => opt.MapFrom(origem => origem.TbcPfjnomRazao))
            .ForMember(x => x.Nome1,
                        opt => opt.MapFrom(origem => origem.TbcPfjnomRazao))
            .ForMember(x => x.PercentualMaximoChequeDevolvidas,
                        opt => opt.MapFrom(origem => origem.TbcPfjperMaxChequeDevol ?? 0))
            .ForMember(x => x.ValorChequeDevolvida,
                        opt => opt.MapFrom(origem => origem.TbcPfjvlrMaxChequesDevol ?? 0))
            ;

        // Same registration view to CadastroCliForCommand. This map covers only the second block
        // of FornecedorCommand's members, but here CNPJ reads the retention agent's CNPJ, not
        // TbcPfjcodCgc. Keep the two maps aligned member by member if either changes.
        CreateMap<TbcPfjView, CadastroCliForCommand>()
            .ForMember(x => x.CPFGestor,
                        opt => opt.MapFrom(origem => origem.TbcPfjcodCpfagenteRet))
            .ForMember(x => x.Numero1,
                        opt => opt.MapFrom(origem => origem.TbcPfjnumInscSuframa))
            .ForMember(x => x.CNPJ,
                        opt => opt.MapFrom(origem => origem.TbcPfjcodCnpjagenteRet))
            .ForMember(x => x.Complemento1,
                        opt => opt.MapFrom(origem => origem.TbcPfjendDesBairro))
            .ForMember(x => x.DataCadastro,
                        opt => opt.MapFrom(origem => origem.TbcPfjdtaCadastro))
            .ForMember(x => x.Descricao,
                        opt => opt.MapFrom(origem => origem.TbcPfjnomRazao))
            .ForMember(x => x.email,
                        opt => opt.MapFrom(origem => origem.TbcPfje_mail))
            .ForMember(x => x.CodigoMunicipio,
                        opt => opt.MapFrom(origem => origem.TbcPfjendCodScpCidade))
            .ForMember(x => x.URL,
                        opt => opt.MapFrom(origem => origem.TbcPfjdesEnderecoWab))
            .ForMember(x => x.Observacao,
                        opt => opt.MapFrom(origem => origem.TbcPfjdesObservacao))
            .ForMember(x => x.ClientePreferencial,
                        opt => opt.MapFrom(origem => origem.TbcPfjcliPreferencial))
            .ForMember(x => x.Nome,
                        opt => opt.MapFrom(origem => origem.TbcPfjnomRazao))
            .ForMember(x => x.Nome1,
                        opt => opt.MapFrom(origem => origem.TbcPfjnomRazao))
            .ForMember(x => x.PercentualMaximoChequeDevolvidas,
                        opt => opt.MapFrom(origem => origem.TbcPfjperMaxChequeDevol ?? 0))
            .ForMember(x => x.ValorChequeDevolvida,
                        opt => opt.MapFrom(origem => origem.TbcPfjvlrMaxChequesDevol ?? 0))
            ;

        // Only Bairro is configured explicitly. Other EnderecoCliFor members rely on AutoMapper's
        // name matching against TbcPfjView.
        CreateMap<TbcPfjView, EnderecoCliFor>()
            .ForMember(x => x.Bairro,
                        opt => opt.MapFrom(origem => origem.TbcPfjendDesBairro))
              ;

        // Dates and e-mail are configured explicitly. Remaining members rely on name matching.
        CreateMap<TbcPfjView, DadosCadastroCliFor>()
            .ForMember(x => x.DataAlteracao,
                        opt => opt.MapFrom(origem => origem.TbcPfjdtaAtualAlteracaoWeb))
            .ForMember(x => x.DataCadastro,
                        opt => opt.MapFrom(origem => origem.TbcPfjdtaCadastro))
            .ForMember(x => x.email,
                        opt => opt.MapFrom(origem => origem.TbcPfje_mail))
            ;
    }
}
