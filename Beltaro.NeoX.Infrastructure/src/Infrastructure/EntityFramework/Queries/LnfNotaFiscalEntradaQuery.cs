/*
 * Builds Entity Framework Core queries for inbound fiscal notes (LnfNotaFiscalEntrada) and their
 * items, parties, carriers, XML records and romaneio links. The chainable By/With methods change
 * the Queryable inherited from Query and return the same instance, so filters and includes pile up
 * on that shared state in call order. The async Get methods do not touch that state. They start
 * their own queries from the context, and two of them pass their IQueryable to
 * GetNotaFiscalEntradas. That method projects each note into a new, trimmed instance and then runs
 * one extra query per note to load its items through GetLnfNotaFiscalItemEntradas.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

/// <summary>
/// Every chain method reassigns Queryable, so a single instance keeps every filter and include
/// applied to it. Using the same instance for a second, unrelated lookup would also apply the first
/// lookup's conditions.
/// </summary>
public class LnfNotaFiscalEntradaQuery : Query<LnfNotaFiscalEntrada>, ILnfNotaFiscalEntradaQuery
{
    /// <summary>
    /// The context is kept separately from the base class so the async methods can query other sets
    /// directly, such as LnfNotaFiscalAtendimentos, StkRomaneioNfs and LnfNotaFiscalItemEntradas,
    /// instead of going through Queryable.
    /// </summary>
    private NeoXContext context;

    /// <summary>
    /// The same context instance goes to the base class and to the field, so chained filters and
    /// direct queries use one unit of work.
    /// </summary>
    public LnfNotaFiscalEntradaQuery(NeoXContext context) : base(context)
    {
        this.context = context;
    }

    /// <summary>
    /// A null id adds no condition and returns the query unchanged, so callers can pass an optional
    /// id without branching. With a value, only notes whose IdNotaFiscalEntrada equals it remain.
    /// </summary>
    public ILnfNotaFiscalEntradaQuery ByIdNotaFiscalEntrada(long? idNotaFiscalEntrada)
    {
        if (idNotaFiscalEntrada.HasValue)
            Queryable = Queryable.AsQueryable().Where(qr => qr.IdNotaFiscalEntrada == idNotaFiscalEntrada);

        return this;
    }
    /// <summary>
    /// Keeps notes that have at least one linked atendimento row whose ExIdAtendimento equals the
    /// argument. The test is an Any on the note's own collection, so a note linked twice to the
    /// same atendimento still appears once. A null argument adds no condition.
    /// </summary>
    public ILnfNotaFiscalEntradaQuery ByIdAtendimento(long? idAtendimento)
    {
        if (idAtendimento.HasValue)
            Queryable = Queryable.AsQueryable().Where(qr => qr.LnfNotaFiscalAtendimentos.Any(qr2 => qr2.ExIdAtendimento == idAtendimento));

        return this;
    }
    /// <summary>
    /// Unlike the id filters, there is no HasValue-style guard here. The comparison is added even
    /// when chaveNFe is null, so a null argument is applied as a filter value rather than ignored.
    /// </summary>
    public ILnfNotaFiscalEntradaQuery ByChaveNFe(string chaveNFe)
    {
        Queryable = Queryable.Where(w => w.NfDanfeChave == chaveNFe);
        return this;
    }

    /// <summary>
    /// Adds eager loading of XML records, atendimento links, items with their CFOP, unit,
    /// classification, allocations and taxes, romaneio links, the carrier with its person and
    /// addresses, the issuer, and the recipient with addresses. It changes only what gets loaded
    /// when Queryable is later executed. It does not filter anything.
    /// </summary>
    public ILnfNotaFiscalEntradaQuery WithAllJoins()
    {
        // LnfNotaFiscalItemEntradas is repeated before each ThenInclude because every ThenInclude
        // chain must start again from the root navigation. EF Core merges the repeated Include of
        // the same navigation into one load, so each item receives all four sub-navigations.
        Queryable = Queryable.Include(tb => tb.LnfNotaFiscalXmls)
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
            .ThenInclude(tb => tb.StkRomaneio)
            .Include(tb => tb.TbcTransportadora)
            .ThenInclude(tb => tb.TbcPfj)
            .ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.TbcPfjEmissor)
            .Include(tb => tb.TbcPfjDestinatario)
            .ThenInclude(tb => tb.TbcPfjEnderecos);

        return this;
    }

    /// <summary>
    /// Combines a wider include set with an id filter in one call. Besides the items, it loads the
    /// tax rule with its CST, the payment condition and payments, the branch, the issuer with its
    /// supplier and municipality record, and the recipient. Unlike ByIdNotaFiscalEntrada, the Where
    /// is always added, so a null argument is compared as is and not skipped.
    /// </summary>
    public ILnfNotaFiscalEntradaQuery ConsumivelByIdNotaFiscalEntrada(long? idNotaFiscalEntrada)
    {
        Queryable =
            Queryable
                .Include(_ => _.LnfNotaFiscalItemEntradas)
                .ThenInclude(_ => _.LcfCfop)
                .Include(_ => _.LnfNotaFiscalItemEntradas)
                .ThenInclude(_ => _.TbcUnidadeMedida)
                .Include(_ => _.LnfNotaFiscalItemEntradas)
                .ThenInclude(_ => _.LcfClassifFiscal)
                .Include(_ => _.LnfNotaFiscalItemEntradas)
                .ThenInclude(_ => _.LnfNotaFiscalItemEntradaImpostos)
                .ThenInclude(_ => _.LcfImposto)
                .Include(_ => _.LnfNotaFiscalItemEntradas)
                .ThenInclude(_ => _.LnfNotaFiscalItemEntradaImpostos)
                .ThenInclude(_ => _.IdImpostoRegraNavigation)
                .ThenInclude(_ => _.IdImpostoCstNavigation)
                .Include(_ => _.TbcTransportadora)
                .ThenInclude(_ => _.TbcPfj)
                .Include(_ => _.LnfCondicaoPagamento)
                .Include(_ => _.LnfNotaFiscalPagamentos)
                .Include(_ => _.TbcFilialPfj)
                .Include(_ => _.TbcPfjEmissor)
                .ThenInclude(_ => _.TbcFornecedor)
                .Include(_ => _.TbcPfjEmissor)
                .ThenInclude(_ => _.GeoMunicipio)
                .Include(_ => _.TbcPfjDestinatario)
                .Include(_ => _.TbcTransportadora)
                .ThenInclude(_ => _.TbcPfj)
                .Include(_ => _.LnfNotaFiscalXmls)
                .Where(_ => _.IdNotaFiscalEntrada == idNotaFiscalEntrada);

        return this;
    }

    /// <summary>
    /// A null atendimento id returns an empty list right away without touching the database.
    /// Otherwise the query starts from the link table and projects each matching link row to its
    /// note. The shape of the returned objects is then decided by the projection in
    /// GetNotaFiscalEntradas.
    /// </summary>
    public async Task<List<LnfNotaFiscalEntrada>> GetNotaFiscalEntradasByIdAtendimento(long? idAtendimento)
    {
        if (!idAtendimento.HasValue)
        {
            return new List<LnfNotaFiscalEntrada>();
        }

        // This only builds the query; GetNotaFiscalEntradas runs it. Link rows with a null
        // IdNotaFiscalEntrada are excluded so the Select does not yield empty notes. For example,
        // atendimento 5 linked to notes 10 and 11, plus one link row with no note, produces two
        // notes.
        var queryable = context.LnfNotaFiscalAtendimentos
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.TbcPfjEmissor)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.TbcPfjDestinatario)
            .ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.TbcTransportadora)
            .ThenInclude(tb => tb.TbcPfj)
            .ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.LnfNotaFiscalXmls)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.StkRomaneioNfs)
            .ThenInclude(tb => tb.StkRomaneio)
            .AsQueryable()
            .Where(LnfNotaFiscalAtendimentos => LnfNotaFiscalAtendimentos.ExIdAtendimento == idAtendimento &&
                                                LnfNotaFiscalAtendimentos.IdNotaFiscalEntrada != null)
            .Select(LnfNotaFiscalAtendimentos => LnfNotaFiscalAtendimentos.LnfNotaFiscalEntrada);

        return await GetNotaFiscalEntradas(queryable);
    }

    /// <summary>
    /// Same flow as the atendimento lookup, but it starts from the notes set and filters on the
    /// note id. A null id returns an empty list without a query.
    /// </summary>
    public async Task<List<LnfNotaFiscalEntrada>> GetNotaFiscalEntradasByIdNotaFiscalEntrada(
        long? idNotaFiscalEntrada)
    {
        if (!idNotaFiscalEntrada.HasValue)
        {
            return new List<LnfNotaFiscalEntrada>();
        }

        // The query is passed on to GetNotaFiscalEntradas without being run, so that method's
        // AsNoTracking and projection are composed onto it before execution.
        var queryable = context.LnfNotaFiscalEntradas
            .Include(tb => tb.TbcPfjEmissor)
            .Include(tb => tb.TbcPfjDestinatario)
            .ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.TbcTransportadora)
            .ThenInclude(tb => tb.TbcPfj)
            .ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.LnfNotaFiscalXmls)
            .Include(tb => tb.StkRomaneioNfs)
            .ThenInclude(tb => tb.StkRomaneio)
            .AsQueryable()
            .Where(LnfNotaFiscalEntrada => LnfNotaFiscalEntrada.IdNotaFiscalEntrada == idNotaFiscalEntrada);

        return await GetNotaFiscalEntradas(queryable);
    }

    /// <summary>
    /// Unlike the other two Get methods, this one does not use the shared projection. It returns
    /// full entities loaded without tracking, with the includes listed below. Items are loaded only
    /// for notes that fail the XML check in the loop. A null romaneio id returns an empty list
    /// without a query.
    /// </summary>
    public async Task<List<LnfNotaFiscalEntrada>> GetStkRomaneioNfEntradas(long? idStkRomaneio,
        bool filtraNotaFiscalComAtendimento)
    {
        if (!idStkRomaneio.HasValue)
        {
            return new List<LnfNotaFiscalEntrada>();
        }

        // The filter compares "has any atendimento link" with the flag using !=. For example, with
        // filtraNotaFiscalComAtendimento true, a note without links passes (false != true) and a
        // linked note is dropped. With the flag false, only linked notes pass. Results are
        // untracked, so later changes to them are not saved unless they are attached.
        var nfs = await context.StkRomaneioNfs
            .AsNoTracking()
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.StkRomaneioNfs)
            .ThenInclude(tb => tb.StkRomaneio)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.LnfNotaFiscalPagamentos)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.TbcIntermediadorTransacao)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.TbcPfjEmissor)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.TbcPfjDestinatario)
            .ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.TbcTransportadora)
            .ThenInclude(tb => tb.TbcPfj)
            .ThenInclude(tb => tb.TbcPfjEnderecos)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.LnfNotaFiscalXmls)
            .Include(tb => tb.LnfNotaFiscalEntrada)
            .ThenInclude(tb => tb.LnfCondicaoPagamento)
            .Where(StkRomaneioNfs => StkRomaneioNfs.IdStkRomaneio == idStkRomaneio &&
                                     StkRomaneioNfs.LnfNotaFiscalEntrada.LnfNotaFiscalAtendimentos.Any() !=
                                     filtraNotaFiscalComAtendimento)
            .Select(StkRomaneioNfs => StkRomaneioNfs.LnfNotaFiscalEntrada).ToListAsync();

        // Null entries are skipped for the item load but stay in the returned list, because the
        // loop only reads nfs and never removes from it.
        foreach (var qr in nfs.Where(qr => qr != null))
        {
            // Items are loaded only when the note has no XML row, or when its first loaded XML row
            // has a null XmlDistribuicao. The Count check runs first, which keeps FirstOrDefault
            // from returning null and being dereferenced. Notes whose first XML has content keep
            // whatever item collection was materialized, since items are not in the include list
            // above.
            if (qr!.LnfNotaFiscalXmls.Count == 0 || (qr.LnfNotaFiscalXmls.FirstOrDefault().XmlDistribuicao == null))
            {
                // One query runs per qualifying note, awaited one at a time, because a DbContext
                // does not support concurrent operations. The untracked result replaces the note's
                // item collection, with allocations, ST specifier, classification, unit, CFOP and
                // taxes (including tax and tax rule) attached.
                qr.LnfNotaFiscalItemEntradas =
                    await context.LnfNotaFiscalItemEntradas.AsNoTracking()
                        .Include(tb => tb.LnfNotaFiscalItemRateios)
                        .Include(tb => tb.LcfCodEspecificadorSt)
                        .Include(tb => tb.LcfClassifFiscal)
                        .Include(tb => tb.TbcUnidadeMedida)
                        .Include(tb => tb.LcfCfop)
                        .Include(tb => tb.LnfNotaFiscalItemEntradaImpostos)
                        .ThenInclude(tb => tb.LcfImposto)
                        .Include(tb => tb.LnfNotaFiscalItemEntradaImpostos)
                        .ThenInclude(tb => tb.IdImpostoRegraNavigation)
                        .AsQueryable()
                        .Where(LnfNotaFiscalItemEntradas =>
                            LnfNotaFiscalItemEntradas.IdNotaFiscalEntrada == qr.IdNotaFiscalEntrada)
                        .ToListAsync();
            }
        }

        return nfs;
    }

    /// <summary>
    /// Runs a query built by either public Get method as one untracked projection, then fills each
    /// note's items with a second query per note. It is internal, so other code in the assembly can
    /// reuse the same shape.
    /// </summary>
    internal async Task<List<LnfNotaFiscalEntrada>>
        GetNotaFiscalEntradas(IQueryable<LnfNotaFiscalEntrada> queryable)
    {
        // A null source row is passed through as null, which the atendimento path can produce
        // through its navigation Select. Otherwise a new note is built with copied scalars, the
        // payment condition and payments, and the issuer copied whole. The intermediary, recipient
        // and carrier are null when their foreign key is null, else trimmed copies. Romaneio links
        // keep only NumeroRomaneio, and XML rows keep only the key and XmlDistribuicao. Recipient
        // addresses are kept only when their Cep is non-null and appears as a substring of some
        // XML's XmlDistribuicao. With no XML content, that list is empty. Carrier addresses are
        // not filtered this way.
        var lnfNotaFiscalEntradas = await queryable
            .AsNoTracking()
            .Select(LnfNotaFiscalEntrada =>
                LnfNotaFiscalEntrada == null
                    ? LnfNotaFiscalEntrada
                    : new LnfNotaFiscalEntrada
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
                        ObsNotaFiscalFisco = LnfNotaFiscalEntrada.ObsNotaFiscalFisco,
                        LxIndicadorIntermediador = LnfNotaFiscalEntrada.LxIndicadorIntermediador,
                        LnfCondicaoPagamento = LnfNotaFiscalEntrada.LnfCondicaoPagamento,
                        LnfNotaFiscalPagamentos = LnfNotaFiscalEntrada.LnfNotaFiscalPagamentos,
                        TbcIntermediadorTransacao = LnfNotaFiscalEntrada.IdIntermediadorTransacao == null
                            ? null
                            : new TbcIntermediadorTransacao
                            {
                                NomeIntermediador = LnfNotaFiscalEntrada.TbcIntermediadorTransacao!
                                    .NomeIntermediador,
                                CnpjIntermediador = LnfNotaFiscalEntrada.TbcIntermediadorTransacao.CnpjIntermediador
                            },
                        StkRomaneioNfs = LnfNotaFiscalEntrada.StkRomaneioNfs.Select(sl => new StkRomaneioNf
                        {
                            StkRomaneio = sl.StkRomaneio == null
                                ? sl.StkRomaneio
                                : new StkRomaneio
                                {
                                    NumeroRomaneio = sl.StkRomaneio.NumeroRomaneio
                                }
                        }).ToList(),
                        TbcPfjEmissor = LnfNotaFiscalEntrada.TbcPfjEmissor,
                        TbcPfjDestinatario = LnfNotaFiscalEntrada.IdPfjDestinatario == null
                            ? null
                            : new TbcPfj
                            {
                                CodigoPfj = LnfNotaFiscalEntrada.TbcPfjDestinatario!.CodigoPfj,
                                Uf = LnfNotaFiscalEntrada.TbcPfjDestinatario.Uf,
                                CnpjCpf = LnfNotaFiscalEntrada.TbcPfjDestinatario.CnpjCpf,
                                IndicaClienteLoja =
                                    LnfNotaFiscalEntrada.TbcPfjDestinatario.IndicaClienteLoja,
                                IndicaFornecedor =
                                    LnfNotaFiscalEntrada.TbcPfjDestinatario.IndicaFornecedor,
                                IndicaTransportadora =
                                    LnfNotaFiscalEntrada.TbcPfjDestinatario.IndicaTransportadora,
                                IndicaFilial = LnfNotaFiscalEntrada.TbcPfjDestinatario.IndicaFilial,
                                TbcPfjEnderecos = LnfNotaFiscalEntrada.TbcPfjDestinatario.TbcPfjEnderecos.Select(sl2
                                    => new TbcPfjEndereco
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
                                    }).Where(x => LnfNotaFiscalEntrada.LnfNotaFiscalXmls
                                    .Any(xml => xml.XmlDistribuicao != null &&
                                                x.Cep != null &&
                                                xml.XmlDistribuicao.Contains(x.Cep))).ToList()
                            },
                        TbcTransportadora = LnfNotaFiscalEntrada.IdTransportadora == null
                            ? null
                            : new TbcTransportadora
                            {
                                CodigoTransportadora =
                                    LnfNotaFiscalEntrada.TbcTransportadora!.CodigoTransportadora,
                                NomeTransportadora =
                                    LnfNotaFiscalEntrada.TbcTransportadora.NomeTransportadora,
                                TbcPfj = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj == null
                                    ? null
                                    : new TbcPfj
                                    {
                                        CodigoPfj = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj
                                            .CodigoPfj,
                                        Uf = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj.Uf,
                                        CnpjCpf = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj.CnpjCpf,
                                        IndicaClienteLoja = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj
                                            .IndicaClienteLoja,
                                        IndicaFornecedor = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj
                                            .IndicaFornecedor,
                                        IndicaTransportadora = LnfNotaFiscalEntrada.TbcTransportadora
                                            .TbcPfj
                                            .IndicaTransportadora,
                                        IndicaFilial = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj
                                            .IndicaFilial,
                                        TbcPfjEnderecos = LnfNotaFiscalEntrada.TbcTransportadora.TbcPfj
                                            .TbcPfjEnderecos
                                            .Select(sl2
                                                => new TbcPfjEndereco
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
                        LnfNotaFiscalXmls = LnfNotaFiscalEntrada.LnfNotaFiscalXmls.Select(sl2 => new
                            LnfNotaFiscalXml()
                        {
                            NfDanfeChave = sl2.NfDanfeChave,
                            XmlDistribuicao = sl2.XmlDistribuicao
                        }).ToList()
                    }
            ).ToListAsync();
        // Null entries from the projection are skipped here but remain in the returned list. Each
        // other note costs one more round trip, awaited sequentially on the shared context.
        foreach (var qr in lnfNotaFiscalEntradas.Where(qr => qr != null))
        {
            // This assignment is the only way items reach these notes, because the projection
            // above leaves LnfNotaFiscalItemEntradas unset.
            qr.LnfNotaFiscalItemEntradas = await GetLnfNotaFiscalItemEntradas(qr.IdNotaFiscalEntrada);
        }

        return lnfNotaFiscalEntradas;
    }

    /// <summary>
    /// Returns the items of one note, untracked, as new trimmed instances. Scalar fields are
    /// copied. The item-fiscal chain is reduced to its SKUs' origin products and their CodigoBarra
    /// values. CFOP, unit and classification keep only code or name and description, or null when
    /// absent. Allocations keep value and percentage. Taxes keep amounts, CST code, a trimmed tax
    /// record and the rule navigation.
    /// </summary>
    internal async Task<List<LnfNotaFiscalItemEntrada>> GetLnfNotaFiscalItemEntradas(long idNotaFiscalEntrada)
    {
        // LcfCodEspecificadorSt, IdImpostoRegraNavigation and VwLdcLojaNotaFiscalReferenciadaItem
        // are assigned whole rather than copied field by field, unlike the other navigations in
        // this projection. A note with no items gives an empty list.
        return await context.LnfNotaFiscalItemEntradas
            .AsNoTracking()
            .Include(tb => tb.PrdExItemFiscal)
            .ThenInclude(tb => tb.PrdItemFiscalSkus)
            .ThenInclude(tb => tb.PrdSkuProdutoOrigem)
            .ThenInclude(tb => tb.PrdSkuCodigoBarras)
            .Include(tb => tb.VwLdcLojaNotaFiscalReferenciadaItem)
            .Where(LnfNotaFiscalItemEntradas => LnfNotaFiscalItemEntradas.IdNotaFiscalEntrada == idNotaFiscalEntrada)
            .Select(LnfNotaFiscalItemEntradas => LnfNotaFiscalItemEntradas == null
                ? LnfNotaFiscalItemEntradas
                : new LnfNotaFiscalItemEntrada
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
                    ValorDespesa = LnfNotaFiscalItemEntradas.ValorDespesa,
                    ItemSequencia = LnfNotaFiscalItemEntradas.ItemSequencia,
                    IdCest = LnfNotaFiscalItemEntradas.IdCest,
                    LcfCodEspecificadorSt = LnfNotaFiscalItemEntradas.LcfCodEspecificadorSt,
                    PrdExItemFiscal = LnfNotaFiscalItemEntradas.PrdExItemFiscal == null
                        ? LnfNotaFiscalItemEntradas.PrdExItemFiscal
                        : new PrdItemFiscal
                        {
                            PrdItemFiscalSkus = LnfNotaFiscalItemEntradas.PrdExItemFiscal.PrdItemFiscalSkus
                                .Select(sl2 => new PrdItemFiscalSku
                                {
                                    PrdSkuProdutoOrigem = sl2.PrdSkuProdutoOrigem == null ? sl2.PrdSkuProdutoOrigem
                                        : new PrdSkuProduto
                                        {
                                            PrdSkuCodigoBarras = sl2.PrdSkuProdutoOrigem.PrdSkuCodigoBarras
                                                .Select(sl3 => new PrdSkuCodigoBarra
                                                {
                                                    CodigoBarra = sl3.CodigoBarra
                                                }).ToList()
                                        }
                                }).ToList()
                        },
                    LcfCfop = LnfNotaFiscalItemEntradas.LcfCfop == null
                        ? LnfNotaFiscalItemEntradas.LcfCfop
                        : new LcfCodigoFiscalOperacao
                        {
                            CodCfop = LnfNotaFiscalItemEntradas.LcfCfop.CodCfop,
                            DescCfop = LnfNotaFiscalItemEntradas.LcfCfop.DescCfop
                        },
                    TbcUnidadeMedida = LnfNotaFiscalItemEntradas.TbcUnidadeMedida == null
                        ? LnfNotaFiscalItemEntradas.TbcUnidadeMedida
                        : new TbcUnidadeMedida
                        {
                            NomeUnidade = LnfNotaFiscalItemEntradas.TbcUnidadeMedida.NomeUnidade,
                            SimboloUnidade = LnfNotaFiscalItemEntradas.TbcUnidadeMedida.SimboloUnidade
                        },
                    LcfClassifFiscal = LnfNotaFiscalItemEntradas.LcfClassifFiscal == null
                        ? LnfNotaFiscalItemEntradas.LcfClassifFiscal
                        : new LcfClassificacaoFiscal
                        {
                            CodClassifFiscal = LnfNotaFiscalItemEntradas.LcfClassifFiscal.CodClassifFiscal,
                            DescClassifFiscal = LnfNotaFiscalItemEntradas.LcfClassifFiscal.DescClassifFiscal
                        },
                    LnfNotaFiscalItemRateios = LnfNotaFiscalItemEntradas.LnfNotaFiscalItemRateios.Select(
                        sl2 => new LnfNotaFiscalItemRateio
                        {
                            ValorRateioItem = sl2.ValorRateioItem,
                            PercentualRateioItem = sl2.PercentualRateioItem
                        }).ToList(),
                    LnfNotaFiscalItemEntradaImpostos = LnfNotaFiscalItemEntradas
                        .LnfNotaFiscalItemEntradaImpostos.Select(sl2
                            => new LnfNotaFiscalItemEntradaImposto
                            {
                                Aliquota = sl2.Aliquota,
                                ValorImposto = sl2.ValorImposto,
                                ValorBaseImposto = sl2.ValorBaseImposto,
                                CodSituacaoTributaria = sl2.CodSituacaoTributaria,
                                LcfImposto = sl2.LcfImposto == null ? sl2.LcfImposto : new LcfImposto
                                {
                                    CodImposto = sl2.LcfImposto.CodImposto,
                                    DescImposto = sl2.LcfImposto.DescImposto,
                                    IncideAposAcrescimo = sl2.LcfImposto.IncideAposAcrescimo,
                                    IncideAposDesconto = sl2.LcfImposto.IncideAposDesconto,
                                    LxIncidencia = sl2.LcfImposto.LxIncidencia,
                                },
                                IdImpostoRegraNavigation = sl2.IdImpostoRegraNavigation
                            }).ToList(),
                    VwLdcLojaNotaFiscalReferenciadaItem =
                        LnfNotaFiscalItemEntradas.VwLdcLojaNotaFiscalReferenciadaItem
                }).ToListAsync();
    }
    
    
    /// <summary>
    /// Requires all three values to match together, plus IndicaNfPropria being true, so notes with
    /// that flag false are never returned even when number, series and branch match. The number and
    /// branch are non-nullable and the series is compared as given, so there is no skip-on-empty
    /// case like the id filters have.
    /// </summary>
    public ILnfNotaFiscalEntradaQuery ByNfNumeroNfSerieIdFilialNotaFiscal(long NfNumero, string NfSerie, int IdFilialPfj)
    {
        Queryable = Queryable.AsQueryable().Where(w => w.NfNumero == NfNumero && w.NfSerie == NfSerie && w.IdFilialPfj == IdFilialPfj && w.IndicaNfPropria);

        return this;
    }
}
