/*
 * Converts one point-of-sale attendance view into an AddLojaVendaCommandInput for the ERP.
 * MapearAtendimento fills the sale header itself and hands the sub-collections to private helpers:
 * customer, intermediary, sold products, payment installments, the ECF coupon, CF-e SAT documents
 * (model "59") and NF-e/NFC-e documents ("55"/"65"). The helpers read only their arguments and the
 * view, keep no shared state, and return new objects or null. Two flags decide most values.
 * AtendimentoCancelado moves amounts and quantities into the cancelled fields, and a TROCA type
 * flips the sign of totals, quantities and payments.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter;

/// <summary>
/// The class holds no fields. Each call builds a fresh object graph from the view passed in, so the
/// mappers can be called in any order.
/// </summary>
public static class MapeamentoAtendimento
{
    /// <summary>
    /// Expects LjvCaixaCtrl with its manager period and terminal, TbcFilial, PrdTabelaPreco,
    /// LjvOperacaoVenda and LxTipoAtendimento to be set, and at least one entry in
    /// LjvAtendimentoVendedores, which index [0] reads. When the attendance is not cancelled and is
    /// a VENDA or TROCA, QtdeMercadoriaServico must have a value, or .Value throws
    /// InvalidOperationException.
    /// </summary>
    public static AddLojaVendaCommandInput MapearAtendimento(LjvAtendimentoView atendimento)
    {
        // sinalTroca is the sign multiplier for exchanges. With ValorTotal 150 on a TROCA, TotalVenda
        // becomes -150. It also turns the surcharge into a negative discount, so a discount of 10
        // with a surcharge of 4 gives Desconto 6.
        var sinalTroca = -1;
        // Only Input is set on the command. It carries every header field plus the child lists
        // built by the helpers below.
        var reg = new AddLojaVendaCommandInput();

        // Cancellation zeroes Comissao, Desconto, TotalVenda, ValorIpi and the sale/exchange
        // values. It moves the item total into ValorCancelado and the summed item quantity into
        // TotalQtdeCancelada instead. The surcharge subtraction in Desconto applies whatever the
        // type. A null discount or surcharge makes the lifted sum null, so discount 10 with a null
        // surcharge gives 0, not 10. TotalVenda is negated for any type other than VENDA. The
        // (int) casts truncate, so a quantity of 2.7 gives 2. ValorIpi adds up the first IPI tax
        // of each item, with items lacking one counting 0. ValorFrete is not zeroed on
        // cancellation, and its Sum skips null freight values.
        reg.Input = new AddLojaVendaCommandInput.InputData
        {
            CanceladoFiscal = atendimento.AtendimentoCanceladoEcf ? (short)1 : (short)0,
            CodCaixaVendedor = atendimento.LjvCaixaCtrl.LjvVendedorGerentePeriodo.CodVendedor,
            CodigoFilial = atendimento.TbcFilial.CodigoFilial,
            CodigoTabPreco = atendimento.PrdTabelaPreco.CodTabelaPreco,
            CodigoVendedor = atendimento.LjvAtendimentoVendedores[0].LjvVendedor.CodVendedor,
            Comissao = atendimento.AtendimentoCancelado ? 0 : atendimento.LjvAtendimentoVendedores[0].ValorComissao ?? 0,
            CpfcnpjCliente = atendimento.CrmPfj?.CnpjCpf,
            Data = atendimento.DataAtendimento,
            DataHoraCancelamento = atendimento.DataHoraCancelamento,
            Desconto = atendimento.AtendimentoCancelado ? 0 : (atendimento.ValorDescontoSubtotal + atendimento.ValorAcrescimoSubtotal * sinalTroca) ?? 0,
            DescontoPgto = 0,
            DescontoPgtoCanc = 0,
            Digitacao = atendimento.HoraFim ?? atendimento.DataAtendimento,
            GerenteLoja = atendimento.LjvCaixaCtrl.LjvVendedorGerentePeriodo.CodVendedor,
            GerentePeriodo = atendimento.LjvCaixaCtrl.LjvVendedorGerentePeriodo.CodVendedor,
            IdAtendimento = atendimento.IdAtendimento,
            OperacaoVenda = atendimento.LjvOperacaoVenda.CodOperacao,
            PeriodoFechamento = "01",
            QtdeTotal = atendimento is { AtendimentoCancelado: false, LxTipoAtendimento.Codigo: TipoAtendimento.VENDA }
                    ? (int)atendimento.QtdeMercadoriaServico!.Value
                    : 0,
            QtdeTrocaTotal = atendimento is { AtendimentoCancelado: false, LxTipoAtendimento.Codigo: TipoAtendimento.TROCA }
                    ? (int)atendimento.QtdeMercadoriaServico!.Value
                    : 0,
            Terminal = atendimento.LjvCaixaCtrl.LjvTerminal.CodTerminal,
            TotalQtdeCancelada = atendimento.AtendimentoCancelado ? (int)atendimento.LjvAtendimentoItems.Sum(s => s.QtdeItem) : 0,
            TotalVenda = atendimento.AtendimentoCancelado
                ? 0
                : atendimento.LxTipoAtendimento.Codigo == TipoAtendimento.VENDA
                    ? atendimento.ValorTotal ?? 0
                    : (atendimento.ValorTotal * sinalTroca) ?? 0,
            ValorCancelado = atendimento.AtendimentoCancelado
                ? atendimento.LjvAtendimentoItems.Sum(s => s.ValorItem) ?? 0
                : 0,
            ValorIpi = atendimento.AtendimentoCancelado ? 0 : atendimento.LjvAtendimentoItems.Sum(s => s.LjvAtendimentoImpostos.Where(w => w.LcfImposto.DescImposto == "IPI")?.FirstOrDefault()?.ValorImposto ?? 0),
            ValorTroca = atendimento is { AtendimentoCancelado: false, LxTipoAtendimento.Codigo: TipoAtendimento.TROCA }
                ? atendimento.ValorMercadoriaServico ?? 0
                : 0,
            ValorVendaProd = atendimento is { AtendimentoCancelado: false, LxTipoAtendimento.Codigo: TipoAtendimento.VENDA }
                ? atendimento.ValorMercadoriaServico ?? 0
                : 0,
            VendaPromocao = null,
            Cliente = MapearCliente(atendimento),
            Intermediador = MapearIntermediador(atendimento),
            LojaVendaProduto = MapearLojaVendaProduto(atendimento.LjvAtendimentoItems, atendimento.AtendimentoCancelado, atendimento.LxTipoAtendimento.Codigo),
            VendaParcelas = MapearVendaParcelas(atendimento.LjvAtendimentoPgtos, atendimento.AtendimentoCancelado, atendimento.LxTipoAtendimento.Codigo),
            DocFiscalEcf = MapearDocFiscalEcf(atendimento.LjvEcfOperacao, atendimento),
            DocFiscalCfeSat = MapearDocFiscalCfeSat(atendimento,
                atendimento.LjvAtendimentoDocFiscais.Where(w =>
                    w.ModeloDocumento == "59").ToList()),
            DocFiscalNfeNfce = MapearDocFiscalNfeNfce(atendimento),
            ValorFrete = atendimento.LjvAtendimentoItems.Sum(s => s.ValorFrete),
            LxTipoAtendimento = TipoAtendimentoxtension.MapearTipoAtendimento(atendimento.LxTipoAtendimento.Codigo).ToString(),
        };

        return reg;
    }

    /// <summary>
    /// Returns an intermediary only when the view has one with a non-null CNPJ. Otherwise
    /// Intermediador stays null. PgtoIntermediador is always false and Idcadinttran always null
    /// from this path.
    /// </summary>
    static AddIntermediadorCommand? MapearIntermediador(LjvAtendimentoView atendimento)
    {
        if (atendimento.TbcIntermediadorTransacao?.CnpjIntermediador is not null)
        {
            return new AddIntermediadorCommand()
            {
                CnpjIntermediador = atendimento.TbcIntermediadorTransacao?.CnpjIntermediador,
                Idcadinttran = null,
                NomeFantasia = atendimento.TbcIntermediadorTransacao?.NomeIntermediador,
                PgtoIntermediador = false
            };
        }

        return null;
    }

    /// <summary>
    /// Builds a retail customer only when CrmPfj exists and has a CNPJ/CPF, so anonymous sales send
    /// Cliente as null. The flat address fields of CrmPfj become a list holding exactly one
    /// address, and TipoTerceiro is fixed to NAO_EXISTENTE.
    /// </summary>
    static AddClientesVarejoCommand? MapearCliente(LjvAtendimentoView atendimento)
    {
        if (atendimento.CrmPfj?.CnpjCpf is not null)
        {
            return new AddClientesVarejoCommand()
            {
                CnpjCpf = atendimento.CrmPfj.CnpjCpf,
                CodigoTerceiro = atendimento.CrmPfj.CodigoPfj,
                TipoTerceiro = TipoTerceiro.NAO_EXISTENTE.ToString(),
                NomeTerceiro = atendimento.CrmPfj.NomeCliente,
                RgIe = atendimento.CrmPfj.RgIe,
                Enderecos = new List<AddClienteVarejoEnderecoCommand>()
                {
                    new()
                    {
                        Cep = atendimento.CrmPfj.Cep,
                        Cidade = atendimento.CrmPfj.Cidade,
                        CodMunicipioIbge = atendimento.CrmPfj.CodMunicipioIbge,
                        Endereco = atendimento.CrmPfj.Logradouro,
                        Uf = atendimento.CrmPfj.DescUf,
                        Bairro = atendimento.CrmPfj.Bairro,
                        Complemento = atendimento.CrmPfj.Complemento,
                        Numero = atendimento.CrmPfj.Numero,
                        Pais = atendimento.CrmPfj.DescPais,
                    }
                }
            };
        }
        return null;
    }

    /// <summary>
    /// Produces one note per distinct access key among model "55" and "65" documents. Sorting by
    /// IdAtendimentoDocFiscal descending before GroupBy makes First pick the newest record per key.
    /// With ids 7 and 9 sharing a key, only 9 is mapped. Model 55 is delegated to
    /// MapeamentoLojaNotaFiscal, and model 65 is assembled here from the attendance totals.
    /// </summary>
    static List<AddLojaNotaFiscalCommand> MapearDocFiscalNfeNfce(LjvAtendimentoView atendimento)
    {
        var list = new List<AddLojaNotaFiscalCommand>();
        foreach (var ljvAtendimentoDocFiscalView in atendimento.LjvAtendimentoDocFiscais
                     .Where(w => new[] { "55", "65" }.Contains(w.ModeloDocumento))
                     .OrderByDescending(o => o.IdAtendimentoDocFiscal)
                     .GroupBy(g => g.ChaveAcesso).Select(s => s.First()))
        {
            // For model 55 the inbound note is preferred when present, otherwise the outbound one.
            // Either way, the document's inutilization protocol and date are passed along.
            if (ljvAtendimentoDocFiscalView.ModeloDocumento == "55")
            {
                if (ljvAtendimentoDocFiscalView.LnfNotaFiscalEntrada is not null)
                {
                    list.Add(MapeamentoLojaNotaFiscal.MapearLojaNotaFiscal
                        (ljvAtendimentoDocFiscalView.LnfNotaFiscalEntrada, ljvAtendimentoDocFiscalView.ProtocoloInutilizacao,ljvAtendimentoDocFiscalView.DataHoraInutilizacao));
                }
                else
                {
                    list.Add(MapeamentoLojaNotaFiscal.MapearLojaNotaFiscal
                        (ljvAtendimentoDocFiscalView.LnfNotaFiscalSaida, ljvAtendimentoDocFiscalView.ProtocoloInutilizacao,ljvAtendimentoDocFiscalView.DataHoraInutilizacao));
                }
                
            }
            else
            {
                // A note counts as cancelled when its status is Cancelado or Inutilizado.
                // MapearLojaNotaFiscalItem repeats this rule, so the two must change together.
                var notaCancelada = ljvAtendimentoDocFiscalView.LxStatusNf.Codigo == StatusNf.Cancelado ||
                                    ljvAtendimentoDocFiscalView.LxStatusNf.Codigo == StatusNf.Inutilizado;
                
                // When notaCancelada is true, the monetary fields become 0 and the value moves
                // across: ValorTotal goes to ValorCancelado and QtdeMercadoriaServico to
                // QtdeCancelada. A cancelled NFC-e of 120 therefore sends ValorTotal 0 and
                // ValorCancelado 120. DataCancelamento and ProtocoloCancelamentoNfe take the
                // inutilization values when the mapped status is NFE_INUTILIZADA, and the
                // cancellation values otherwise. ValorAproxImpostos is the sum over items of each
                // item's tax sum. The note's items come from MapearLojaNotaFiscalItem for this
                // same document.
                list.Add(new AddLojaNotaFiscalCommand
                {
                    ChaveNfe = ljvAtendimentoDocFiscalView.ChaveAcesso,
                    CnpjCpfTerceiro = atendimento.CrmPfj?.CnpjCpf,
                    CodigoTerceiro = atendimento.CrmPfj?.CodigoPfj,
                    CodigoFilial = atendimento.TbcFilial?.CodigoFilial,
                    DataAutorizacaoNfe = ljvAtendimentoDocFiscalView.DataHoraAutorizacao,
                    DataCancelamento = ljvAtendimentoDocFiscalView.LxStatusNf.Codigo.MapearStatusNf()
                        .Equals(StatusNfeEnum.NFE_INUTILIZADA)
                        ? ljvAtendimentoDocFiscalView.DataHoraInutilizacao
                        : ljvAtendimentoDocFiscalView.DataHoraCancelamento,
                    DataContingencia = null,
                    DataRegistroDpec = null,
                    Desconto = notaCancelada
                        ? 0
                        : atendimento.ValorDescontoSubtotal,
                    Encargo = notaCancelada
                        ? 0
                        : atendimento.ValorAcrescimoSubtotal,
                    FinEmissaoNfe = FinEmissaoNfe.N_FE_NORMAL.ToString(),
                    Frete = notaCancelada ?
                            0
                        : atendimento.LjvAtendimentoItems.Sum(i => i.ValorFrete) ?? 0,            
                    FreteAPagar = FretePagoAPagar.PAGO.ToString(),
                    IdIntermediador = null,
                    IdOperacaoFinalidade = 2199999,
                    IndicaConsumidorFinal = true,
                    IndicaPresencaComprador = IndicaPresencaComprador.OPERACAO_PRESENCIAL.ToString(),
                    InformacaoComplementar = "",
                    MotivoCancelamentoNfe = atendimento.LjvMotivoCancelamento?.DescMotivoCancelamento,
                    MovimentaEstoque = true,
                    NfNumero = ljvAtendimentoDocFiscalView.NumeroDocumento.ToString(),
                    NotaCancelada = notaCancelada,
                    Obs = null, //apenas deve ser preenchido quando of ECF falhar
                    PesoBruto = notaCancelada ? 0 : 0, //Não deve ser mais enviado.
                    PesoLiquido = notaCancelada ? 0 : 0, //Não deve ser mais enviado.
                    PgtoIntermediador = null,
                    ProtocoloAutorizacaoNfe = ljvAtendimentoDocFiscalView.ProtocoloAutorizacao, 
                    ProtocoloCancelamentoNfe = ljvAtendimentoDocFiscalView.LxStatusNf.Codigo.MapearStatusNf().Equals(StatusNfeEnum.NFE_INUTILIZADA)
                        ? ljvAtendimentoDocFiscalView.ProtocoloInutilizacao 
                        : ljvAtendimentoDocFiscalView.ProtocoloCancelamento, 
                    QtdeCancelada = notaCancelada
                        ? atendimento.QtdeMercadoriaServico
                        : 0,
                    QtdeTotal = notaCancelada
                        ? 0
                        : atendimento.QtdeMercadoriaServico,
                    Recebimento = false,
                    RegistroDpec = null,
                    RomaneioProduto = null,
                    Seguro = notaCancelada ? 0 : 0, //Não deve ser mais enviado.
                    SerieNf = ljvAtendimentoDocFiscalView.SerieDocumento,
                    SerieNfReferenciada = null,
                    StatusNfe = ljvAtendimentoDocFiscalView.LxStatusNf.Codigo.MapearStatusNf().ToString(),
                    TipoEmissaoNfe = TipoEmissaoNfe.EMISSAO_NORMAL.ToString(),
                    TipoOrigem = TipoOrigemLoja.LOJA_ONLINE.ToString(),
                    TipoTerceiro = TipoTerceiro.NAO_EXISTENTE.ToString(),
                    TranspCnpj = null,
                    Transportadora = null,
                    UtcDataAutorizacaoNfe = 0,
                    UtcDataSaida = 0,
                    UtcEmissao = 0,
                    ValorAproxImpostos = notaCancelada
                        ? 0
                        : atendimento.LjvAtendimentoItems.Select(i => i.LjvAtendimentoImpostos.Sum(a => a.ValorImposto))
                            .Sum(i => i),
                    ValorCancelado = notaCancelada
                        ? atendimento.ValorTotal
                        : 0,
                    ValorImpostoAgregar = 0,
                    ValorTotal = notaCancelada
                        ? 0
                        : atendimento.ValorTotal,
                    ValorTotalItens = notaCancelada
                        ? 0
                        : atendimento.ValorMercadoriaServico,
                    Volumes = 0,
                    LojaNotaFiscalItens = MapearLojaNotaFiscalItem(atendimento, ljvAtendimentoDocFiscalView),
                    Emissao = atendimento.DataAtendimento,
                    DataEntradaSaida = atendimento.DataAtendimento,
                });
            }
        }

        return list;
    }

    /// <summary>
    /// Emits one item per attendance item not flagged ItemCanceladoEcf. Cancellation zeroes prices,
    /// quantities and values but keeps codes and descriptions. PrecoUnitario is gross price minus
    /// item discount: 50 minus 5 gives 45. Every item needs an ICMS tax whose LcfImpostoCst is set,
    /// or reading TributIcms throws NullReferenceException. The ! only silences the compiler.
    /// </summary>
    static List<AddLojaNotaFiscalItemCommand> MapearLojaNotaFiscalItem(LjvAtendimentoView ljvAtendimentoView,
        LjvAtendimentoDocFiscalView docFiscal)
    {
        var notaCancelada = docFiscal.LxStatusNf.Codigo == StatusNf.Cancelado || 
                            docFiscal.LxStatusNf.Codigo == StatusNf.Inutilizado;
        
        var retorno = new List<AddLojaNotaFiscalItemCommand>();
        foreach (var ljvAtendimentoItemView in ljvAtendimentoView.LjvAtendimentoItems.Where(w => !w.ItemCanceladoEcf))
        {
            // ValorRateioFrete uses the item's own freight when set, otherwise rate share times
            // the attendance freight: 0.25 times 40 gives 10. If both are null, Convert.ToDecimal
            // receives null and returns 0. Convert.ToInt32 on QtdeItem rounds to the nearest
            // integer, with ties to even, whereas the (int) casts elsewhere truncate.
            retorno.Add(new AddLojaNotaFiscalItemCommand
            {
                ClassificacaoFiscal = ljvAtendimentoItemView.CodClassifFiscal,
                CodigoBarra = ljvAtendimentoItemView.PrdSkuProduto?.PrdSkuCodigoBarras?.FirstOrDefault()
                    ?.CodigoBarra,
                CodigoFiscalOperacao = ljvAtendimentoItemView.CodCfop,
                CodigoItem = ljvAtendimentoItemView.PrdSkuProduto.CodSku,
                DescontoItem = notaCancelada ? 0 : ljvAtendimentoItemView.DescontoItem,
                DescricaoItem = ljvAtendimentoItemView.PrdSkuProduto.DescSku,
                ItemNfe = ljvAtendimentoItemView.SeqItem,
                PorcentagemItemRateio = ljvAtendimentoItemView.PorcentagemItemRateio,
                PrecoUnitario = notaCancelada
                    ? 0
                    : (ljvAtendimentoItemView.PrecoBrutoItem ?? 0) - (ljvAtendimentoItemView.DescontoItem ?? 0)
                ,
                QtdeItem = notaCancelada ? 0 : Convert.ToInt32(ljvAtendimentoItemView.QtdeItem),
                TributIcms = ljvAtendimentoItemView.LjvAtendimentoImpostos.Where(i =>
                        i.LcfImposto.DescImposto == "ICMS").FirstOrDefault()!
                    .LcfImpostoCst.CodSituacaoTributaria,
                ValorAproxImpostos =
                    notaCancelada ? 0 : ljvAtendimentoItemView.LjvAtendimentoImpostos.Sum(i => i.ValorImposto) ?? 0,
                ValorDescontos = notaCancelada ? 0 : ljvAtendimentoItemView.ValorDescontoSubtotalRateio,
                ValorEncargos = notaCancelada ? 0 : ljvAtendimentoItemView.ValorAcrescimoSubtotalRateio,
                ValorFrete = notaCancelada ? 0 : ljvAtendimentoItemView.ValorFrete ?? 0,
                ValorRateioFrete = notaCancelada
                    ? 0
                    : Convert.ToDecimal(ljvAtendimentoItemView.ValorFrete ??
                                        (ljvAtendimentoItemView.PorcentagemItemRateio ?? 0) *
                                        ljvAtendimentoView.ValorFrete)
                ,
                ValorRateioSeguro = notaCancelada ? 0 : 0, //Não deve ser mais enviado.
                ValorSeguro = notaCancelada ? 0 : 0, //Não deve ser mais enviado.
                LojaNotaFiscalImpostos = MapearLojaNotaFiscalImposto(ljvAtendimentoItemView.LjvAtendimentoImpostos, notaCancelada)
            });
        }

        return retorno;
    }

    /// <summary>
    /// Maps each item tax one to one. Null base, rate and value become 0, and a cancelled note
    /// zeroes all three but still sends the tax name.
    /// </summary>
    static List<AddLojaNotaFiscalImpostoCommand> MapearLojaNotaFiscalImposto(
        List<LjvAtendimentoImpostoView> ljvAtendimentoImpostoViews, bool notaCancelada)
    {
        var retorno = new List<AddLojaNotaFiscalImpostoCommand>();
        foreach (var ljvAtendimentoImpostoView in ljvAtendimentoImpostoViews)
        {
            retorno.Add(new AddLojaNotaFiscalImpostoCommand
            {
                BaseImposto = notaCancelada ? 0 : ljvAtendimentoImpostoView.BaseImposto ?? 0,
                NomeImpostoSefaz = ljvAtendimentoImpostoView.LcfImposto.DescImposto,
                TaxaImposto = notaCancelada ? 0 : ljvAtendimentoImpostoView.TaxaImposto ?? 0,
                ValorImposto = notaCancelada ? 0 : ljvAtendimentoImpostoView.ValorImposto ?? 0,
            });
        }

        return retorno;
    }

    /// <summary>
    /// Receives only model "59" documents and emits one CF-e per document that is kept. Header
    /// totals and items are taken from the whole attendance for every emitted document and are not
    /// zeroed when NotaCancelada is true. ValorAproxImpostos and ValorImpostoAgregar sum taxes over
    /// all items, including ECF-cancelled ones, while LojaCfSatItems excludes those items.
    /// </summary>
    static List<AddLojaCFSatCommand> MapearDocFiscalCfeSat(LjvAtendimentoView atendimento, List<LjvAtendimentoDocFiscalView> docsFiscais)
    {
        var retorno = new List<AddLojaCFSatCommand>();
        foreach (var doc in docsFiscais)
        {
            // A document is skipped only when its status code is Cancelado and its Status string
            // equals "07000" at the same time. Any other combination is mapped.
            if (doc.LxStatusNf.Codigo != StatusNf.Cancelado || doc.Status != "07000")
            {
                // Looks for the sibling document whose authorization protocol matches this
                // document's cancellation protocol. That sibling supplies CfNumeroCancelamento,
                // ChaveCfeCancelamento and DataCancelamento. A null ProtocoloCancelamento never
                // matches, so those fields stay null.
                var docCancelado = docsFiscais.Where(i => i.ProtocoloAutorizacao == doc.ProtocoloCancelamento && doc.ProtocoloCancelamento != null).FirstOrDefault();
                {
                    // DataHoraAutorizacao must have a value, since .Value throws on null. It also
                    // fills the emission and exit dates. ValorImpostoAgregar counts only taxes
                    // whose incidence is AGREGANDO or AMBOS. An item with an AGREGANDO tax of 5
                    // and another tax of 3 contributes 5. NotaImpressa is true whenever an
                    // authorization protocol is present.
                    retorno.Add(new AddLojaCFSatCommand
                    {
                        CfNumero = doc.NumeroDocumento,
                        CfNumeroCancelamento = docCancelado?.NumeroDocumento,
                        ChaveCfe = doc.ChaveAcesso,
                        ChaveCfeCancelamento = docCancelado?.ChaveAcesso,
                        CodigoCliente = atendimento.CrmPfj?.CnpjCpf,
                        CodigoFilial = atendimento.TbcFilial.CodigoFilial,
                        DataAutorizacaoCfe = doc.DataHoraAutorizacao!.Value,
                        DataCancelamento = docCancelado?.DataHoraAutorizacao,
                        DataContingencia = null,
                        DataHoraEmissao = doc.DataHoraAutorizacao,
                        DataHoraSaida = doc.DataHoraAutorizacao,
                        DataSaida = doc.DataHoraAutorizacao,
                        Desconto = atendimento.ValorDescontoSubtotal ?? 0,
                        Emissao = doc.DataHoraAutorizacao,
                        Encargo = atendimento.ValorAcrescimoSubtotal ?? 0,
                        FinEmissaoCfe = 1,
                        IdEquipamento = Convert.ToInt32(doc.SerieDocumento),
                        IndicaConsumidorFinal = true,
                        IndicaPresencaComprador = 101,
                        InformacaoComplementar = null,
                        JustificativaContingencia = null,
                        MotivoCancelamentoCfe = null,
                        IdOperacaoFinalidade = 2199999,
                        NotaCancelada = doc.LxStatusNf.Codigo == StatusNf.Cancelado,
                        NotaImpressa = !string.IsNullOrWhiteSpace(doc.ProtocoloAutorizacao),
                        Obs = null,
                        ObsInteresseFisco = null,
                        ProtocoloAutorizacaoCfe = null,
                        ProtocoloCancelamentoCfe = null,
                        QtdeTotal = atendimento.QtdeMercadoriaServico ?? 0,
                        StatusCfe = doc.LxStatusNf.Codigo.MapearStatusCfeEnum().ToString(),
                        Terminal = atendimento.LjvCaixaCtrl.LjvTerminal.CodTerminal,
                        TipoEmissaoCfe = 1,
                        TipoOrigem = 1,
                        UtcDataAutorizacaoCfe = 0,
                        ValorAproxImpostos = atendimento.LjvAtendimentoItems
                            .Select(i => i.LjvAtendimentoImpostos.Sum(a => a.ValorImposto))
                            .Sum(i => i) ?? 0,
                        ValorImpostoAgregar = atendimento.LjvAtendimentoItems
                            .Select(i => i.LjvAtendimentoImpostos
                                .Where(a => a.LcfImposto.LxIncidencia.Codigo == Incidencia.AGREGANDO ||
                                            a.LcfImposto.LxIncidencia.Codigo == Incidencia.AMBOS)
                                .Sum(d => d.ValorImposto))
                            .Sum(i => i) ?? 0,
                        
                        ValorTotal = atendimento.ValorTotal ?? 0,
                        ValorTotalItens = atendimento.ValorMercadoriaServico ?? 0,
                        LojaCfSatItems = MapearLojaCfSatItem(atendimento),
                    });
                }
            }
        }

        return retorno;
    }

    /// <summary>
    /// Mirrors the NF-e item mapping but never zeroes for cancellation, and takes the description
    /// from the SKU's article rather than the SKU. ECF-cancelled items are skipped here too. Each
    /// item must still carry an ICMS tax with a CST, or the TributIcms read throws.
    /// </summary>
    static List<LojaCfSatItemCommand> MapearLojaCfSatItem(LjvAtendimentoView atendimento)
    {
        var retorno = new List<LojaCfSatItemCommand>();
        foreach (var atendimentoItem in atendimento.LjvAtendimentoItems.Where(w => !w.ItemCanceladoEcf))
        {
            retorno.Add(new LojaCfSatItemCommand
            {
                CodigoBarra = atendimentoItem.PrdSkuProduto?.PrdSkuCodigoBarras?.FirstOrDefault()?.CodigoBarra,
                CodigoFiscalOperacao = atendimentoItem.CodCfop,
                CodigoItem = atendimentoItem.PrdSkuProduto.CodSku,
                DescontoItem = atendimentoItem.DescontoItem,
                DescricaoItem = atendimentoItem.PrdSkuProduto.PrdArtigo.DescArtigo,
                Encargos = atendimentoItem.ValorAcrescimoSubtotalRateio,
                itemcfe = atendimentoItem.SeqItem,
                ObsItem = "",
                PesoLiquido = 0, //Não deve ser mais enviado.
                PorcentagemItemRateio = atendimentoItem.PorcentagemItemRateio,
                PrecoUnitario = (atendimentoItem.PrecoBrutoItem ?? 0) - (atendimentoItem.DescontoItem ?? 0),
                QtdeItem = Convert.ToInt32(atendimentoItem.QtdeItem),
                TributIcms = atendimentoItem.LjvAtendimentoImpostos.Where(i => i.LcfImposto.DescImposto == "ICMS")
                    .FirstOrDefault()!.LcfImpostoCst!.CodSituacaoTributaria,
                ValorAproxImpostos =
                    atendimentoItem.LjvAtendimentoImpostos.Sum(i => i.ValorImposto) ??
                    0,
                ValorDescontos = atendimentoItem.ValorDescontoSubtotalRateio,
                ValorEncargos = atendimentoItem.ValorAcrescimoSubtotalRateio,
                LojaCfSatImpostos = MapearLojaCfSatImposto(atendimentoItem.LjvAtendimentoImpostos, atendimentoItem.ValorItem),
            });
        }

        return retorno;
    }

    /// <summary>
    /// Translates five tax descriptions into their SEFAZ names, and every other description passes
    /// through trimmed. nomeImpostoSefaz is reassigned in each branch, so nothing carries over
    /// between taxes. The "Lf" fields repeat base, rate and value. ValorContabil is the owning
    /// item's ValorItem and is repeated on each of its taxes.
    /// </summary>
    static List<LojaCfSatImpostoCommand> MapearLojaCfSatImposto(
        List<LjvAtendimentoImpostoView> ljvAtendimentoImpostos, decimal? valorItem)
    {
        var retorno = new List<LojaCfSatImpostoCommand>();
        string? nomeImpostoSefaz = null;
        foreach (var ljvAtendimentoImposto in ljvAtendimentoImpostos)
        {
            // Matching is exact and case-sensitive after trimming, so " ICMS-DIFAL " maps to DICMS
            // but "icms-difal" falls to the default.
            switch (ljvAtendimentoImposto.LcfImposto.DescImposto.Trim())
            {
                case "ICMS-DIFAL":
                    nomeImpostoSefaz = "DICMS";
                    break;
                case "FECP-BDEST":
                    nomeImpostoSefaz = "FECP-DESTINO";
                    break;
                case "ICMS-ORIG":
                    nomeImpostoSefaz = "DICMS-ORIGEM";
                    break;
                case "ICMS-DEST":
                    nomeImpostoSefaz = "DICMS-DESTINO";
                    break;
                case "ICMS-DES":
                    nomeImpostoSefaz = "ICMS_DESONERADO";
                    break;
                default:
                    nomeImpostoSefaz = ljvAtendimentoImposto.LcfImposto.DescImposto?.Trim();
                    break;
            }
            retorno.Add(new LojaCfSatImpostoCommand
            {
                BaseImposto = ljvAtendimentoImposto.BaseImposto ?? 0,
                BaseImpostoLf = ljvAtendimentoImposto.BaseImposto ?? 0,
                NomeImpostoSefaz = nomeImpostoSefaz,
                TaxaImposto = ljvAtendimentoImposto.TaxaImposto ?? 0,
                TaxaImpostoLf = ljvAtendimentoImposto.TaxaImposto ?? 0,
                ValorContabil = valorItem,
                ValorImposto = ljvAtendimentoImposto.ValorImposto ?? 0,
                ValorImpostoIsento = 0,
                ValorImpostoLf = ljvAtendimentoImposto.ValorImposto ?? 0,
                ValorImpostoNaoTributavel = 0,
                ValorImpostoOutros = 0,
            });
        }

        return retorno;
    }

    static List<AddLjDocumentoECFCommand> MapearDocFiscalEcf(LjvEcfOperacaoView ecfOperacao, LjvAtendimentoView atendimento)
    {
        // A coupon is produced only for fiscal type ECF with an operation that has a CCF. Every
        // other case returns null rather than an empty list, so DocFiscalEcf can be null on the
        // command.
        if (atendimento.LxTipoFiscal.Codigo == TipoFiscal.ECF && ecfOperacao != null && ecfOperacao.Ccf.HasValue)
        {
            return new List<AddLjDocumentoECFCommand>()
            {
                new AddLjDocumentoECFCommand
                {
                    // Modelo is cut to its first 20 characters. A 25-character model name sends
                    // only the leading 20, and shorter names pass unchanged.
                    Coo = ecfOperacao.Coo,
                    Ccf = ecfOperacao.Ccf,
                    IdEquipamento = ecfOperacao.LjvEcf.NumeroSerie,
                    DenominacaoDocumento = "CF",
                    MfAdicional = "",
                    TipoEcf = "ECF-IF",
                    DataHoraEmissao = ecfOperacao.DataHoraEmissao,
                    Cancelado = ecfOperacao.Cancelado,
                    Gnf = ecfOperacao.Gnf,
                    Cdc = ecfOperacao.Cdc,
                    Grg = ecfOperacao.Grg,
                    Crz = ecfOperacao.Crz,
                    Modelo =  ecfOperacao.LjvEcf.Modelo.Length > 20 ? ecfOperacao.LjvEcf.Modelo.Substring(0, 20) : ecfOperacao.LjvEcf.Modelo
                }
            };
        }
        
        return null;
    }

    /// <summary>
    /// Produces one installment per payment, in input order, and an empty payment list gives an
    /// empty result. Cotacao defaults to 1 when missing.
    /// </summary>
    static List<AddVendaParcelasCommand> MapearVendaParcelas(List<LjvAtendimentoPgtoView> atendimentoPgtos, bool atendimentoCancelado, TipoAtendimento tipoAtendimento)
    {
        var sinalTroca = -1;
        var retorno = new List<AddVendaParcelasCommand>();
        if (atendimentoPgtos.Count() > 0)
        {
            foreach (var atendimentoPgto in atendimentoPgtos)
            {
                // On cancellation, Valor, Troco and ValorMoeda become 0, and the original positive
                // amount goes to ValorCancelado, even for TROCA. Otherwise a TROCA payment of 80
                // is sent as -80. ValorMoeda follows the same sign but, unlike Valor, keeps a null
                // amount as null instead of 0.
                retorno.Add(new AddVendaParcelasCommand
                {
                    Agencia = atendimentoPgto.Agencia,
                    Banco = atendimentoPgto.Banco,
                    ChequeCartao = atendimentoPgto.ChequeCartao,
                    ChequeDigito = atendimentoPgto.ChequeDigito,
                    CnpjCredenciadora = atendimentoPgto.LjvAdmCartao?.FinCredenciadoraCartao?.Cnpj,
                    CodigoAdministradora = atendimentoPgto.LjvAdmCartao?.CodAdmCartao,
                    ContaCorrente = atendimentoPgto.ContaCorrente,
                    Cotacao = atendimentoPgto.Cotacao ?? 1,
                    DataHoraTef = atendimentoPgto.DataHoraTef,
                    Moeda = atendimentoPgto.TcsMoedaIndicador.SiglaMoedaIndicador,
                    NsuCancelamento = null,
                    NumeroAprovacaoCartao = atendimentoPgto.NsuTef,
                    NumeroTitulo = atendimentoPgto.NumeroTitulo,
                    Parcela = atendimentoPgto.Parcela,
                    ParcelasCartao = atendimentoPgto.ParcelasCartao,
                    RedeControladora = atendimentoPgto.IdRedeControladora,
                    TipoPgto = atendimentoPgto.LjvTipoPgto.SiglaDePara,
                    Troco = !atendimentoCancelado ? atendimentoPgto.Troco : 0,
                    Valor = !atendimentoCancelado ? (((tipoAtendimento.Equals(TipoAtendimento.TROCA)) ? atendimentoPgto.Valor * sinalTroca : atendimentoPgto.Valor) ?? 0) : 0,
                    ValorCancelado = !atendimentoCancelado ? 0 : atendimentoPgto.Valor ?? 0,
                    ValorMoeda = !atendimentoCancelado ? ((tipoAtendimento.Equals(TipoAtendimento.TROCA)) ? atendimentoPgto.Valor * sinalTroca : atendimentoPgto.Valor) : 0,
                    ValorTac = 0,
                    Vencimento = atendimentoPgto.Vencimento,
                    VendaParcelasMFE = MapearVendaParcelasMFE(atendimentoPgto),
                });
            }
        }

        return retorno;
    }

    /// <summary>
    /// Attaches MFE payment data only when IdPagamentoMfe has a value. The missing reference id and
    /// conciliation flag fall back to their type defaults through GetValueOrDefault.
    /// </summary>
    static AddVendaParcelasMFECommand? MapearVendaParcelasMFE(LjvAtendimentoPgtoView ljvAtendimentoPgto)
    {
        if (ljvAtendimentoPgto.IdPagamentoMfe.HasValue)
        {
            return new AddVendaParcelasMFECommand
            {
                IdReferenciaClient = ljvAtendimentoPgto.IdReferenciaMfe.GetValueOrDefault(),
                IdPagamento = Convert.ToInt32(ljvAtendimentoPgto.IdPagamentoMfe),
                IdFila = Convert.ToInt32(ljvAtendimentoPgto.IdFilaMfe),
                IndicaCartaoConciliado = ljvAtendimentoPgto.LxIndicaCartaoConciliadoMfe.GetValueOrDefault(),
                VendaDadosCartao = MapearLojaVendaDadosCartao(ljvAtendimentoPgto),
            };
        }

        return null;
    }

    /// <summary>
    /// Card details are sent only when the last four digits are non-blank. Validity, BIN and holder
    /// name are copied as they are, even if empty.
    /// </summary>
    static LojaVendaDadosCartaoCommand? MapearLojaVendaDadosCartao(LjvAtendimentoPgtoView ljvAtendimentoPgto)
    {
        if (!string.IsNullOrWhiteSpace(ljvAtendimentoPgto.UltimosQuatroDigitosCartao))
        {
            return new LojaVendaDadosCartaoCommand
            {
                DataExpiracaoCartao = ljvAtendimentoPgto.ValidadeCartao,
                NumeroFinalCartao = ljvAtendimentoPgto.UltimosQuatroDigitosCartao,
                NumeroInicialCartao = ljvAtendimentoPgto.BinCartao,
                TitularCartao = ljvAtendimentoPgto.NomeClienteCartao,
            };
        }

        return null;
    }

    /// <summary>
    /// Maps every item, including ECF-cancelled ones. The truncated quantity goes to Qtde or to
    /// QtdeCancelada depending on whether the attendance or the item is cancelled. TROCA negates
    /// both, so an exchanged item of 2 gives Qtde -2, or QtdeCancelada -2 when cancelled, unlike
    /// payments, whose cancelled value stays positive. AliquotaICMS and ValorIpi read the first
    /// ICMS and IPI tax of the item, or 0. CodigoVendedor is null if any link in the seller chain
    /// is missing.
    /// </summary>
    static List<AddLojaVendaProdutoCommand> MapearLojaVendaProduto(
        List<LjvAtendimentoItemView> atendimentoItems, bool atendimentoCancelado, TipoAtendimento tipoAtendimento)
    {
        var sinalTroca = -1;
        var retorno = new List<AddLojaVendaProdutoCommand>();
        foreach (var atendimentoItem in atendimentoItems)
        {
            retorno.Add(new AddLojaVendaProdutoCommand
            {
                AliquotaICMS = atendimentoItem.LjvAtendimentoImpostos
                    .Where(w => w.LcfImposto.DescImposto == "ICMS")?.FirstOrDefault()?.TaxaImposto ?? 0,
                CodigoBarra = atendimentoItem.PrdSkuProduto?.PrdSkuCodigoBarras?.FirstOrDefault()?.CodigoBarra,
                CodigoVendedor = atendimentoItem.LjvAtendimentoItemVendedores?.FirstOrDefault()?.LjvAtendimentoVendedor
                    ?.LjvVendedor?.CodVendedor,
                Comissao = 0,
                Custo = atendimentoItem.CustoMedio,
                DescontoItem = atendimentoItem.DescontoItem ?? 0,
                Item = atendimentoItem.SeqItem,
                PrecoLiquido = (atendimentoItem.PrecoBrutoItem ?? 0) - (atendimentoItem.DescontoItem ?? 0),
                Qtde = (atendimentoCancelado || atendimentoItem.ItemCancelado)
                    ? 0
                    : (tipoAtendimento.Equals(TipoAtendimento.TROCA))
                        ? (int)atendimentoItem.QtdeItem * sinalTroca
                        : (int)atendimentoItem.QtdeItem,
                QtdeCancelada = (atendimentoCancelado || atendimentoItem.ItemCancelado)
                    ? (tipoAtendimento.Equals(TipoAtendimento.TROCA))
                            ? (int)atendimentoItem.QtdeItem * sinalTroca
                            : (int)atendimentoItem.QtdeItem
                    : 0,
                ValorIpi = atendimentoItem.LjvAtendimentoImpostos
                    .Where(w => w.LcfImposto.DescImposto == "IPI")?.FirstOrDefault()?.ValorImposto ?? 0,
                VendaTrocaOMS = null,
                VendaTrocaOrigem = null,
            });
        }

        return retorno;
    }
}
