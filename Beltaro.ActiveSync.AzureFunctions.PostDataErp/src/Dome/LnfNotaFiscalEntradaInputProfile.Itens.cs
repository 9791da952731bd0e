/*
 * Converts one incoming fiscal note item, with its parent request record, into the item-detail
 * command sent onward, as part of a partial AutoMapper profile. AdicionarItem builds the nested
 * item, unit, classification and CEST commands inline and calls the private helpers below for
 * accounting value, revenue nature and operation. GetCFOP, GetTipoFrete and AdicionarImpostos of
 * the same class are also called. The helpers share no state and read only their arguments.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using System;
using System.Linq;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

public partial class LnfNotaFiscalEntradaInputProfile : Profile
{

    /// <summary>
    /// From src only NaturezaOperacao and LxModalidadeFrete are read here; src is also passed on to
    /// AdicionarImpostos and AddOperacao. Code, description and barcode prefer PrdItemFiscal and
    /// fall back to PrdExItemFiscal. MovimentacaoFisica is 1 only when both of those are null.
    /// ValorUnidade divides ValorItemOriginal by QtdeItem, using 1 for a zero quantity: 100 over 4
    /// gives 25, and 100 over 0 gives 100. NumeroSequencia defaults to 1, and Cfop and CfopEmitente
    /// use the same code.
    /// </summary>
    private static AddItemDetalheCommand AdicionarItem(LnfNotaFiscalItemEntrada item,
        Models.Models.NeoX.Queries.LnfNotaFiscalEntradaRequestQuery.Item src)
    {
        if (item == null) return null;

        var codigoCest = item?.LcfCodEspecificadorSt?.CodCest;
        var codigoNcm = item?.LcfCodEspecificadorSt?.CodClassifFiscal;
        AddCestCommand cest = null;
        // CEST is built only when both codes are present and the NCM has at least four characters,
        // because GrupoNCM is its first four: NCM 84713012 gives group 8471. Otherwise Cest stays
        // null.
        if (!string.IsNullOrEmpty(codigoCest) && !string.IsNullOrEmpty(codigoNcm) && codigoNcm.Length >= 4)
        {
            cest = new AddCestCommand
            {
                CodigoCEST = codigoCest,
                CodigoNCM = codigoNcm,
                GrupoNCM = codigoNcm[..4]
            };
        }

        //adição dos itens.

        return new AddItemDetalheCommand
        {


            NumeroSequencia = item.ItemSequencia ?? 1,
            Item = new AddDadosItemCommand
            {
                Codigo = item?.PrdItemFiscal?.CodItemFiscal ?? item?.PrdExItemFiscal?.CodItemFiscal,
                Descricao = item?.PrdItemFiscal?.DescItemFiscal ?? item?.PrdExItemFiscal?.DescItemFiscal,
                UnidadeMedida = new AddUnidadeMedidaCommand
                {
                    Codigo = item?.TbcUnidadeMedida?.SimboloUnidade,
                    Descricao = item?.TbcUnidadeMedida?.NomeUnidade
                },
                TipoItem = 3.ToString(),
                ClassificacaoFiscal = new AddClassificacaoFiscalCommand()
                {
                    Codigo = item?.LcfClassifFiscal?.CodClassifFiscal,
                    CodigoExcecaoTabelaIPI = item?.LcfClassifFiscal?.CodExTipi
                },
                OrigemItem = null,
                CodigoBarra = item?.PrdItemFiscal?.CodigoBarraGtin ?? item?.PrdExItemFiscal?.CodigoBarraGtin,
                CodigoListaServico = null,
                Cest = cest
            },
            DescricaoComplementar = item.ObsNotaFiscalItem,
            CodigoFCI = null,
            CodigoServicoMunicipal = null,
            Cfop = GetCFOP(item?.LcfCfop?.CodCfop),
            CfopEmitente = GetCFOP(item?.LcfCfop?.CodCfop),
            CfopComplemento = item?.LcfOperacaoFinalidade?.DescOperacaoFinalidade,
            CodigoContaContabilAnalitica = null,
            NaturezaOperacao = !string.IsNullOrEmpty(src.NaturezaOperacao) ? new AddNaturezaOperacaoCommand()
            {
                Codigo = null, Descricao = src.NaturezaOperacao
            } : null,
            UnidadeMedida = new AddUnidadeMedidaCommand()
            {
                Codigo = item?.TbcUnidadeMedida?.SimboloUnidade,
                Descricao = item?.TbcUnidadeMedida?.NomeUnidade
            },


            Quantidade = Convert.ToDouble(item.QtdeItem),
            ValorUnidade = Convert.ToDouble(item.ValorItemOriginal / (item.QtdeItem == 0 ? 1 : item.QtdeItem)),
            ValorTotal = Convert.ToDouble(item.ValorItemOriginal),
            ValorDescontoComercial = Convert.ToDouble((item != null && item.ValorDescontoItem.HasValue) ? item.ValorDescontoItem : 0),
            ValorDescontoZonaFranca = null,
            ValorDespesaAduaneira = null,
            ValorFrete = Convert.ToDouble(item.ValorFrete),
            ValorSeguro = Convert.ToDouble(item.ValorSeguro),
            ValorOutrasDespesas = Convert.ToDouble(item.ValorDespesa),
            ValorContabil = AdicionarValorContabil(item),
            ValorDeducao = null,
            ValorMaterialTerceiro = null,
            MovimentacaoFisica = (item?.PrdItemFiscal ?? item.PrdExItemFiscal) == null ? 1 : 0,
            TipoDocumentoImportacao = null,
            CodigoEspecificoBeneficioFiscal = null,
            AtoConcessionarioDrawback = item?.LnfNotaFiscalItemEntradaAdicaoItems
                ?.Select(x => x?.IdDiAdicaoItemNavigation?.NumeroAtoDrawback).FirstOrDefault(),
            NumeroDocumentoImportacao = null,
            RegistroExportacao = null,
            CodigoNaturezaBaseCalculoCreditos = AdicionarCodigoNaturezaBaseCalculoCreditos(item)?.CodNaturezaReceita,
            NaturezaReceita = AdicionarCodigoNaturezaBaseCalculoCreditos(item)?.DescNaturezaReceita,
            OrigemCredito = null,
            RateioProporcionalCredito = null,
            NaturezaFrete = null,
            TipoFrete = GetTipoFrete(src.LxModalidadeFrete),
            CentroCusto = null,
            CategoriaDocumentoFiscal = null,
            NumeroPedidoCliente = item.NumeroPedido,
            CodigoReferenciaIntegracao = null,
            LinhaPedidoCliente = Convert.ToInt32(item.NumeroPedidoItem),
            Imposto = AdicionarImpostos(item, src),
            Operacao = AddOperacao(src),
            RessarcimentosComplementosICMSST = null,
            Importacoes = null
        };
    }



    /// <summary>
    /// Returns an operation whose weapon, medicine and vehicle parts are all null whenever src
    /// exists. It returns null only for a null src.
    /// </summary>
    private static AddOperacaoCommand AddOperacao(Models.Models.NeoX.Queries.LnfNotaFiscalEntradaRequestQuery.Item src)
    {
        if (src != null)
        {
            return new AddOperacaoCommand()
            {
                Armas = null,
                Medicamentos = null,
                Veiculos = null
            };
        }

        return null;
    }

    /// <summary>
    /// Takes the item's first tax row whose IdNotaFiscalItemEntrada equals the item's IdItemFiscal
    /// and returns that tax's first revenue nature; a break anywhere in that chain yields null.
    /// AdicionarItem calls this twice, once for the code and once for the description.
    /// </summary>
    private static LcfNaturezaReceitum AdicionarCodigoNaturezaBaseCalculoCreditos(LnfNotaFiscalItemEntrada item)
    {
        if (item != null)
        {
            var pisCofins = item.LnfNotaFiscalItemEntradaImpostos
                .Where(x => x.IdNotaFiscalItemEntrada == item.IdItemFiscal)
                .FirstOrDefault();

            // Verifica se encontrou o imposto e se ele tem uma Natureza de Receita associada
            return (pisCofins?.LcfImposto?.LcfNaturezaReceita)?.FirstOrDefault();
        }
        return null;
    }

    private static double? AdicionarValorContabil(LnfNotaFiscalItemEntrada item)
    {
        if (item == null) return null;

        return Convert.ToDouble(item.ValorItem + item.ValorFrete - item.ValorDescontoItem
                    + item.ValorDespesa + item.ValorSeguro
                    - item.ValorAcrescimoItem + item.ValorImpostoAgregado);
    }

    /// <summary>
    /// Returns null when src has no items; otherwise it totals one IRRF amount per item.
    /// </summary>
    private static AddIrrfCommand GetIrrf(Models.Models.NeoX.Queries.LnfNotaFiscalEntradaRequestQuery.Item src)
    {
        if (src.LnfNotaFiscalItemEntradas is not null && src.LnfNotaFiscalItemEntradas.Count > 0)
        {
            var itens = src.LnfNotaFiscalItemEntradas?.ToList();

            double? totalIRRF = null; double? irrfItem = null;

            foreach (var item in itens)
            {
                // Each item needs a non-null tax collection, and each row needs its LcfImposto;
                // otherwise this loop throws.
                var impostosItem = item.LnfNotaFiscalItemEntradaImpostos.ToList();

                // Matches rows with tax code 30 whose IdImposto equals their tax record's id.
                // FirstOrDefault over doubles gives 0 when nothing matches, so irrfItem is never
                // null.
                irrfItem = impostosItem.Where(x => x.LcfImposto.CodImposto == 30.ToString() && x.IdImposto == x.LcfImposto.IdImposto)
                .Select(x => Convert.ToDouble(x.ValorImposto)).FirstOrDefault();

                // The + operator binds tighter than ??, so this reads as ((totalIRRF ?? 0) +
                // irrfItem) ?? 0. Items carrying 10 and 5 give 15, and items with no IRRF rows
                // give 0, not null.
                totalIRRF = (totalIRRF ?? 0) + irrfItem ?? 0;
            }

            return new AddIrrfCommand() { ValorIRRF = totalIRRF };
        }
        return null;
    }
}
