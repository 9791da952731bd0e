/*
 * Helpers for a partial AutoMapper profile that turns an outgoing invoice query item into an
 * AddDocumentoFiscalCommand. AfterItens builds the command's item list by passing each source
 * item, with its parent, to AdicionarItem. GetLocalDeEntrega copies one collection address into
 * both the collection and delivery fields. GetSerieDocumentoFiscalRelacionado builds
 * referenced-document commands from the first item's related links. The static per-item helpers
 * derive a revenue-nature entry, an accounting value and an integer CFOP, and several paths return
 * null rather than an empty result.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Dome;

public partial class LnfNotaFiscalSaidaInputProfile : Profile
{
    #region PRIVATE_METHODS
    /// <summary>
    /// Walks item, then the first tax row whose IdNotaFiscalItemSaida equals the item's
    /// IdItemFiscal, then its LcfImposto, then the first LcfNaturezaReceita entry; a missing link
    /// at any step yields null.
    /// </summary>
    private static LcfNaturezaReceitum? AdicionarCodigoNaturezaBaseCalculoCreditos(LnfNotaFiscalItemSaida item)
    {
        if (item == null) return null;

        LnfNotaFiscalItemSaidaImposto? beltaroNotaFiscalItemSaidaImposto = item.LnfNotaFiscalItemSaidaImpostos.FirstOrDefault(x => x.IdNotaFiscalItemSaida == item.IdItemFiscal);

        if (beltaroNotaFiscalItemSaidaImposto == null) return null;

        LcfImposto? beltaroCfgImposto = beltaroNotaFiscalItemSaidaImposto.LcfImposto;

        if (beltaroCfgImposto == null) return null;

        List<LcfNaturezaReceitum>? beltaroCfgNaturezaReceitaDetalhes = beltaroCfgImposto.LcfNaturezaReceita;

        if (beltaroCfgNaturezaReceitaDetalhes == null) return null;

        return beltaroCfgNaturezaReceitaDetalhes.FirstOrDefault();
    }

    private static double? AdicionarValorContabil(LnfNotaFiscalItemSaida item)
    {
        if (item == null) return null;

        // Accounting value is item + freight - discount + expenses + insurance - surcharge +
        // aggregated tax, with each missing part counted as zero. For example, 100 + 10 - 5 + 2 +
        // 3 - 1 + 4 = 113.
        decimal? ValorContabil = (((((
            (item.ValorItem ?? 0) +
            (item.ValorFrete ?? 0)) -
            (item.ValorDescontoItem ?? 0))) +
            (item.ValorDespesa ?? 0)) +
            (item.ValorSeguro ?? 0) -
            (item.ValorAcrescimoItem ?? 0)) +
            (item.ValorImpostoAgregado ?? 0);

        // Every term is coalesced, so a non-null item always produces a number, never null.
        return Convert.ToDouble(ValorContabil);
    }

    private static int? GetCFOP(string? codcfop)
    {
        // Null or empty codes map to null; any other text goes through Convert.ToInt32, so "5102"
        // becomes 5102 and non-numeric text throws a FormatException.
        if (!string.IsNullOrEmpty(codcfop))
        {
            return Convert.ToInt32(codcfop);
        }
        return null;
    }

    private void AfterItens(LnfNotaFiscalSaidaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
    {
        // With no source items, Itens is left as it was; otherwise it is replaced by a new list in
        // source order.
        if (src.LnfNotaFiscalItemSaidas != null && src.LnfNotaFiscalItemSaidas.Count > 0)
        {
            dest.Itens = new List<AddItemDetalheCommand>();
            foreach (LnfNotaFiscalItemSaida lnfNotaFiscalItemSaida in src.LnfNotaFiscalItemSaidas)
            {
                dest.Itens.Add(
                    AdicionarItem(lnfNotaFiscalItemSaida, src));
            }
        }
    }

    private void AfterInformacoesAdicionais(LnfNotaFiscalSaidaRequestQuery.Item src, AddDocumentoFiscalCommand dest)
    {
    }

    public static AddLocalColetaEntregaCommand? GetLocalDeEntrega(LnfNotaFiscalSaidaRequestQuery.Item src)
    {
        if (src != null)
        {
            // Only PfjEnderecoColeta is read, so delivery and collection receive the same name,
            // address, document and state registration. Email and IBGE municipality codes stay
            // null.
            var tbcPfj = src.PfjEnderecoColeta;
            if (tbcPfj != null)
            {
                var localColetaEntrega = new AddLocalColetaEntregaCommand
                {
                    EnderecoColeta = tbcPfj.Logradouro,
                    BairroColeta = tbcPfj.Bairro,
                    BairroEntrega = tbcPfj.Bairro,
                    CepColeta = tbcPfj.Cep,
                    CepEntrega = tbcPfj.Cep,
                    CnpjContribuinteColeta = tbcPfj.CnpjCpf,
                    CnpjContribuinteEntrega = tbcPfj.CnpjCpf,
                    ComplementoColeta = tbcPfj.Complemento,
                    ComplementoEntrega = tbcPfj.Complemento,
                    CpfContribuinte = tbcPfj.CnpjCpf,
                    CpfContribuinteEntrega = tbcPfj.CnpjCpf,
                    EmailColeta = null,
                    EmailEntrega = null,
                    EnderecoEntrega = tbcPfj.Logradouro,
                    InscricaoEstadualContribuinteColeta = tbcPfj.InscrEstadual,
                    InscricaoEstadualContribuinteEntrega = tbcPfj.InscrEstadual,
                    MunicipioColetaCodigoIBGE = null,
                    MunicipioEntregaCodigoIBGE = null,
                    NomeColeta = tbcPfj.NomeFantasiaApelido,
                    NomeEntrega = tbcPfj.NomeFantasiaApelido,
                    NumeroColeta = tbcPfj.Numero,
                    NumeroEntrega = tbcPfj.Numero,
                }; 

                // Takes the first phone not flagged Inativo, or null when there is none.
                localColetaEntrega.TelefoneColeta = tbcPfj.TbcPfjTelefones.Where(x => x.Inativo == false)?.FirstOrDefault()?.Telefone;

                return localColetaEntrega;
            }
        }

        return null;
    }

    /// <summary>
    /// Only the first invoice item's related links are used. Returns null, not an empty list, when
    /// there are no items or the first item has no first related entry.
    /// </summary>
    public static List<AddDocumentosFiscaisReferenciadoCommand> GetSerieDocumentoFiscalRelacionado(LnfNotaFiscalSaidaRequestQuery.Item src)
    {
        List<AddDocumentosFiscaisReferenciadoCommand> documentosReferenciados = new List<AddDocumentosFiscaisReferenciadoCommand>();

        if (src.LnfNotaFiscalItemSaidas != null && src.LnfNotaFiscalItemSaidas.Count > 0)
        {
            var item = src.LnfNotaFiscalItemSaidas.FirstOrDefault();

            var primeiroRelacionado = item?.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas?.FirstOrDefault();

            // This is null when the related collection is null or empty, or when its first element
            // is null.
            if (primeiroRelacionado == null)
            {
                return null;
            }

            foreach (LnfNotaFiscalItemRelacionado? relacionado in item.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas)
            {
                var documentoReferenciado = new AddDocumentosFiscaisReferenciadoCommand();
                
                // Operacao, Emitente and the empty Parceiro are the same fixed values for every
                // reference.
                documentoReferenciado.Operacao = 1;
                documentoReferenciado.Emitente = 0;
                documentoReferenciado.Parceiro = new AddParceiroCommand();
                // Model comes from the series' fiscal model code, parsed as an integer, and
                // defaults to 55 when any step of that chain is missing. It is the same for every
                // reference.
                documentoReferenciado.Modelo = ((src == null || src?.MvdDocumentoSerie?.IdModeloFiscalNavigation?.CodModeloFiscal == null) ? 55 : Convert.ToInt32(src?.MvdDocumentoSerie?.IdModeloFiscalNavigation?.CodModeloFiscal));
                documentoReferenciado.Serie = relacionado.IdNotaFiscalRelacionadaNavigation?.SerieNf;
                documentoReferenciado.Subserie = null;

                // A missing related invoice or number gives 0, and a missing emission date below
                // gives DateTime.MinValue, so these fields are never null.
                documentoReferenciado.NumeroDocumento = (relacionado.IdNotaFiscalRelacionadaNavigation?.NumeroNf != null) ? Convert.ToInt64(relacionado.IdNotaFiscalRelacionadaNavigation?.NumeroNf) : 0;
                documentoReferenciado.DataEmissao = (relacionado.IdNotaFiscalRelacionadaNavigation?.DataEmissaoNf != null) ? Convert.ToDateTime(relacionado.IdNotaFiscalRelacionadaNavigation?.DataEmissaoNf) : DateTime.MinValue;
                documentoReferenciado.ChaveNFe = relacionado.IdNotaFiscalRelacionadaNavigation?.ChaveAcessoNf;
                documentosReferenciados.Add(documentoReferenciado);

            }

            return documentosReferenciados;
        }
        
        return null;
    }
    #endregion
}
