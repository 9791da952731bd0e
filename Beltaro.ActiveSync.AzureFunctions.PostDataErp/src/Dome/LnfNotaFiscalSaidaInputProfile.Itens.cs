/*
 * Builds the line-item, partner and delivery parts of a fiscal document command from an outgoing
 * invoice query item, as part of an AutoMapper profile split across partial files. AfterParceiros
 * fills the document partner from the issuer. AdicionarItem turns one invoice line into an item
 * detail: product data, CEST, CFOP, quantities and values, then taxes and operation through
 * AdicionarImpostos and AddOperacao. AdicionarInformacoesEspeciais wraps one referenced-document
 * record with a delivery location built by AdcionarLocalDeEntrega. Both item-level builders also
 * read header fields from src, so src must be the invoice that owns the item.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome.Enum;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome
{
    public partial class LnfNotaFiscalSaidaInputProfile : Profile
    {
        private void AfterImpostosRetidos(LnfNotaFiscalSaidaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {

            if (src.LnfNotaFiscalItemSaidas != null)
            {
                int count = src.LnfNotaFiscalItemSaidas.Count;
            }

        }

        /// <summary>
        /// The partner comes from the issuer only when one is present; otherwise dest.Parceiro is
        /// left as it was.
        /// </summary>
        private void AfterParceiros(LnfNotaFiscalSaidaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
        {
            if (src.TbcPfjEmissor is not null)
            {
                dest.Parceiro = AdicionarParceiro(src.TbcPfjEmissor);
                // TipoParceiro is set after AdicionarParceiro returns, so this 0 replaces any
                // partner type the helper set.
                dest.Parceiro.TipoParceiro = 0;

            }

        }

        /// <summary>
        /// Returns null for a null line. Header values from src (NaturezaOperacao,
        /// IdOperacaoFinalidade, LxModalidadeFrete) are copied the same way into every line of the
        /// invoice.
        /// </summary>
        private static AddItemDetalheCommand AdicionarItem(LnfNotaFiscalItemSaida item, LnfNotaFiscalSaidaRequestQuery.Item src)
        {
            if (item == null)
            {
                return null;
            }

            AddItemDetalheCommand destItemDetalhe = new();
            var cest = new AddCestCommand();

            //item detalhe
            destItemDetalhe.NumeroSequencia = item.ItemSequencia ?? 1;
            // Code, description and barcode each prefer PrdItemFiscal and fall back to
            // PrdExItemFiscal independently. The classification code prefers LcfClassifFiscal over
            // LcfCodEspecificadorSt. TipoItem is always the MercadoriaRevenda enum number as text.
            destItemDetalhe.Item = new()
            {
                Codigo = item?.PrdItemFiscal?.CodItemFiscal ?? item?.PrdExItemFiscal?.CodItemFiscal,
                Descricao = item?.PrdItemFiscal?.DescItemFiscal ?? item?.PrdExItemFiscal?.DescItemFiscal,
                UnidadeMedida = new AddUnidadeMedidaCommand()
                {
                    Codigo = item?.TbcUnidadeMedida?.SimboloUnidade,
                    Descricao = item?.TbcUnidadeMedida?.NomeUnidade
                },
                TipoItem = ((int)TipoItemSpedDome.MercadoriaRevenda).ToString(),
                ClassificacaoFiscal = new()
                {
                    Codigo = item?.LcfClassifFiscal?.CodClassifFiscal ?? item?.LcfCodEspecificadorSt?.CodClassifFiscal,
                    CodigoExcecaoTabelaIPI = item?.LcfClassifFiscal?.CodExTipi
                },
                OrigemItem = null,
                CodigoBarra = item?.PrdItemFiscal?.CodigoBarraGtin ?? item?.PrdExItemFiscal?.CodigoBarraGtin,
                CodigoListaServico = null
            };

            cest.CodigoCEST = item?.LcfCodEspecificadorSt?.CodCest;
            cest.CodigoNCM = item?.LcfCodEspecificadorSt?.CodClassifFiscal;
            // CEST is attached only when both the CEST and NCM are non-empty and the NCM has at
            // least four characters. GrupoNCM is the first four, e.g. NCM "84713012" gives "8471";
            // otherwise Item.Cest is not set.
            if (!string.IsNullOrEmpty(cest?.CodigoCEST) &&
                !string.IsNullOrEmpty(cest?.CodigoNCM) &&
                cest is not null && cest.CodigoNCM?.Length >= 4)
            {
                cest.GrupoNCM = cest?.CodigoNCM.Substring(0, 4);
                destItemDetalhe.Item.Cest = cest;
            }



            destItemDetalhe.DescricaoComplementar = item.ObsNotaFiscalItem;
            destItemDetalhe.CodigoFCI = null;
            destItemDetalhe.CodigoServicoMunicipal = null;
            destItemDetalhe.CodigoServicoMunicipal = null;
            // Cfop and CfopEmitente both come from the same item CFOP code passed through GetCFOP.
            destItemDetalhe.Cfop = GetCFOP(item?.LcfCfop?.CodCfop);
            destItemDetalhe.CfopEmitente = GetCFOP(item?.LcfCfop?.CodCfop);
            destItemDetalhe.CfopComplemento = item?.LcfOperacaoFinalidade?.DescOperacaoFinalidade;
            destItemDetalhe.CodigoContaContabilAnalitica = null;

            // Nature of operation is filled only when the header text is non-empty, and its code
            // is the header IdOperacaoFinalidade as text.
            if (!string.IsNullOrEmpty(src.NaturezaOperacao))

            {
                destItemDetalhe.NaturezaOperacao = new()
                {
                    Codigo = src.IdOperacaoFinalidade.ToString(),
                    Descricao = src.NaturezaOperacao
                };
            }

            //quantidades e valores
            destItemDetalhe.UnidadeMedida = new AddUnidadeMedidaCommand()
            {
                Codigo = item?.TbcUnidadeMedida?.SimboloUnidade,
                Descricao = item.TbcUnidadeMedida.NomeUnidade
            };
            destItemDetalhe.Quantidade = Convert.ToDouble(item.QtdeItem);
            // Unit value is the line total divided by quantity, with a zero quantity replaced by 1
            // so the division cannot fail. For example, 150 over quantity 3 gives 50, while
            // quantity 0 makes the unit value equal the total.
            destItemDetalhe.ValorUnidade = Convert.ToDouble(item.ValorItemOriginal / (item.QtdeItem == decimal.Zero ? 1 : item.QtdeItem));
            // The original item value is already the line total; null gives 0.
            destItemDetalhe.ValorTotal = Convert.ToDouble(item.ValorItemOriginal);
            // Missing discount, freight, insurance and other-expense values become 0 rather than
            // null.
            destItemDetalhe.ValorDescontoComercial = Convert.ToDouble(item?.ValorDescontoItem != null ? item.ValorDescontoItem : (decimal)0);
            destItemDetalhe.ValorDescontoZonaFranca = null;
            destItemDetalhe.ValorDespesaAduaneira = null;
            destItemDetalhe.ValorFrete = Convert.ToDouble(item.ValorFrete ?? (decimal)0);
            destItemDetalhe.ValorSeguro = Convert.ToDouble(item.ValorSeguro ?? (decimal)0);
            destItemDetalhe.ValorOutrasDespesas = Convert.ToDouble(item.ValorDespesa ?? (decimal)0);

            destItemDetalhe.ValorContabil = AdicionarValorContabil(item);
            destItemDetalhe.ValorDeducao = null;
            destItemDetalhe.ValorMaterialTerceiro = null;
            // The fiscal item used for stock follows the same preference as the product fields:
            // PrdItemFiscal first, then PrdExItemFiscal.
            var itemFiscal = item?.PrdItemFiscal ?? item.PrdExItemFiscal;

            // Physical movement is 0 only when the stock indicator is explicitly 0. A missing
            // indicator or any non-zero value gives 1, e.g. IndicaItemEstoque null gives 1.
            destItemDetalhe.MovimentacaoFisica = (itemFiscal?.IndicaItemEstoque ?? 1) != 0 ? 1 : 0;
            destItemDetalhe.TipoDocumentoImportacao = null;

            destItemDetalhe.AtoConcessionarioDrawback = null;
            destItemDetalhe.CodigoEspecificoBeneficioFiscal = null;
            destItemDetalhe.NumeroDocumentoImportacao = null;
            destItemDetalhe.RegistroExportacao = null;
            // Code and description both come from AdicionarCodigoNaturezaBaseCalculoCreditos. A
            // null result leaves both fields null.
            destItemDetalhe.CodigoNaturezaBaseCalculoCreditos = AdicionarCodigoNaturezaBaseCalculoCreditos(item)?.CodNaturezaReceita;
            destItemDetalhe.NaturezaReceita = AdicionarCodigoNaturezaBaseCalculoCreditos(item)?.DescNaturezaReceita;
            destItemDetalhe.CodigoContaContabilAnalitica = null;
            destItemDetalhe.OrigemCredito = null;
            destItemDetalhe.RateioProporcionalCredito = null;
            destItemDetalhe.NaturezaFrete = null;
            // Freight type comes from the invoice header modality, so every line of one invoice
            // gets the same value.
            destItemDetalhe.TipoFrete = GetTipoFrete(src.LxModalidadeFrete);
            destItemDetalhe.CentroCusto = null;
            destItemDetalhe.CategoriaDocumentoFiscal = null;
            destItemDetalhe.NumeroPedidoCliente = null;
            destItemDetalhe.CodigoReferenciaIntegracao = null;
            destItemDetalhe.LinhaPedidoCliente = null;

            //impostos
            destItemDetalhe.Imposto = AdicionarImpostos(item, src);
            // Operation data is built from the header only, not from the line.
            destItemDetalhe.Operacao = AddOperacao(src);
            destItemDetalhe.RessarcimentosComplementosICMSST = null;
            destItemDetalhe.Importacoes = null;

            return destItemDetalhe;
        }

        /// <summary>
        /// Returns null unless both the line and the invoice are given. Otherwise it returns a list
        /// holding exactly one record.
        /// </summary>
        private List<AddInformacoesAdicionaisCommand> AdicionarInformacoesEspeciais(LnfNotaFiscalItemSaida item, LnfNotaFiscalSaidaRequestQuery.Item src)
        {
            if (item != null && src != null)
            {
                List<AddInformacoesAdicionaisCommand> informacoesAdicionais = new();

                var registro = new AddInformacoesAdicionaisCommand()
                {
                    InformacaoComplementar = new()
                    {
                        Codigo = null,
                        Descricao = null,
                        Tipo = null,
                    },
                    DescricaoComplementar = null,
                    ProcessosReferenciados = null,
                    DocumentosArrecadacaoReferenciados = null,
                    DocumentosFiscaisReferenciados = new List<AddDocumentosFiscaisReferenciadoCommand>()
                    {
                        new()
                        {
                            // Only the first related invoice of the line is referenced, through
                            // FirstOrDefault. The partner is the recipient, not the issuer. The
                            // model code defaults to "55" when the series chain is missing, and a
                            // missing number converts to 0. A missing emission date becomes
                            // DateTime.MinValue. A non-numeric model code makes Convert.ToInt32
                            // throw.
                            Operacao = 1,//saida
                            Emitente = 0,
                            Parceiro = AdicionarParceiro(src.TbcPfjDestinatario),
                            Modelo = Convert.ToInt32(src.MvdDocumentoSerie?.IdModeloFiscalNavigation?.CodModeloFiscal ?? "55"),
                            Serie = item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas?.FirstOrDefault()?.IdNotaFiscalRelacionadaNavigation?.SerieNf,
                            Subserie = null,
                            NumeroDocumento = Convert.ToInt64(item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas?.FirstOrDefault()?.IdNotaFiscalRelacionadaNavigation?.NumeroNf),
                            DataEmissao = item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas?.FirstOrDefault()?.IdNotaFiscalRelacionadaNavigation?.DataEmissaoNf == null ? DateTime.MinValue : Convert.ToDateTime(item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas?.FirstOrDefault()?.IdNotaFiscalRelacionadaNavigation?.DataEmissaoNf),
                            ChaveNFe = item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas?.FirstOrDefault()?.IdNotaFiscalRelacionadaNavigation?.ChaveAcessoNf
                        }
                    },
                    CuponsFiscaisReferenciados = null,
                    LocalColetaEntrega = AdcionarLocalDeEntrega(src),
                };

                 informacoesAdicionais.Add(registro);
                return informacoesAdicionais;
            }
            return null;
        }

        /// <summary>
        /// Returns null when the invoice has no recipient, so no delivery location is sent.
        /// </summary>
        private AddLocalColetaEntregaCommand AdcionarLocalDeEntrega(LnfNotaFiscalSaidaRequestQuery.Item src)
        {
            if (src.TbcPfjDestinatario == null)
            {
                return null;
            }

            var pessoa = src.TbcPfjDestinatario;

            // Collection and delivery fields both describe the recipient. The document number is
            // treated as a CNPJ when longer than 11 characters and as a CPF otherwise. For
            // example, a 14-character value fills only the CNPJ fields and an 11-character value
            // only the CPF fields; an empty value leaves all four null. EnderecoColeta takes
            // GetLocalDeEntrega's address, falling back to MSG_ENDERECO_NAO_PREENCHIDO, while
            // EnderecoEntrega uses the recipient's Logradouro directly. Phone fields use the
            // recipient's first phone.
            return new AddLocalColetaEntregaCommand()
            {
                TipoTransporte = null,
                MunicipioColetaCodigoIBGE = null,
                InscricaoEstadualContribuinteColeta = pessoa?.InscrEstadual,
                CnpjContribuinteColeta = !string.IsNullOrEmpty(pessoa?.CnpjCpf) && pessoa?.CnpjCpf?.Length > 11 ? pessoa?.CnpjCpf : null,
                CpfContribuinte = !string.IsNullOrEmpty(pessoa?.CnpjCpf) && pessoa?.CnpjCpf?.Length <= 11 ? pessoa?.CnpjCpf : null,
                InscricaoEstadualContribuinteEntrega = pessoa?.InscrEstadual,
                CnpjContribuinteEntrega = !string.IsNullOrEmpty(pessoa?.CnpjCpf) && pessoa?.CnpjCpf?.Length > 11 ? pessoa?.CnpjCpf : null,
                CpfContribuinteEntrega = !string.IsNullOrEmpty(pessoa?.CnpjCpf) && pessoa?.CnpjCpf?.Length <= 11 ? pessoa?.CnpjCpf : null,
                MunicipioEntregaCodigoIBGE = null,
                NomeColeta = null,
                EnderecoColeta = GetLocalDeEntrega(src)?.EnderecoColeta ?? MSG_ENDERECO_NAO_PREENCHIDO,
                NumeroColeta = pessoa?.Numero,
                ComplementoColeta = pessoa?.Complemento,
                BairroColeta = pessoa?.Bairro,
                CepColeta = pessoa?.Cep,
                TelefoneColeta = pessoa?.TbcPfjTelefones?.FirstOrDefault()?.Telefone,
                EmailColeta = pessoa?.Email,
                NomeEntrega = pessoa?.RazaoSocialNomeCompleto,
                EnderecoEntrega = pessoa.Logradouro,
                NumeroEntrega = pessoa?.Numero,
                ComplementoEntrega = pessoa?.Complemento,
                BairroEntrega = pessoa?.Bairro,
                CepEntrega = pessoa?.Cep,
                TelefoneEntrega = pessoa?.TbcPfjTelefones?.FirstOrDefault()?.Telefone,
                EmailEntrega = pessoa?.Email,

            };

        }


    }
}
