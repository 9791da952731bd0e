/*
 * Reads LnfNotaFiscalEntrada rows and their related records through Entity Framework Core in two
 * separate ways. ByIdNotaFiscalEntrada, ByIdAtendimento and WithAllJoins each replace the
 * inherited Queryable with a narrowed or widened version and return the same instance, so calls
 * can be chained before the base class runs the query. The Get methods ignore that Queryable. Each
 * builds a fresh query from the context, filtered by an attendance, invoice or romaneio id, and
 * passes it to GetNotaFiscalEntradas. That method projects each invoice into a new object that
 * carries only a chosen set of fields and related records, then fills its item list with one
 * further query per invoice through GetLnfNotaFiscalItemEntradas.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

/// <summary>
/// The only state kept between calls is the base Queryable, which the filter and join methods
/// overwrite. Filters added to one instance therefore stay in force for every later call on that
/// instance that reads Queryable.
/// </summary>
public class NotaFiscalEntradaQuery : Query<LnfNotaFiscalEntrada>, INotaFiscalEntradaQuery
{
    #region Context and Constructors
    /// <summary>
    /// This is the same context handed to the base constructor. The Get methods read its sets
    /// directly, so none of the filters or includes placed on Queryable affect their results.
    /// </summary>
    private readonly NeoXContext _Context;

    public NotaFiscalEntradaQuery(NeoXContext context) : base(context)
    {
        _Context = context;
    }
    #endregion

    #region GetsArguments
    /// <summary>
    /// A null id leaves Queryable untouched, so callers can pass optional filters without
    /// branching. A value appends a Where, and each further By call narrows the same query, so the
    /// conditions combine as AND.
    /// </summary>
    public INotaFiscalEntradaQuery ByIdNotaFiscalEntrada(long? idNotaFiscalEntrada)
    {
        if (idNotaFiscalEntrada != null)
        {
            Queryable = Queryable.AsQueryable().Where(qr => qr.IdNotaFiscalEntrada == idNotaFiscalEntrada);
        }

        return this;
    }
    
    /// <summary>
    /// Keeps only invoices that have at least one linked attendance row whose ExIdAtendimento
    /// equals the argument, which EF Core turns into an EXISTS subquery. For example, id 7 keeps an
    /// invoice linked to attendances 3 and 7 and drops one linked only to 3. A null id leaves
    /// Queryable unchanged.
    /// </summary>
    public INotaFiscalEntradaQuery ByIdAtendimento(long? idAtendimento)
    {
        if (idAtendimento != null)
        {
            Queryable = Queryable.AsQueryable().Where(qr => qr.LnfNotaFiscalAtendimentos.Where(qr2 => qr2.ExIdAtendimento == idAtendimento).Any());
        }

        return this;
    }
    #endregion

    #region This 
    public INotaFiscalEntradaQuery WithAllJoins()
    {
        // LnfNotaFiscalItemEntradas is included again before each ThenInclude because a
        // ThenInclude chain follows a single path. Restarting from the collection lets the CFOP,
        // unit, classification, rateio and tax branches all load, and the tax branch goes one
        // level deeper to LcfImposto. The carrier branch likewise runs carrier, person, addresses.
        Queryable = Queryable.Include(tb => tb.TbcPfjEmissor)
                             .Include(tb => tb.TbcPfjDestinatario).ThenInclude(tb => tb.TbcPfjEnderecos)
                             .Include(tb => tb.TbcTransportadora).ThenInclude(tb => tb.TbcPfj).ThenInclude(tb => tb.TbcPfjEnderecos)
                             .Include(tb => tb.LnfNotaFiscalXmls)
                             .Include(tb => tb.LnfNotaFiscalAtendimentos)
                             .Include(tb => tb.LnfNotaFiscalItemEntradas)
                             .ThenInclude(tb => tb.LcfCfop)
                             .Include(tb => tb.LnfNotaFiscalItemEntradas)
                             .ThenInclude(tb => tb.TbcUnidadeMedida)
                             .Include(tb => tb.LnfNotaFiscalItemEntradas)
                             .ThenInclude(tb => tb.LcfClassifFiscal)
                             .Include(tb => tb.LnfNotaFiscalItemEntradas)
                             .ThenInclude(tb => tb.LnfNotaFiscalItemRateios)
                             .Include(tb => tb.LnfNotaFiscalItemEntradas)
                             .ThenInclude(tb => tb.LnfNotaFiscalItemEntradaImpostos)
                             .ThenInclude(tb => tb.LcfImposto)
                             .Include(tb => tb.StkRomaneioNfs)
                             .ThenInclude(tb => tb.StkRomaneio);
        // Returns this so the call can sit anywhere in a chain with the By filters.
        return this;
    }

    /// <summary>
    /// Starts from the invoice–attendance link rows rather than from invoices, then selects each
    /// row's invoice. If one invoice is linked to the same attendance by two rows, it appears twice
    /// in the result, because nothing after the Select removes duplicates.
    /// </summary>
    public async Task<List<LnfNotaFiscalEntrada?>> GetNotaFiscalEntradasByIdAtendimento(long? idAtendimento)
    {
        // A null id returns an empty list without touching the database. The other Get methods
        // behave the same way.
        if (idAtendimento is null) return new List<LnfNotaFiscalEntrada?>();

        // Link rows with a null IdNotaFiscalEntrada are excluded, so every selected
        // LnfNotaFiscalEntrada navigation is expected to point at a row.
        var queryable = _Context.LnfNotaFiscalAtendimentos
            .Include(tb => tb.LnfNotaFiscalEntrada).ThenInclude(tb => tb.TbcPfjEmissor)
            .Include(tb => tb.LnfNotaFiscalEntrada).ThenInclude(tb => tb.TbcPfjDestinatario).ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.LnfNotaFiscalEntrada).ThenInclude(tb => tb.TbcTransportadora).ThenInclude(tb => tb.TbcPfj).ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.LnfNotaFiscalEntrada).ThenInclude(tb => tb.LnfNotaFiscalXmls)
            .Include(tb => tb.LnfNotaFiscalEntrada).ThenInclude(tb => tb.StkRomaneioNfs).ThenInclude(tb => tb.StkRomaneio)
            .Where(LnfNotaFiscalAtendimentos => LnfNotaFiscalAtendimentos.ExIdAtendimento == idAtendimento && LnfNotaFiscalAtendimentos.IdNotaFiscalEntrada != null)
            .Select(LnfNotaFiscalAtendimentos => LnfNotaFiscalAtendimentos.LnfNotaFiscalEntrada).AsQueryable();

        // The fields that reach the caller are only those copied by the projection in
        // GetNotaFiscalEntradas, not everything named in the Includes above. Item lists are added
        // afterwards by that same method.
        return await GetNotaFiscalEntradas(queryable);
    }

    /// <summary>
    /// Gives the same shape of result as the attendance lookup, but keyed on the invoice id.
    /// </summary>
    public async Task<List<LnfNotaFiscalEntrada?>> GetNotaFiscalEntradasByIdNotaFiscalEntrada(long? idNotaFiscalEntrada)
    {
        if (idNotaFiscalEntrada is null) return new List<LnfNotaFiscalEntrada?>();

        // Filters invoices by IdNotaFiscalEntrada. The list holds every row with that id, or is
        // empty when none matches.
        var queryable = _Context.LnfNotaFiscalEntradas
            .Include(tb => tb.TbcPfjEmissor)
            .Include(tb => tb.TbcPfjDestinatario).ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.TbcTransportadora).ThenInclude(tb => tb.TbcPfj).ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.LnfNotaFiscalXmls)
            .Include(tb => tb.StkRomaneioNfs).ThenInclude(tb => tb.StkRomaneio)
            .Where(LnfNotaFiscalEntrada => LnfNotaFiscalEntrada.IdNotaFiscalEntrada == idNotaFiscalEntrada).AsQueryable();

        return await GetNotaFiscalEntradas(queryable);
    }


    /// <summary>
    /// The attendance condition keeps invoices whose "has any attendance" answer differs from the
    /// flag. With filtraNotaFiscalComAtendimento = true, only invoices with no linked attendance
    /// remain (false != true). With false, only invoices that have at least one linked attendance
    /// remain (true != false).
    /// </summary>
    public async Task<List<LnfNotaFiscalEntrada?>> GetStkRomaneioNfEntradas(long? idStkRomaneio, bool filtraNotaFiscalComAtendimento)
    {
        if (idStkRomaneio is null) return new List<LnfNotaFiscalEntrada?>();

        // Starts from romaneio–invoice link rows of one romaneio and requires a non-null
        // ExIdNotaFiscalEntrada, so each selected invoice navigation should exist. As with the
        // attendance lookup, an invoice linked twice appears twice.
        var queryable = _Context.StkRomaneioNfs
            .Include(tb => tb.LnfNotaFiscalEntrada).ThenInclude(tb => tb.TbcPfjEmissor)
            .Include(tb => tb.LnfNotaFiscalEntrada).ThenInclude(tb => tb.TbcPfjDestinatario).ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.LnfNotaFiscalEntrada).ThenInclude(tb => tb.TbcTransportadora).ThenInclude(tb => tb.TbcPfj).ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.LnfNotaFiscalEntrada).ThenInclude(tb => tb.LnfNotaFiscalXmls)
            .Include(tb => tb.LnfNotaFiscalEntrada).ThenInclude(tb => tb.LnfNotaFiscalAtendimentos)
            .Include(tb => tb.StkRomaneio)
            .Where(StkRomaneioNfs => StkRomaneioNfs.IdStkRomaneio == idStkRomaneio
                               && StkRomaneioNfs.ExIdNotaFiscalEntrada != null 
                               && StkRomaneioNfs.LnfNotaFiscalEntrada.LnfNotaFiscalAtendimentos.Any() != filtraNotaFiscalComAtendimento)
            .Select(StkRomaneioNfs => StkRomaneioNfs.LnfNotaFiscalEntrada).AsQueryable();

        // The StkRomaneio data in the result comes from the invoice's own StkRomaneioNfs, rebuilt
        // by GetNotaFiscalEntradas, not from the link row used in this filter.
        return await GetNotaFiscalEntradas(queryable);
    }

    /// <summary>
    /// Runs the given query once with a projection, then runs one item query per non-null invoice.
    /// Every object returned, including nested ones, is newly constructed by the projection and
    /// holds only the copied columns. Any column or relation not listed stays at its default value.
    /// </summary>
    internal async Task<List<LnfNotaFiscalEntrada?>> GetNotaFiscalEntradas(IQueryable<LnfNotaFiscalEntrada?> queryable)
    {
        // A null source element passes through as null. For each reference navigation, a null
        // foreign key returns the navigation as is; otherwise a new object is built with just the
        // listed columns, and EF Core reads these through joins. For example, an invoice with
        // IdTransportadora null gets a null TbcTransportadora. One with a value gets a carrier
        // holding its code and name plus its person with addresses. Each romaneio link keeps only
        // its romaneio's NumeroRomaneio.
        var lnfNotaFiscalEntradas = await queryable.Select(LnfNotaFiscalEntrada => LnfNotaFiscalEntrada == null ? LnfNotaFiscalEntrada :
                    new LnfNotaFiscalEntrada()
                    {
                        IdNotaFiscalEntrada = LnfNotaFiscalEntrada.IdNotaFiscalEntrada,
                        IdOperacaoFinalidade = LnfNotaFiscalEntrada.IdOperacaoFinalidade,
                        DataEntradaSaida = LnfNotaFiscalEntrada.DataEntradaSaida,
                        DataEmissao = LnfNotaFiscalEntrada.DataEmissao,
                        DataHoraAutorizacaoNfe = LnfNotaFiscalEntrada.DataHoraAutorizacaoNfe,
                        ValorImpostoAgregado = LnfNotaFiscalEntrada.ValorImpostoAgregado,
                        ValorFrete = LnfNotaFiscalEntrada.ValorFrete,
                        ValorSeguro = LnfNotaFiscalEntrada.ValorSeguro,
                        ValorAcrescimoNf = LnfNotaFiscalEntrada.ValorAcrescimoNf,
                        ValorDescontoNf = LnfNotaFiscalEntrada.ValorDescontoNf,
                        ValorTotalNf = LnfNotaFiscalEntrada.ValorTotalNf,
                        ObsNotaFiscal = LnfNotaFiscalEntrada.ObsNotaFiscal,
                        ProtocoloAutorizacao = LnfNotaFiscalEntrada.ProtocoloAutorizacao,
                        ProtocoloCancelamento = LnfNotaFiscalEntrada.ProtocoloCancelamento,
                        DataHoraCancelamento = LnfNotaFiscalEntrada.DataHoraCancelamento,
                        MotivoCancelamento = LnfNotaFiscalEntrada.MotivoCancelamento,
                        NfDanfeChave = LnfNotaFiscalEntrada.NfDanfeChave,
                        NfNumero = LnfNotaFiscalEntrada.NfNumero,
                        NfSerie = LnfNotaFiscalEntrada.NfSerie,
                        LxFinalidadeEmissaoNf = LnfNotaFiscalEntrada.LxFinalidadeEmissaoNf,
                        LxStatusNfe = LnfNotaFiscalEntrada.LxStatusNfe,
                        LxModalidadeFrete = LnfNotaFiscalEntrada.LxModalidadeFrete,
                        LxIndicadorPresenca = LnfNotaFiscalEntrada.LxIndicadorPresenca,
                        EcfChaveNfeLoja = LnfNotaFiscalEntrada.EcfChaveNfeLoja,
                        LxIndicadorIntermediador = LnfNotaFiscalEntrada.LxIndicadorIntermediador,
                        TbcIntermediadorTransacao = LnfNotaFiscalEntrada.IdIntermediadorTransacao == null ? LnfNotaFiscalEntrada.TbcIntermediadorTransacao : new TbcIntermediadorTransacao()
                        {
                            NomeIntermediador = LnfNotaFiscalEntrada.TbcIntermediadorTransacao.NomeIntermediador,
                            CnpjIntermediador = LnfNotaFiscalEntrada.TbcIntermediadorTransacao.CnpjIntermediador
                        },
                        StkRomaneioNfs = LnfNotaFiscalEntrada.StkRomaneioNfs.Select(sl => new StkRomaneioNf()
                        {
                            StkRomaneio = sl.StkRomaneio == null ? sl.StkRomaneio : new StkRomaneio() { NumeroRomaneio = sl.StkRomaneio.NumeroRomaneio }
                        }).ToList(),
                        TbcPfjEmissor = LnfNotaFiscalEntrada.IdPfjEmissor == null ? LnfNotaFiscalEntrada.TbcPfjEmissor : new TbcPfj()
                        {
                            CodigoPfj = LnfNotaFiscalEntrada.TbcPfjEmissor.CodigoPfj,
                            Uf = LnfNotaFiscalEntrada.TbcPfjEmissor.Uf,
                            CnpjCpf = LnfNotaFiscalEntrada.TbcPfjEmissor.CnpjCpf,
                            IndicaClienteLoja = LnfNotaFiscalEntrada.TbcPfjEmissor.IndicaClienteLoja,
                            IndicaFornecedor = LnfNotaFiscalEntrada.TbcPfjEmissor.IndicaFornecedor,
                            IndicaTransportadora = LnfNotaFiscalEntrada.TbcPfjEmissor.IndicaTransportadora,
                            IndicaFilial = LnfNotaFiscalEntrada.TbcPfjEmissor.IndicaFilial
                        },
                        TbcPfjDestinatario = LnfNotaFiscalEntrada.IdPfjDestinatario == null ? LnfNotaFiscalEntrada.TbcPfjDestinatario : new TbcPfj()
                        {
                            CodigoPfj = LnfNotaFiscalEntrada.TbcPfjDestinatario.CodigoPfj,
                            Uf = LnfNotaFiscalEntrada.TbcPfjDestinatario.Uf,
                            CnpjCpf = LnfNotaFiscalEntrada.TbcPfjDestinatario.CnpjCpf,
                            IndicaClienteLoja = LnfNotaFiscalEntrada.TbcPfjDestinatario.IndicaClienteLoja,
                            IndicaFornecedor = LnfNotaFiscalEntrada.TbcPfjDestinatario.IndicaFornecedor,
                            IndicaTransportadora = LnfNotaFiscalEntrada.TbcPfjDestinatario.IndicaTransportadora,
                            IndicaFilial = LnfNotaFiscalEntrada.TbcPfjDestinatario.IndicaFilial,
                            TbcPfjEnderecos = LnfNotaFiscalEntrada.TbcPfjDestinatario.TbcPfjEnderecos.Select(sl2 =>
                            new TbcPfjEndereco()
                            {
                                LxTipoEndereco = sl2.LxTipoEndereco,
                                NomeEndereco = sl2.NomeEndereco,
                                LxTipoLogradouro = sl2.LxTipoLogradouro,
                                Logradouro = sl2.Logradouro,
                                Numero = sl2.Numero,
                                Complemento = sl2.Complemento,
                                Bairro = sl2.Bairro,
                                Municipio = sl2.Municipio,
                                Uf = sl2.Uf,
                                Cep = sl2.Cep,
                                IdPais = sl2.IdPais,
                                Pais = sl2.Pais
                            }).ToList()
                        },
                        TbcTransportadora = LnfNotaFiscalEntrada.IdTransportadora == null ? LnfNotaFiscalEntrada.TbcTransportadora : new TbcTransportadora()
                        {
                            CodigoTransportadora = LnfNotaFiscalEntrada.TbcTransportadora.CodigoTransportadora,
                            NomeTransportadora = LnfNotaFiscalEntrada.TbcTransportadora.NomeTransportadora,
                            TbcPfj = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj == null ? LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj :
                            new TbcPfj()
                            {
                                CodigoPfj = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj.CodigoPfj,
                                Uf = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj.Uf,
                                CnpjCpf = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj.CnpjCpf,
                                IndicaClienteLoja = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj.IndicaClienteLoja,
                                IndicaFornecedor = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj.IndicaFornecedor,
                                IndicaTransportadora = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj.IndicaTransportadora,
                                IndicaFilial = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj.IndicaFilial,
                                TbcPfjEnderecos = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj.TbcPfjEnderecos.Select(sl2 =>
                                new TbcPfjEndereco()
                                {
                                    LxTipoEndereco = sl2.LxTipoEndereco,
                                    NomeEndereco = sl2.NomeEndereco,
                                    LxTipoLogradouro = sl2.LxTipoLogradouro,
                                    Logradouro = sl2.Logradouro,
                                    Numero = sl2.Numero,
                                    Complemento = sl2.Complemento,
                                    Bairro = sl2.Bairro,
                                    Municipio = sl2.Municipio,
                                    Uf = sl2.Uf,
                                    Cep = sl2.Cep,
                                    IdPais = sl2.IdPais,
                                    Pais = sl2.Pais
                                }).ToList()
                            }

                        },
                        LnfNotaFiscalXmls = LnfNotaFiscalEntrada.LnfNotaFiscalXmls.Select(sl2 => new LnfNotaFiscalXml()
                        {
                            NfDanfeChave = sl2.NfDanfeChave,
                            XmlDistribuicao = sl2.XmlDistribuicao
                        }).ToList()
                    }).ToListAsync();

        // Items are fetched only after the invoice query has finished, one invoice at a time,
        // because a single DbContext cannot run two operations at once. A result of N invoices
        // costs N more round trips. Null entries stay in the returned list and are skipped only
        // here.
        foreach (var LnfNotaFiscalEntrada in lnfNotaFiscalEntradas?.Where(qr => qr is not null))
        {
            if (LnfNotaFiscalEntrada is null) continue;
            // Fills the item collection, which the projection above does not set.
            LnfNotaFiscalEntrada.LnfNotaFiscalItemEntradas = await GetLnfNotaFiscalItemEntradas(LnfNotaFiscalEntrada.IdNotaFiscalEntrada);
        }

        // The list keeps the database order of the projected query, and its length matches the
        // number of rows that query returned.
        return lnfNotaFiscalEntradas;
    }

    /// <summary>
    /// Loads every item row of one invoice and projects it, together with its product SKU barcodes,
    /// CFOP, unit, fiscal classification, rateios and taxes. If the invoice has no items, the
    /// result is an empty list.
    /// </summary>
    internal async Task<List<LnfNotaFiscalItemEntrada>> GetLnfNotaFiscalItemEntradas(long idNotaFiscalEntrada)
    {
        // The nested lookups follow the invoice projection's rule: a null navigation passes
        // through, and anything else is rebuilt with only the named columns. For example, each tax
        // row keeps its rate, tax value, base value and tax situation code, plus an LcfImposto
        // reduced to its code, description, incidence flags and LxIncidencia. Each SKU keeps only
        // its origin product's barcode strings.
        return await _Context.LnfNotaFiscalItemEntradas
        .Include(tb => tb.PrdExItemFiscal)
        .ThenInclude(tb => tb.PrdItemFiscalSkus)
        .ThenInclude(tb => tb.PrdSkuProdutoOrigem)
        .ThenInclude(tb => tb.PrdSkuCodigoBarras)
        .Where(LnfNotaFiscalItemEntradas => LnfNotaFiscalItemEntradas.IdNotaFiscalEntrada == idNotaFiscalEntrada)
        .Select(LnfNotaFiscalItemEntradas => LnfNotaFiscalItemEntradas == null ? LnfNotaFiscalItemEntradas :
                    new LnfNotaFiscalItemEntrada()
                    {
                        IdNotaFiscalItemEntrada = LnfNotaFiscalItemEntradas.IdNotaFiscalItemEntrada,
                        IdNotaFiscalEntrada = LnfNotaFiscalItemEntradas.IdNotaFiscalEntrada,
                        ExIdItemFiscal = LnfNotaFiscalItemEntradas.ExIdItemFiscal,
                        CodItemFiscal = LnfNotaFiscalItemEntradas.CodItemFiscal,
                        DescItemFiscal = LnfNotaFiscalItemEntradas.DescItemFiscal,
                        QtdeItem = LnfNotaFiscalItemEntradas.QtdeItem,
                        ValorItem = LnfNotaFiscalItemEntradas.ValorItem,
                        ValorDescontoItem = LnfNotaFiscalItemEntradas.ValorDescontoItem,
                        PesoBruto = LnfNotaFiscalItemEntradas.PesoBruto,
                        ValorAcrescimoItem = LnfNotaFiscalItemEntradas.ValorAcrescimoItem,
                        ValorFrete = LnfNotaFiscalItemEntradas.ValorFrete,
                        ValorSeguro = LnfNotaFiscalItemEntradas.ValorSeguro,
                        ItemSequencia = LnfNotaFiscalItemEntradas.ItemSequencia,
                        PrdExItemFiscal = LnfNotaFiscalItemEntradas.PrdExItemFiscal == null ? LnfNotaFiscalItemEntradas.PrdExItemFiscal :
                            new PrdItemFiscal()
                            {
                                PrdItemFiscalSkus = LnfNotaFiscalItemEntradas.PrdExItemFiscal.PrdItemFiscalSkus.Select(sl2 =>
                                                    new PrdItemFiscalSku()
                                                    {
                                                        PrdSkuProdutoOrigem = sl2.PrdSkuProdutoOrigem == null ? sl2.PrdSkuProdutoOrigem :
                                                        new PrdSkuProduto()
                                                        {
                                                            PrdSkuCodigoBarras = sl2.PrdSkuProdutoOrigem.PrdSkuCodigoBarras.Select(sl3 => new PrdSkuCodigoBarra()
                                                            {
                                                                CodigoBarra = sl3.CodigoBarra
                                                            }).ToList(),
                                                        }
                                                    }).ToList()
                            },
                        LcfCfop = LnfNotaFiscalItemEntradas.LcfCfop == null ? LnfNotaFiscalItemEntradas.LcfCfop : new LcfCodigoFiscalOperacao() { CodCfop = LnfNotaFiscalItemEntradas.LcfCfop.CodCfop, DescCfop = LnfNotaFiscalItemEntradas.LcfCfop.DescCfop },
                        TbcUnidadeMedida = LnfNotaFiscalItemEntradas.TbcUnidadeMedida == null ? LnfNotaFiscalItemEntradas.TbcUnidadeMedida : new TbcUnidadeMedida() { NomeUnidade = LnfNotaFiscalItemEntradas.TbcUnidadeMedida.NomeUnidade, SimboloUnidade = LnfNotaFiscalItemEntradas.TbcUnidadeMedida.SimboloUnidade },
                        LcfClassifFiscal = LnfNotaFiscalItemEntradas.LcfClassifFiscal == null ? LnfNotaFiscalItemEntradas.LcfClassifFiscal : new LcfClassificacaoFiscal() { CodClassifFiscal = LnfNotaFiscalItemEntradas.LcfClassifFiscal.CodClassifFiscal, DescClassifFiscal = LnfNotaFiscalItemEntradas.LcfClassifFiscal.DescClassifFiscal },
                        LnfNotaFiscalItemRateios = LnfNotaFiscalItemEntradas.LnfNotaFiscalItemRateios.Select(sl2 => new LnfNotaFiscalItemRateio()
                        {
                            ValorRateioItem = sl2.ValorRateioItem,
                            PercentualRateioItem = sl2.PercentualRateioItem
                        }).ToList(),
                        LnfNotaFiscalItemEntradaImpostos = LnfNotaFiscalItemEntradas.LnfNotaFiscalItemEntradaImpostos.Select(sl2 => new LnfNotaFiscalItemEntradaImposto()
                        {
                            Aliquota = sl2.Aliquota,
                            ValorImposto = sl2.ValorImposto,
                            ValorBaseImposto = sl2.ValorBaseImposto,
                            CodSituacaoTributaria = sl2.CodSituacaoTributaria,
                            LcfImposto = sl2.LcfImposto == null ? sl2.LcfImposto : new LcfImposto()
                            {
                                CodImposto = sl2.LcfImposto.CodImposto,
                                DescImposto = sl2.LcfImposto.DescImposto,
                                IncideAposAcrescimo = sl2.LcfImposto.IncideAposAcrescimo,
                                IncideAposDesconto = sl2.LcfImposto.IncideAposDesconto,
                                LxIncidencia = sl2.LcfImposto.LxIncidencia
                            }
                        }).ToList()
                    }).ToListAsync();
    }
    #endregion
}
