/*
 * Defines AutoMapper conversions, in both directions, between the LnfNotaFiscalSaida entity graph
 * and the AddNotaFiscalSaidaCommand models. The header map reads fields from the nested
 * LcfTipoDocumentoFiscal, LcfPessoaFilial and LcfPessoa objects, and passes the
 * LnfNotaFiscalItemSaidas collection on to the item maps. Item lists go through hand-written
 * converters, one for each direction. Tax rows become a single AddImpostoCommand by looking up, on
 * each row's LcfImposto, the first LcfImpostoRegras entry whose IdImposto matches the row's own.
 * Every map is registered in the constructor, so all of them exist once AutoMapper loads this
 * profile into its configuration.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.NotaFiscalSaida;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome
{
    /// <summary>
    /// An AutoMapper profile whose only content is the map registrations made in its constructor;
    /// it keeps no state between mapping calls.
    /// </summary>
    public class LnfNotaFiscalSaidaInputProfile : Profile
    {
        /// <summary>
        /// The constructor only registers maps. AutoMapper builds and runs them later, when a
        /// mapper created from a configuration containing this profile maps an object, so none of
        /// the lambdas below execute here.
        /// </summary>
        public LnfNotaFiscalSaidaInputProfile()
        {
            // LcfTipoDocumentoFiscal supplies NumeroSerie, EspecieNF, ModeloNotaFiscal and ModNF.
            // LcfPessoaFilial.LcfPessoaEndereco.Cpf fills both CnpjCpf and EmpresaCGC, while UF
            // comes from LcfPessoa. Emissao and DataHoraMovimento get the same DataHoraSaida text,
            // passed through TrimSecondsFromDateTime and formatted on a 24-hour clock. Status is
            // the constant '1' whatever the source. NumeroUnicoNFe joins DescTipoDocumentoFiscal,
            // DefaultNumeroSerie and NumeroNotaFiscal with no separator, so "A", 2 and 345 give
            // "A2345". IdNFeSefaz and IdNFe both copy ChaveNFe. ReverseMap carries plain property
            // paths back, but not the formatted dates, the constant or the joined number.
            CreateMap<LnfNotaFiscalSaida, AddNotaFiscalSaidaCommand>()
                .ForMember(d => d.NumeroNF,                 opt => opt.MapFrom(s => s.NumeroNotaFiscal))
                .ForMember(d => d.NumeroEmpresa,            opt => opt.MapFrom(s => s.IdEmpresa))
                .ForMember(d => d.NumeroSerie,              opt => opt.MapFrom(s => s.LcfTipoDocumentoFiscal.DefaultNumeroSerie))
                .ForMember(d => d.EspecieNF,                opt => opt.MapFrom(s => s.LcfTipoDocumentoFiscal.SiglaDocumentoFiscal))
                .ForMember(d => d.CnpjCpf,                  opt => opt.MapFrom(s => s.LcfPessoaFilial.LcfPessoaEndereco.Cpf))
                .ForMember(d => d.Emissao,                  opt => opt.MapFrom(s => s.DataHoraSaida.TrimSecondsFromDateTime().ToString("yyyy-MM-dd HH:mm:ss")))
                .ForMember(d => d.DataHoraMovimento,        opt => opt.MapFrom(s => s.DataHoraSaida.TrimSecondsFromDateTime().ToString("yyyy-MM-dd HH:mm:ss")))
                .ForMember(d => d.ModeloNotaFiscal,         opt => opt.MapFrom(s => s.LcfTipoDocumentoFiscal.DescTipoDocumentoFiscal))
                .ForMember(d => d.Status,                   opt => opt.MapFrom(s => '1'))
                .ForMember(d => d.NumeroUnicoNFe,           opt => opt.MapFrom(s => $"{s.LcfTipoDocumentoFiscal.DescTipoDocumentoFiscal}{s.LcfTipoDocumentoFiscal.DefaultNumeroSerie}{s.NumeroNotaFiscal}"))
                .ForMember(d => d.EmpresaCGC,               opt => opt.MapFrom(s => s.LcfPessoaFilial.LcfPessoaEndereco.Cpf))
                .ForMember(d => d.ModNF,                    opt => opt.MapFrom(s => s.LcfTipoDocumentoFiscal.DefaultNumeroModelo))
                .ForMember(d => d.IdCliente,                opt => opt.MapFrom(s => s.IdPessoa))
                .ForMember(d => d.IdNFeSefaz,               opt => opt.MapFrom(s => s.ChaveNFe))
                .ForMember(d => d.CfopNF,                   opt => opt.MapFrom(s => s.CodigoCFOP))
                .ForMember(d => d.UF,                       opt => opt.MapFrom(s => s.LcfPessoa.LcfPessoaEndereco.CodEstado))
                .ForMember(d => d.IdNFe,                    opt => opt.MapFrom(s => s.ChaveNFe))
                .ForMember(d => d.ItensNota,                opt => opt.MapFrom(s => s.LnfNotaFiscalItemSaidas))
                .ForMember(d => d.Impostos,                 opt => opt.MapFrom(s => s.LnfNotaFiscalItemSaidas))
                .ReverseMap();

            // Pairs AddNotaFiscalSaidaItemCommand with the item entity using AutoMapper's
            // name-matching conventions alone. This is a different type from the
            // AddItensNotaCommand handled by the list converters below. Any member whose name has
            // no match on the other side stays unmapped in both directions.
            CreateMap<AddNotaFiscalSaidaItemCommand, LnfNotaFiscalItemSaida>().ReverseMap();

            // Converts command items into invoice item entities. A null list gives an empty list,
            // never null. The discount goes into ValorDescontoItem and any other extra cost charged
            // on top into ValorDespesa. For example, a discount of 5.0 and extra costs of 2.0 store
            // 5.0 and 2.0. TipoNF is always "S". The product code fills both CodigoItem and DbItemMov, and
            // ValorTotal fills both ValorItem and ValorContabil.
            CreateMap<List<AddItensNotaCommand>, List<LnfNotaFiscalItemSaida>>()
                .ConvertUsing(src => src != null ? src.Select(s =>
                    {
                        // Each element must be non-null, because s is dereferenced without a
                        // check. ValorUnitario, ValorBrutoItem, QuantidadeNota and ValorContabil
                        // are assigned as they are, while the other amounts go through
                        // Convert.ToDecimal. For a double input, a NaN, an infinity or a magnitude
                        // beyond decimal's range makes that call throw OverflowException, which
                        // ends the whole list conversion. ToList builds the result eagerly, so
                        // each element is converted before the mapper returns.
                        return new LnfNotaFiscalItemSaida
                        {
                            IdItemFiscal = s.NumeroItem,
                            CodigoItem = s.CodigoProduto,
                            ValorUnitario = s.PrecoUnitario,
                            ValorBrutoItem = s.ValorBrutoProdutos,
                            QuantidadeNota = s.QuantidadeDevolvida,
                            ValorDescontoItem = System.Convert.ToDecimal(s.ValorDesconto),
                            ValorDespesa = System.Convert.ToDecimal(s.ValorDespesasAcessorias),
                            ValorFrete = System.Convert.ToDecimal(s.ValorFrete),
                            ValorSeguro = System.Convert.ToDecimal(s.ValorSeguro),
                            DbItemMov = s.CodigoProduto,
                            TipoNF = "S",
                            ValorItem = System.Convert.ToDecimal(s.ValorTotal),
                            ValorContabil = s.ValorTotal
                        };
                    }).ToList() : new List<LnfNotaFiscalItemSaida>());            

            // Converts invoice item entities back into command items. A null list gives an empty
            // list. Nullable numbers fall back to 0 through ??. PesoLiquido is cast directly, with
            // no fallback. PesoBruto is always 0. ValorDesconto is read from ValorDescontoItem and
            // ValorDespesasAcessorias from ValorDespesa, and ValorTotal and ValorTotalTributos are
            // both read from ValorItem.
            CreateMap<List<LnfNotaFiscalItemSaida>, List<AddItensNotaCommand>>()
                .ConvertUsing(src => src != null ? src.Select(s =>
                    {
                        return new AddItensNotaCommand
                        {                            
                            NumeroItem = s.IdItemFiscal ?? 0,
                            CodigoProduto = s.CodigoItem,
                            PrecoUnitario = s.ValorUnitario ?? 0.0,
                            ValorBrutoProdutos = s.ValorBrutoItem ?? 0.0,
                            QuantidadeDevolvida = s.QuantidadeNota ?? 0.0,
                            ValorDesconto = System.Convert.ToDouble(s?.ValorDescontoItem ?? 0),
                            ValorDespesasAcessorias = System.Convert.ToDouble(s?.ValorDespesa ?? 0),
                            ValorFrete = System.Convert.ToDouble(s?.ValorFrete ?? 0),
                            ValorSeguro = System.Convert.ToDouble(s?.ValorSeguro ?? 0),
                            ValorTotal = System.Convert.ToDouble(s?.ValorItem ?? 0),
                            ValorTotalTributos = System.Convert.ToDouble(s?.ValorItem ?? 0),
                            PesoBruto = 0,
                            PesoLiquido = (double) s.PesoLiquido,
                            Impostos = s.LnfNotaFiscalItemSaidaImpostos
                        };
                    }).ToList() : new List<AddItensNotaCommand>());

            // Collapses a list of tax rows into one AddImpostoCommand. Only the first row is read,
            // so a list of several rows with different IdImposto values gives the same result as
            // its first row alone. A null or empty list maps to null rather than to a command with
            // empty groups.
            CreateMap<List<LnfNotaFiscalItemSaidaImposto>, AddImpostoCommand>()
                .ConvertUsing((src, dest) =>
                {
                    // Count is tested before src[0] is read; indexing an empty list would
                    // otherwise throw ArgumentOutOfRangeException.
                    if (src == null || src.Count == 0)
                        return null;

                    // Every field below comes from the first LcfImpostoRegras entry whose
                    // IdImposto equals this row's IdImposto. If LcfImposto, its rule list or a
                    // matching rule is missing, the ?. chain yields null for that field.
                    var primeiroItem = src[0];

                    // Several fields share one source. BaseCalculoICMS and ValorBaseTributadoICMS
                    // both take BaseCalculoICMS; ValorBaseICMSST and BaseCalculoICMSST take
                    // BaseCalculoICMSST; ValorFCPST and PercentualFCPST take ValorFCP;
                    // ValorFCPSTRetido and ValorRetidoFCPST take ValorFCPRetido; BaseCalculoIPI
                    // and ValorBaseTributadoIPI take BaseCalculoIPI; ValorISSQN and ValorISSRetido
                    // take ValorISS. Only ValorICMSUFRemetente falls back to 0 through ??.
                    // Convert.ToInt32 turns a null code into 0, so a missing rule and a code of 0
                    // yield the same value. The rule search runs again for each field, over the
                    // same list with the same key.
                    var impostos = new AddImpostoCommand
                    {
                        Icms = new AddIcmsCommand
                        {
                            ValorICMSUFRemetente = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorPartilhaRemetente ?? 0,
                            SituacaoTributariaICMSTabA = Convert.ToInt32(primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.CodigoTributarioICMSOrigem),
                            SituacaoTributariaICMSTabB = Convert.ToInt32(primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.CodigoTributarioICMSTributacao),
                            BaseCalculoICMS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoICMS,
                            AliquotaICMS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.AliquotaICMS,
                            AliquotaReducaoICMS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.AliquotaReducaoBaseCalculoICMS,
                            ValorBaseTributadoICMS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoICMS,
                            ValorBaseIsentoICMS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorIsentoBaseCalculoICMS
                        },
                        Icmsst = new AddIcmsstCommand
                        {
                            ValorBaseICMSST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoICMSST,
                            ValorICMSST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorICMSST,
                            ValorICMSSTNaoTributado = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorIsentoBaseCalculoICMSST,
                            ValorFCPST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorFCP,
                            ValorFCPSTRetido = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorFCPRetido,
                            BaseCalculoICMSST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoICMSST,
                            AliquotaMarkup = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.MargemLucro,
                            AliquotaICMSST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.AliquotaICMSST,
                            ValorNaoTributadoICMSST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorOutrasBasesCalculoICMSST,
                            BaseCalculoFCPST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoFCP,
                            PercentualFCPST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorFCP,
                            BaseCalculoRetidoFCPST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoFCPST,
                            PercentualRetidoFCPST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorFCPST,
                            ValorRetidoFCPST = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorFCPRetido
                        },
                        Ipi = new AddIpiCommand
                        {
                            ValorIPI = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorIPI,
                            ValorIPIDevolvido = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorIPIDevolvido,
                            BaseCalculoIPI = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoIPI,
                            AliquotaIPI = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.AliquotaIPI,
                            ValorDevolvidoIPI = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorOutrasBasesCalculoIPI,
                            ValorBaseTributadoIPI = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoIPI
                        },
                        Pis = new AddPisCommand
                        {
                            ValorPIS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorPIS,
                            SituacaoTributariaPIS = Convert.ToInt32(primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.CodigoTributarioPIS),
                            BaseCalculoPIS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoPIS,
                            AliquotaPIS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.AliquotaPIS,
                        },
                        Cofins = new AddCofinsCommand
                        {
                            ValorCOFINS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorCOFINS,
                            SituacaoTributariaCOFINS = Convert.ToInt32(primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.CodigoTributarioCOFINS),
                            BaseCalculoCOFINS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoCOFINS,
                            AliquotaCOFINS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.AliquotaCOFINS,
                        },
                        Inss = new AddInssCommand
                        {
                            ValorINSS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorINSS,
                            BaseCalculoINSS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoINSS,
                            AliquotaINSS = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.AliquotaINSS,
                        },
                        Issqn = new AddIssqnCommand
                        {
                            ValorISSQN = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorISS,
                            BaseCalculoISSQN = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.BaseCalculoISS,
                            AliquotaISSQN = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.AliquotaISS,
                            ValorISSRetido = primeiroItem.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == primeiroItem.IdImposto)?.ValorISS
                        }
                    };                    

                    // The returned command always carries all seven groups, even when no rule
                    // matched and most of their fields are null.
                    return impostos;
                });

            // Converts a single tax row with the same field pairings and fallbacks as the list
            // converter above. The rules are keyed on src.IdImposto rather than on a first list
            // element. Only this row's own LcfImposto rules are read, so the resulting command
            // depends on nothing outside src.
            CreateMap<LnfNotaFiscalItemSaidaImposto, AddImpostoCommand>()
                .ConvertUsing((src, dest) =>
                {
                    // A null row maps to null, just as a null or empty list does in the list
                    // converter.
                    if (src == null)
                        return null;

                    // AliquotaMarkup takes MargemLucro, BaseCalculoFCPST takes BaseCalculoFCP,
                    // BaseCalculoRetidoFCPST takes BaseCalculoFCPST, and PercentualRetidoFCPST
                    // takes ValorFCPST. ValorDevolvidoIPI takes ValorOutrasBasesCalculoIPI, while
                    // ValorIPIDevolvido takes ValorIPIDevolvido. For example, a matched rule with
                    // ValorFCP 3.5 puts 3.5 into both ValorFCPST and PercentualFCPST. These
                    // pairings are written out identically in both tax converters, so keeping them
                    // in step means editing both.
                    var impostos = new AddImpostoCommand
                    {
                        Icms = new AddIcmsCommand
                        {
                            ValorICMSUFRemetente = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorPartilhaRemetente ?? 0,
                            SituacaoTributariaICMSTabA = Convert.ToInt32(src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.CodigoTributarioICMSOrigem),
                            SituacaoTributariaICMSTabB = Convert.ToInt32(src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.CodigoTributarioICMSTributacao),
                            BaseCalculoICMS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoICMS,
                            AliquotaICMS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.AliquotaICMS,
                            AliquotaReducaoICMS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.AliquotaReducaoBaseCalculoICMS,
                            ValorBaseTributadoICMS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoICMS,
                            ValorBaseIsentoICMS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorIsentoBaseCalculoICMS
                        },
                        Icmsst = new AddIcmsstCommand
                        {
                            ValorBaseICMSST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoICMSST,
                            ValorICMSST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorICMSST,
                            ValorICMSSTNaoTributado = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorIsentoBaseCalculoICMSST,
                            ValorFCPST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorFCP,
                            ValorFCPSTRetido = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorFCPRetido,
                            BaseCalculoICMSST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoICMSST,
                            AliquotaMarkup = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.MargemLucro,
                            AliquotaICMSST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.AliquotaICMSST,
                            ValorNaoTributadoICMSST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorOutrasBasesCalculoICMSST,
                            BaseCalculoFCPST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoFCP,
                            PercentualFCPST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorFCP,
                            BaseCalculoRetidoFCPST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoFCPST,
                            PercentualRetidoFCPST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorFCPST,
                            ValorRetidoFCPST = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorFCPRetido
                        },
                        Ipi = new AddIpiCommand
                        {
                            ValorIPI = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorIPI,
                            ValorIPIDevolvido = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorIPIDevolvido,
                            BaseCalculoIPI = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoIPI,
                            AliquotaIPI = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.AliquotaIPI,
                            ValorDevolvidoIPI = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorOutrasBasesCalculoIPI,
                            ValorBaseTributadoIPI = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoIPI
                        },
                        Pis = new AddPisCommand
                        {
                            ValorPIS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorPIS,
                            SituacaoTributariaPIS = Convert.ToInt32(src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.CodigoTributarioPIS),
                            BaseCalculoPIS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoPIS,
                            AliquotaPIS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.AliquotaPIS,
                        },
                        Cofins = new AddCofinsCommand
                        {
                            ValorCOFINS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorCOFINS,
                            SituacaoTributariaCOFINS = Convert.ToInt32(src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.CodigoTributarioCOFINS),
                            BaseCalculoCOFINS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoCOFINS,
                            AliquotaCOFINS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.AliquotaCOFINS,
                        },
                        Inss = new AddInssCommand
                        {
                            ValorINSS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorINSS,
                            BaseCalculoINSS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoINSS,
                            AliquotaINSS = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.AliquotaINSS,
                        },
                        Issqn = new AddIssqnCommand
                        {
                            ValorISSQN = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorISS,
                            BaseCalculoISSQN = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.BaseCalculoISS,
                            AliquotaISSQN = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.AliquotaISS,
                            ValorISSRetido = src.LcfImposto?.LcfImpostoRegras?.FirstOrDefault(x => x.IdImposto == src.IdImposto)?.ValorISS
                        }
                    };

                    // Each call builds a new command; nothing is cached or shared between rows.
                    return impostos;
                });
        }
    }
}
