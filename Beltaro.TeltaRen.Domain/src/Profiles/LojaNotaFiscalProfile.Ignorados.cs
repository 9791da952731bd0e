/*
 * Registers AutoMapper maps that turn incoming note commands into the entities `LojaNotaFiscal`,
 * `LojaNotaFiscalItem` and `LojaNotaFiscalImposto`, with two command types per entity: an Add
 * command and a plain command. Each pair carries the same member rules, so a change to one map
 * normally has to be repeated in its twin. Destination members not named here are filled by
 * AutoMapper's name convention, and named members follow one of four patterns. Nullable amounts
 * become 0 and nullable flags become false. A missing issue date becomes the local clock time.
 * Transport type is narrowed to a byte. Everything marked Ignore is left as the destination
 * already had it.
 */
using System;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using AutoMapper;

namespace Beltaro.TeltaRen.Domain.Profiles
{
    /// <summary>
    /// AutoMapper discovers `Profile` subclasses when they are added to a `MapperConfiguration`,
    /// either explicitly or by assembly scanning, and keeps the maps they declare for the lifetime
    /// of that configuration; the class holds no state of its own beyond those maps.
    /// </summary>
    public class LojaNotaFiscalProfile : Profile
    {
        /// <summary>
        /// All maps are declared here because AutoMapper builds its type maps from the calls made
        /// while a profile is constructed; the order of the `CreateMap` calls does not matter,
        /// since each registers an independent source and destination pair.
        /// </summary>
        public LojaNotaFiscalProfile()
        {
            CreateMap<AddLojaNotaFiscalCommand, LojaNotaFiscal>()
                .ForMember(o => o.IdLojaNotaFiscal, o => o.Ignore())
                .ForMember(o => o.CodigoStatus, o => o.Ignore())
                .ForMember(o => o.CodigoCredenciadoraCartao, o => o.Ignore())
                .ForMember(o => o.QuantidadeParcelasDestaFatura, o => o.Ignore())
                .ForMember(o => o.ChaveUtilizacao, o => o.Ignore())
                .ForMember(o => o.DataRegistro, o => o.Ignore())
                .ForMember(o => o.DataRatificado, o => o.Ignore())
                .ForMember(o => o.VersaoRegistro, o => o.Ignore())
                .ForMember(o => o.ValorDespesasAcessorias, o => o.MapFrom(x => x.ValorDespesasAcessorias ?? 0))
                .ForMember(o => o.ValorFrete, o => o.MapFrom(x => x.ValorFrete ?? 0))
                .ForMember(o => o.ValorDesconto, o => o.MapFrom(x => x.ValorDesconto ?? 0))
                .ForMember(o => o.ValorOutros, o => o.MapFrom(x => x.ValorOutros ?? 0))
                .ForMember(o => o.ValorSeguro, o => o.MapFrom(x => x.ValorSeguro ?? 0))
                .ForMember(o => o.ValorPrestacaoServico, o => o.MapFrom(x => x.ValorPrestacaoServico ?? 0))
                .ForMember(o => o.ValorImportacao, o => o.MapFrom(x => x.ValorImportacao ?? 0))
                .ForMember(o => o.ValorMercadoria, o => o.MapFrom(x => x.ValorMercadoria ?? 0))
                .ForMember(o => o.DebitoAvulsoInformado, o => o.MapFrom(x => x.DebitoAvulsoInformado ?? false))
                .ForMember(o => o.CreditoAvulsoInformado, o => o.MapFrom(x => x.CreditoAvulsoInformado ?? false))
                .ForMember(o => o.OperacaoComConsumidorFinal, o => o.MapFrom(x => x.OperacaoComConsumidorFinal ?? false))
                .ForMember(o => o.ValorImpostoAgregado, o => o.MapFrom(x => x.ValorImpostoAgregar ?? 0))
                .ForMember(o => o.ValorIcmsAgregado, o => o.MapFrom(x => x.ValorIcmsAgregar ?? 0))
                .ForMember(o => o.ValorIcmsDesonerado, o => o.MapFrom(x => x.ValorIcmsDesonerado ?? 0))
                .ForMember(o => o.FatorRedutorIcms, o => o.Ignore())
                .ForMember(o => o.TipoTransporte, o => o.MapFrom(x => Convert.ToByte(x.TipoTransporte)))
                .ForMember(o => o.CstIPI, o => o.MapFrom(x => x.CSTIPI))
                .ForMember(o => o.DataLancamento, o => o.Ignore())
                .ForMember(o => o.DataEmissao, o => o.MapFrom(x => x.DataEmissao ?? DateTime.Now))
                .ForMember(o => o.DataChegada, o => o.Ignore())
                .ForMember(o => o.Chave, o => o.Ignore())
                .ForMember(o => o.NotasRelacionadas, o => o.Ignore())
                .ForMember(o => o.NaturezaOperacao, o => o.Ignore())
                .ForMember(o => o.IdNaturezaOperacao, o => o.Ignore())
                .ForMember(o => o.CodigoCancelamento, o => o.Ignore())
                .ForMember(o => o.DataCancelamento, o => o.Ignore())
                .ForMember(o => o.OrigemProduto, o => o.Ignore())
                .ForMember(o => o.NomePais, o => o.Ignore())
                .ForMember(o => o.AlteradoPontoVenda, o => o.Ignore())
                .ForMember(o => o.DataAlteracao, o => o.Ignore())
                .ForMember(o => o.CategoriaVeiculo, o => o.Ignore())
                .ForMember(o => o.ImagemCasoAvario, o => o.Ignore())
                .ForMember(o => o.CodigoFretePorConta, o => o.Ignore())
                .ForMember(o => o.IndicadorPresencaComprador, o => o.Ignore())
                .ForMember(o => o.Displayer, o => o.Ignore())
                .ForMember(o => o.TitulosReceber, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisPis, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisCofins, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisImpostoRetido, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisImpostos, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisItens, o => o.Ignore())
                .ForMember(o => o.NfseCnae, o => o.Ignore())
                .ForMember(o => o.TransferenciasOrigem, o => o.Ignore())
                .ForMember(o => o.IssqnAgregado, o => o.Ignore())
                .ForMember(o => o.BaseCalculoReducaoIcmsstagregar, o => o.Ignore())
                .ForMember(o => o.ValorImpostoAgregar, o => o.Ignore())
                .ForMember(o => o.ValorIcmsAgregar, o => o.Ignore())
                .ForMember(o => o.ModeloDocumentoFiscal01, o => o.Ignore())
                .ForMember(o => o.SerieDocumentoFiscal, o => o.Ignore())
                .ForMember(o => o.NumeroDocumentoFiscalConsulta, o => o.Ignore())
                .ForMember(o => o.NumeroFatura, o => o.Ignore())
                .ForMember(o => o.Safx2400, o => o.Ignore())
                .ForMember(o => o.BcictSane, o => o.Ignore())
                .ForMember(o => o.BcictrstSane, o => o.Ignore())
                .ForMember(o => o.ValorMercadoriaFrete, o => o.Ignore())
                .ForMember(o => o.AliquotaSimples, o => o.Ignore())
                .ForMember(o => o.CodigoTipoNotaFiscal, o => o.Ignore())
                .ForMember(o => o.IdFormulario, o => o.Ignore())
                .ForMember(o => o.Cfop, o => o.Ignore())
                .ForMember(o => o.CstIssqn, o => o.Ignore())
                .ForMember(o => o.CstIpi, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisReferenciadas, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisImpostoSeletivo, o => o.Ignore())
                .ForMember(o => o.BaseCalculoReducaoIcmsstagregado, o => o.Ignore())
                .ForMember(o => o.ValorFreteRetornoTroca, o => o.Ignore())
                .ForMember(o => o.AssinaturasDigitais, o => o.Ignore());

            // Builds a note item from the Add item command. `ValorAcrescimo`, `ValorOutros`,
            // `ValorDesconto`, `ValorSeguro` and `ValorFrete` turn null into 0, so a command with
            // only `ValorDesconto = 3` gives an item with 3 as its discount and 0 in the other
            // four. `IdLojaNotaFiscalItem`, `NumeroItem`, `DataNotaFiscal` and `DataRegistro` are
            // ignored, so item identity, sequence number and dates are not taken from the command
            // and must be set on the entity elsewhere if they are needed. Vehicle, fuel, medicine,
            // weapon, export and public purchase detail blocks, the `Produto` navigation and the
            // per-item tax collections are ignored as well, keeping the mapping to the flat item
            // values the command carries.
            CreateMap<AddLojaNotaFiscalItemCommand, LojaNotaFiscalItem>()
                .ForMember(o => o.IdLojaNotaFiscalItem, o => o.Ignore())
                .ForMember(o => o.DataRegistro, o => o.Ignore())
                .ForMember(o => o.DataNotaFiscal, o => o.Ignore())
                .ForMember(o => o.ValorAcrescimo, o => o.MapFrom(x => x.ValorAcrescimo ?? 0))
                .ForMember(o => o.ValorOutros, o => o.MapFrom(x => x.ValorOutros ?? 0))
                .ForMember(o => o.ValorDesconto, o => o.MapFrom(x => x.ValorDesconto ?? 0))
                .ForMember(o => o.ValorSeguro, o => o.MapFrom(x => x.ValorSeguro ?? 0))
                .ForMember(o => o.ValorFrete, o => o.MapFrom(x => x.ValorFrete ?? 0))
                .ForMember(o => o.NumeroItem, o => o.Ignore())
                .ForMember(o => o.DataCancelamento, o => o.Ignore())
                .ForMember(o => o.CodigoCancelamento, o => o.Ignore())
                .ForMember(o => o.ValorMercadoriaVendas, o => o.Ignore())
                .ForMember(o => o.ValorDespesasAcessoriasVendas, o => o.Ignore())
                .ForMember(o => o.Safx2400, o => o.Ignore())
                .ForMember(o => o.BcictSane, o => o.Ignore())
                .ForMember(o => o.BcictrstSane, o => o.Ignore())
                .ForMember(o => o.ValorMercadoriaFrete, o => o.Ignore())
                .ForMember(o => o.AliquotaSimples, o => o.Ignore())
                .ForMember(o => o.ImpostosIntegrados, o => o.Ignore())
                .ForMember(o => o.TipoItemSped, o => o.Ignore())
                .ForMember(o => o.DadosMedicamentoAnvisa, o => o.Ignore())
                .ForMember(o => o.DadosVeiculo, o => o.Ignore())
                .ForMember(o => o.ValorIpiMonetario, o => o.Ignore())
                .ForMember(o => o.QuantidadeImpostoMonetario, o => o.Ignore())
                .ForMember(o => o.DadosArmamento, o => o.Ignore())
                .ForMember(o => o.DadosCombustivel, o => o.Ignore())
                .ForMember(o => o.Chassi, o => o.Ignore())
                .ForMember(o => o.Renavam, o => o.Ignore())
                .ForMember(o => o.NotaFiscalItemNfrom, o => o.Ignore())
                .ForMember(o => o.ValorOutrasdespesas, o => o.Ignore())
                .ForMember(o => o.CstIpi, o => o.Ignore())
                .ForMember(o => o.DadosNotaFiscalIdentificacaoExportacao, o => o.Ignore())
                .ForMember(o => o.DadosNotaFiscalItemCompraPublica, o => o.Ignore())
                .ForMember(o => o.ImpostosItens, o => o.Ignore())
                .ForMember(o => o.Produto, o => o.Ignore());

            // Builds a tax row from the Add tax command. `ValorImposto`, `ValorBaseCalculo` and
            // `ValorImpostoOutros` become 0 when absent; for example, a base of 100 with no tax
            // value gives `ValorBaseCalculo` 100 and `ValorImposto` 0. The key
            // `LojaNotaFiscalImpostoId`, `CreditoPisCofins` and `DataRegistro` are left untouched
            // on the destination.
            CreateMap<AddLojaNotaFiscalImpostoCommand, LojaNotaFiscalImposto>()
                .ForMember(o => o.LojaNotaFiscalImpostoId, o => o.Ignore())
                .ForMember(o => o.ValorImposto, o => o.MapFrom(x => x.ValorImposto ?? 0))
                .ForMember(o => o.ValorBaseCalculo, o => o.MapFrom(x => x.ValorBaseCalculo ?? 0))
                .ForMember(o => o.ValorImpostoOutros, o => o.MapFrom(x => x.ValorImpostoOutros ?? 0))
                .ForMember(o => o.CreditoPisCofins, o => o.Ignore())
                .ForMember(o => o.DataRegistro, o => o.Ignore());

            // Header map for `LojaNotaFiscalCommand`, using the same rules as the Add header map
            // above: ignored identifiers, dates and navigations; zero and false defaults; byte
            // conversion of `TipoTransporte`, which throws on out-of-range values; and
            // `DateTime.Now` when the issue date is missing. Because both command types produce
            // the same entity, a member added to `LojaNotaFiscal` needs a matching rule in both
            // maps, or configuration validation will report it as unmapped in whichever map lacks
            // it. As above, items and taxes are not carried by this map and go through the two
            // maps that follow.
            CreateMap<LojaNotaFiscalCommand, LojaNotaFiscal>()
                .ForMember(o => o.IdLojaNotaFiscal, o => o.Ignore())
                .ForMember(o => o.CodigoStatus, o => o.Ignore())
                .ForMember(o => o.CodigoCredenciadoraCartao, o => o.Ignore())
                .ForMember(o => o.QuantidadeParcelasDestaFatura, o => o.Ignore())
                .ForMember(o => o.ChaveUtilizacao, o => o.Ignore())
                .ForMember(o => o.DataRegistro, o => o.Ignore())
                .ForMember(o => o.DataRatificado, o => o.Ignore())
                .ForMember(o => o.VersaoRegistro, o => o.Ignore())
                .ForMember(o => o.ValorDespesasAcessorias, o => o.MapFrom(x => x.ValorDespesasAcessorias ?? 0))
                .ForMember(o => o.ValorFrete, o => o.MapFrom(x => x.ValorFrete ?? 0))
                .ForMember(o => o.ValorDesconto, o => o.MapFrom(x => x.ValorDesconto ?? 0))
                .ForMember(o => o.ValorOutros, o => o.MapFrom(x => x.ValorOutros ?? 0))
                .ForMember(o => o.ValorSeguro, o => o.MapFrom(x => x.ValorSeguro ?? 0))
                .ForMember(o => o.ValorPrestacaoServico, o => o.MapFrom(x => x.ValorPrestacaoServico ?? 0))
                .ForMember(o => o.ValorImportacao, o => o.MapFrom(x => x.ValorImportacao ?? 0))
                .ForMember(o => o.ValorMercadoria, o => o.MapFrom(x => x.ValorMercadoria ?? 0))
                .ForMember(o => o.DebitoAvulsoInformado, o => o.MapFrom(x => x.DebitoAvulsoInformado ?? false))
                .ForMember(o => o.CreditoAvulsoInformado, o => o.MapFrom(x => x.CreditoAvulsoInformado ?? false))
                .ForMember(o => o.OperacaoComConsumidorFinal, o => o.MapFrom(x => x.OperacaoComConsumidorFinal ?? false))
                .ForMember(o => o.ValorImpostoAgregado, o => o.MapFrom(x => x.ValorImpostoAgregar ?? 0))
                .ForMember(o => o.ValorIcmsAgregado, o => o.MapFrom(x => x.ValorIcmsAgregar ?? 0))
                .ForMember(o => o.ValorIcmsDesonerado, o => o.MapFrom(x => x.ValorIcmsDesonerado ?? 0))
                .ForMember(o => o.FatorRedutorIcms, o => o.Ignore())
                .ForMember(o => o.TipoTransporte, o => o.MapFrom(x => Convert.ToByte(x.TipoTransporte)))
                .ForMember(o => o.CstIPI, o => o.MapFrom(x => x.CSTIPI))
                .ForMember(o => o.DataLancamento, o => o.Ignore())
                .ForMember(o => o.DataEmissao, o => o.MapFrom(x => x.DataEmissao ?? DateTime.Now))
                .ForMember(o => o.DataChegada, o => o.Ignore())
                .ForMember(o => o.Chave, o => o.Ignore())
                .ForMember(o => o.NotasRelacionadas, o => o.Ignore())
                .ForMember(o => o.NaturezaOperacao, o => o.Ignore())
                .ForMember(o => o.IdNaturezaOperacao, o => o.Ignore())
                .ForMember(o => o.CodigoCancelamento, o => o.Ignore())
                .ForMember(o => o.DataCancelamento, o => o.Ignore())
                .ForMember(o => o.OrigemProduto, o => o.Ignore())
                .ForMember(o => o.NomePais, o => o.Ignore())
                .ForMember(o => o.AlteradoPontoVenda, o => o.Ignore())
                .ForMember(o => o.DataAlteracao, o => o.Ignore())
                .ForMember(o => o.CategoriaVeiculo, o => o.Ignore())
                .ForMember(o => o.ImagemCasoAvario, o => o.Ignore())
                .ForMember(o => o.CodigoFretePorConta, o => o.Ignore())
                .ForMember(o => o.IndicadorPresencaComprador, o => o.Ignore())
                .ForMember(o => o.Displayer, o => o.Ignore())
                .ForMember(o => o.TitulosReceber, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisPis, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisCofins, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisImpostoRetido, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisImpostos, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisItens, o => o.Ignore())
                .ForMember(o => o.NfseCnae, o => o.Ignore())
                .ForMember(o => o.TransferenciasOrigem, o => o.Ignore())
                .ForMember(o => o.IssqnAgregado, o => o.Ignore())
                .ForMember(o => o.BaseCalculoReducaoIcmsstagregar, o => o.Ignore())
                .ForMember(o => o.ValorImpostoAgregar, o => o.Ignore())
                .ForMember(o => o.ValorIcmsAgregar, o => o.Ignore())
                .ForMember(o => o.ModeloDocumentoFiscal01, o => o.Ignore())
                .ForMember(o => o.SerieDocumentoFiscal, o => o.Ignore())
                .ForMember(o => o.NumeroDocumentoFiscalConsulta, o => o.Ignore())
                .ForMember(o => o.NumeroFatura, o => o.Ignore())
                .ForMember(o => o.Safx2400, o => o.Ignore())
                .ForMember(o => o.BcictSane, o => o.Ignore())
                .ForMember(o => o.BcictrstSane, o => o.Ignore())
                .ForMember(o => o.ValorMercadoriaFrete, o => o.Ignore())
                .ForMember(o => o.AliquotaSimples, o => o.Ignore())
                .ForMember(o => o.CodigoTipoNotaFiscal, o => o.Ignore())
                .ForMember(o => o.IdFormulario, o => o.Ignore())
                .ForMember(o => o.Cfop, o => o.Ignore())
                .ForMember(o => o.CstIssqn, o => o.Ignore())
                .ForMember(o => o.CstIpi, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisReferenciadas, o => o.Ignore())
                .ForMember(o => o.NotasFiscaisImpostoSeletivo, o => o.Ignore())
                .ForMember(o => o.BaseCalculoReducaoIcmsstagregado, o => o.Ignore())
                .ForMember(o => o.ValorFreteRetornoTroca, o => o.Ignore())
                .ForMember(o => o.AssinaturasDigitais, o => o.Ignore());

            // Item map for `LojaNotaFiscalItemCommand`, with the same rules as the Add item map.
            // The five charge and discount amounts default to 0 when null, and identity,
            // numbering, dates, detail blocks and the product navigation are ignored, so the
            // command's values reach only the members matched by name.
            CreateMap<LojaNotaFiscalItemCommand, LojaNotaFiscalItem>()
                .ForMember(o => o.IdLojaNotaFiscalItem, o => o.Ignore())
                .ForMember(o => o.DataRegistro, o => o.Ignore())
                .ForMember(o => o.DataNotaFiscal, o => o.Ignore())
                .ForMember(o => o.ValorAcrescimo, o => o.MapFrom(x => x.ValorAcrescimo ?? 0))
                .ForMember(o => o.ValorOutros, o => o.MapFrom(x => x.ValorOutros ?? 0))
                .ForMember(o => o.ValorDesconto, o => o.MapFrom(x => x.ValorDesconto ?? 0))
                .ForMember(o => o.ValorSeguro, o => o.MapFrom(x => x.ValorSeguro ?? 0))
                .ForMember(o => o.ValorFrete, o => o.MapFrom(x => x.ValorFrete ?? 0))
                .ForMember(o => o.NumeroItem, o => o.Ignore())
                .ForMember(o => o.DataCancelamento, o => o.Ignore())
                .ForMember(o => o.CodigoCancelamento, o => o.Ignore())
                .ForMember(o => o.ValorMercadoriaVendas, o => o.Ignore())
                .ForMember(o => o.ValorDespesasAcessoriasVendas, o => o.Ignore())
                .ForMember(o => o.Safx2400, o => o.Ignore())
                .ForMember(o => o.BcictSane, o => o.Ignore())
                .ForMember(o => o.BcictrstSane, o => o.Ignore())
                .ForMember(o => o.ValorMercadoriaFrete, o => o.Ignore())
                .ForMember(o => o.AliquotaSimples, o => o.Ignore())
                .ForMember(o => o.ImpostosIntegrados, o => o.Ignore())
                .ForMember(o => o.TipoItemSped, o => o.Ignore())
                .ForMember(o => o.DadosMedicamentoAnvisa, o => o.Ignore())
                .ForMember(o => o.DadosVeiculo, o => o.Ignore())
                .ForMember(o => o.ValorIpiMonetario, o => o.Ignore())
                .ForMember(o => o.QuantidadeImpostoMonetario, o => o.Ignore())
                .ForMember(o => o.DadosArmamento, o => o.Ignore())
                .ForMember(o => o.DadosCombustivel, o => o.Ignore())
                .ForMember(o => o.Chassi, o => o.Ignore())
                .ForMember(o => o.Renavam, o => o.Ignore())
                .ForMember(o => o.NotaFiscalItemNfrom, o => o.Ignore())
                .ForMember(o => o.ValorOutrasdespesas, o => o.Ignore())
                .ForMember(o => o.CstIpi, o => o.Ignore())
                .ForMember(o => o.DadosNotaFiscalIdentificacaoExportacao, o => o.Ignore())
                .ForMember(o => o.DadosNotaFiscalItemCompraPublica, o => o.Ignore())
                .ForMember(o => o.ImpostosItens, o => o.Ignore())
                .ForMember(o => o.Produto, o => o.Ignore());

            // Tax map for `LojaNotaFiscalImpostoCommand`, with the same rules as the Add tax map.
            // The three amounts default to 0, and the key, `CreditoPisCofins` and `DataRegistro`
            // are left as the destination already holds them. The remaining tax members are filled
            // by AutoMapper's name convention.
            CreateMap<LojaNotaFiscalImpostoCommand, LojaNotaFiscalImposto>()
                .ForMember(o => o.LojaNotaFiscalImpostoId, o => o.Ignore())
                .ForMember(o => o.ValorImposto, o => o.MapFrom(x => x.ValorImposto ?? 0))
                .ForMember(o => o.ValorBaseCalculo, o => o.MapFrom(x => x.ValorBaseCalculo ?? 0))
                .ForMember(o => o.ValorImpostoOutros, o => o.MapFrom(x => x.ValorImpostoOutros ?? 0))
                .ForMember(o => o.CreditoPisCofins, o => o.Ignore())
                .ForMember(o => o.DataRegistro, o => o.Ignore());
        }
    }
}
