/*
 * Builds Entity Framework Core queries over LnfNotaFiscalSaida in two styles. The chainable
 * methods replace the inherited Queryable with a narrowed or eager-loading version and return
 * this, so callers build filters and includes in one chain. The Get methods start again from the
 * context's own sets and ignore anything already chained. They either hand back a deferred
 * IQueryable or run an untracked projection that copies a chosen subset of fields into new
 * objects. GetNotaFiscalSaidas is the shared projection step; after loading the notes it fills
 * each note's items through GetLnfNotaFiscalItemSaidas, with one query per note.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    /// <summary>
    /// Implements ILnfNotaFiscalSaidaQuery on top of Query&lt;LnfNotaFiscalSaida&gt;. Its state
    /// lives in the inherited Queryable, which each filter or include method replaces, so one
    /// instance builds up every chained call in the order made.
    /// </summary>
    public class LnfNotaFiscalSaidaQuery : Query<LnfNotaFiscalSaida>, ILnfNotaFiscalSaidaQuery
    {
        /// <summary>
        /// Notes whose IdOperacaoFinalidade equals this value are left out by
        /// GetNotaFiscalSaidasByIdAtendimento and GetStkRomaneioNfSaidas. The chainable By* filters
        /// and GetNotaFiscalSaidasByIdNotaFiscalSaida do not apply this exclusion.
        /// </summary>
        private const int IdOperacaoFinalidadeIntegracao = 2300462;

        /// <summary>
        /// This is the same context handed to the base constructor. It is kept so the Get methods
        /// can start from other sets (attendance links, items, romaneio links) instead of
        /// Queryable, which means they never see filters chained earlier on this instance.
        /// </summary>
        private NeoXContext _context;

        public LnfNotaFiscalSaidaQuery(NeoXContext context) : base(context)
        {
            _context = context;
        }

        /// <summary>
        /// Restricts to one note id. A null id leaves Queryable untouched, so the chain keeps every
        /// row the earlier calls allowed.
        /// </summary>
        public ILnfNotaFiscalSaidaQuery ByIdNotaFiscalSaida(long? idNotaFiscalSaida)
        {
            if (idNotaFiscalSaida != null)
            {
                Queryable = Queryable.Where(qr => qr.IdNotaFiscalSaida == idNotaFiscalSaida);
            }
            return this;
        }

        /// <summary>
        /// Keeps notes with at least one linked attendance row whose ExIdAtendimento matches. The
        /// inner lambda reuses the parameter name qr, but inside Any it refers to each link row,
        /// not the note. Null skips the filter.
        /// </summary>
        public ILnfNotaFiscalSaidaQuery ByIdAtendimento(long? idAtendimento)
        {
            if (idAtendimento != null)
            {
                Queryable = Queryable.Where(qr => qr.LnfNotaFiscalAtendimentos.Any(qr => qr.ExIdAtendimento == idAtendimento.Value));
            }
            return this;
        }

        /// <summary>
        /// Unlike the id filters above, there is no null check here, so the comparison is always
        /// added to the query whatever chaveNFe holds.
        /// </summary>
        public ILnfNotaFiscalSaidaQuery ByChaveNFe(string chaveNFe)
        {
            Queryable = Queryable.Where(qr => qr.NfDanfeChave == chaveNFe);
            return this;
        }

        /// <summary>
        /// Combines eager loading with an id filter, so one call prepares the note together with
        /// the data needed for item tax detail.
        /// </summary>
        public ILnfNotaFiscalSaidaQuery ConsumivelByIdNotaFiscalSaida(long? idNotaFiscalSaida)
        {
            // Loads the issuer with its branch and municipality, the recipient with its supplier
            // record, and the carrier's PFJ. For each item it loads the CFOP, unit,
            // classification, and each tax with its tax type and its rule-to-CST chain.
            // LnfNotaFiscalItemSaidas and TbcPfjEmissor are named in Include more than once
            // because every ThenInclude path has to restart from a top-level Include.
            Queryable = Queryable
                .Include(_ => _.TbcPfjEmissor)
                .ThenInclude(_ => _.TbcFilial)
                .Include(_ => _.TbcPfjEmissor)
                .ThenInclude(_ => _.GeoMunicipio)
                .Include(_ => _.TbcPfjDestinatario)
                .ThenInclude(_ => _.TbcFornecedor)
                .Include(tb => tb.TbcTransportadora)
                .ThenInclude(tb => tb.TbcPfj)
                .Include(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LcfCfop)
                .Include(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.TbcUnidadeMedida)
                .Include(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LcfClassifFiscal)
                .Include(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LnfNotaFiscalItemSaidaImpostos)
                .ThenInclude(tb => tb.LcfImposto)
                .Include(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LnfNotaFiscalItemSaidaImpostos)
                .ThenInclude(tb => tb.IdImpostoRegraNavigation)
                .ThenInclude(tb => tb.IdImpostoCstNavigation);


            // The id comparison is added without the null guard that ByIdNotaFiscalSaida uses, so
            // a null id is passed into the query as it is.
            Queryable = Queryable.Where(_ => _.IdNotaFiscalSaida == idNotaFiscalSaida);
            return this;
        }


        /// <summary>
        /// Adds eager loads only, with no filter, so it can sit anywhere in a chain with the By
        /// methods. It covers recipient and carrier addresses, XMLs, attendance links, item rateios
        /// and taxes, and romaneio links with their romaneio. It does not load the issuer's branch
        /// or the tax rules that ConsumivelByIdNotaFiscalSaida loads.
        /// </summary>
        public ILnfNotaFiscalSaidaQuery WithAllJoins()
        {
            Queryable = Queryable.Include(tb => tb.TbcPfjEmissor)
                .Include(tb => tb.TbcPfjDestinatario)
                .ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.TbcTransportadora)
                .ThenInclude(tb => tb.TbcPfj)
                .ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalXmls)
                .Include(tb => tb.LnfNotaFiscalAtendimentos)
                .Include(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LcfCfop)
                .Include(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.TbcUnidadeMedida)
                .Include(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LcfClassifFiscal)
                .Include(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LnfNotaFiscalItemRateios)
                .Include(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LnfNotaFiscalItemSaidaImpostos)
                .ThenInclude(tb => tb.LcfImposto)
                .Include(tb => tb.StkRomaneioNfs)
                .ThenInclude(tb => tb.StkRomaneio)
                ;

            return this;
        }

        /// <summary>
        /// Returns an empty list without touching the database when idAtendimento is null.
        /// </summary>
        public async Task<List<LnfNotaFiscalSaida>> GetNotaFiscalSaidasByIdAtendimento(long? idAtendimento)
        {
            if (idAtendimento == null)
            {
                return new List<LnfNotaFiscalSaida>();
            }

            // Walks from the attendance link table to each link's note, so a note appears once per
            // matching link row. The filter drops links without a note id and notes carrying
            // IdOperacaoFinalidadeIntegracao. The returned objects hold only what the projection
            // in GetNotaFiscalSaidas copies.
            var query = _context.LnfNotaFiscalAtendimentos
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.TbcPfjEmissor)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.TbcPfjDestinatario)
                .ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.TbcTransportadora)
                .ThenInclude(tb => tb.TbcPfj)
                .ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.LnfNotaFiscalXmls)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.StkRomaneioNfs)
                .ThenInclude(tb => tb.StkRomaneio)
                .Where(LnfNotaFiscalAtendimentos =>
                    LnfNotaFiscalAtendimentos.ExIdAtendimento == idAtendimento &&
                    LnfNotaFiscalAtendimentos.IdNotaFiscalSaida != null &&
                    LnfNotaFiscalAtendimentos.LnfNotaFiscalSaida.IdOperacaoFinalidade != IdOperacaoFinalidadeIntegracao
                )
                .Select(LnfNotaFiscalAtendimentos => LnfNotaFiscalAtendimentos.LnfNotaFiscalSaida)
                .AsQueryable();

            // Hands over the composed query, not yet executed. The shared projection runs it and
            // then loads the items of each note.
            return await GetNotaFiscalSaidas(query);
        }

        /// <summary>
        /// Uses the same null short-circuit as the attendance variant. Otherwise it filters
        /// straight on the note id and, unlike that variant, does not exclude
        /// IdOperacaoFinalidadeIntegracao notes.
        /// </summary>
        public async Task<List<LnfNotaFiscalSaida>> GetNotaFiscalSaidasByIdNotaFiscalSaida(long? idNotaFiscalSaida)
        {
            if (idNotaFiscalSaida == null)
            {
                return new List<LnfNotaFiscalSaida>();
            }

            var query = _context.LnfNotaFiscalSaidas
                .Include(tb => tb.StkRomaneioNfs)
                .ThenInclude(tb => tb.StkRomaneio)
                .Include(tb => tb.TbcPfjEmissor)
                .Include(tb => tb.TbcPfjDestinatario)
                .ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.TbcTransportadora)
                .ThenInclude(tb => tb.TbcPfj)
                .ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalXmls)
                .Where(LnfNotaFiscalSaida => LnfNotaFiscalSaida.IdNotaFiscalSaida == idNotaFiscalSaida)
                .AsQueryable();

            return await GetNotaFiscalSaidas(query);
        }

        /// <summary>
        /// Runs the given query without tracking and projects each note into a new
        /// LnfNotaFiscalSaida. The copy holds a fixed set of scalar fields plus trimmed copies of
        /// its intermediary, romaneio links, issuer, recipient, carrier and XMLs. Any property not
        /// listed stays at its default value. The null check at the head of the projection passes a
        /// missing note through as null instead of reading its members.
        /// </summary>
        private async Task<List<LnfNotaFiscalSaida>> GetNotaFiscalSaidas(IQueryable<LnfNotaFiscalSaida> queryable)
        {
            // Recipient addresses are filtered inside the projection. An address is kept only when
            // its Cep is non-null and appears as a substring of the XmlDistribuicao text of at
            // least one of the note's XMLs. Example: if one XML text contains 01310100, an address
            // with Cep 01310100 stays and one with 04538133 is dropped. A note with no XML, or
            // only null XML text, gets an empty recipient address list. Carrier addresses are
            // copied without this filter, the issuer gets no addresses, and romaneio links keep
            // only NumeroRomaneio.
            var select = queryable
                .AsNoTracking()
                .Select(LnfNotaFiscalSaida => LnfNotaFiscalSaida == null ? LnfNotaFiscalSaida : new LnfNotaFiscalSaida()
                {
                    IdNotaFiscalSaida = LnfNotaFiscalSaida.IdNotaFiscalSaida,
                    IdOperacaoFinalidade = LnfNotaFiscalSaida.IdOperacaoFinalidade,
                    DataEntradaSaida = LnfNotaFiscalSaida.DataEntradaSaida,
                    DataEmissao = LnfNotaFiscalSaida.DataEmissao,
                    DataHoraAutorizacaoNfe = LnfNotaFiscalSaida.DataHoraAutorizacaoNfe,
                    ValorImpostoAgregado = LnfNotaFiscalSaida.ValorImpostoAgregado,
                    ValorFrete = LnfNotaFiscalSaida.ValorFrete,
                    ValorSeguro = LnfNotaFiscalSaida.ValorSeguro,
                    ValorAcrescimoNf = LnfNotaFiscalSaida.ValorAcrescimoNf,
                    ValorDescontoNf = LnfNotaFiscalSaida.ValorDescontoNf,
                    ValorTotalNf = LnfNotaFiscalSaida.ValorTotalNf,
                    ObsNotaFiscal = LnfNotaFiscalSaida.ObsNotaFiscal,
                    ProtocoloAutorizacao = LnfNotaFiscalSaida.ProtocoloAutorizacao,
                    ProtocoloCancelamento = LnfNotaFiscalSaida.ProtocoloCancelamento,
                    DataHoraCancelamento = LnfNotaFiscalSaida.DataHoraCancelamento,
                    MotivoCancelamento = LnfNotaFiscalSaida.MotivoCancelamento,
                    NfDanfeChave = LnfNotaFiscalSaida.NfDanfeChave,
                    IndicaConsumoFinal = LnfNotaFiscalSaida.IndicaConsumoFinal,
                    QtdeVolumes = LnfNotaFiscalSaida.QtdeVolumes,
                    MarcaVolumes = LnfNotaFiscalSaida.MarcaVolumes,
                    EspecieVolumes = LnfNotaFiscalSaida.EspecieVolumes,
                    PesoBruto = LnfNotaFiscalSaida.PesoBruto,
                    NfNumero = LnfNotaFiscalSaida.NfNumero,
                    NfSerie = LnfNotaFiscalSaida.NfSerie,
                    LxFinalidadeEmissaoNf = LnfNotaFiscalSaida.LxFinalidadeEmissaoNf,
                    LxStatusNfe = LnfNotaFiscalSaida.LxStatusNfe,
                    LxModalidadeFrete = LnfNotaFiscalSaida.LxModalidadeFrete,
                    LxIndicadorPresenca = LnfNotaFiscalSaida.LxIndicadorPresenca,
                    ObsNotaFiscalFisco = LnfNotaFiscalSaida.ObsNotaFiscalFisco,
                    LxIndicadorIntermediador = LnfNotaFiscalSaida.LxIndicadorIntermediador,
                    TbcIntermediadorTransacao = LnfNotaFiscalSaida.TbcIntermediadorTransacao == null ? null : new TbcIntermediadorTransacao
                    {
                        NomeIntermediador = LnfNotaFiscalSaida.TbcIntermediadorTransacao.NomeIntermediador,
                        CnpjIntermediador = LnfNotaFiscalSaida.TbcIntermediadorTransacao.CnpjIntermediador
                    },
                    StkRomaneioNfs = LnfNotaFiscalSaida.StkRomaneioNfs
                        .Select(sl => new StkRomaneioNf
                        {
                            StkRomaneio = sl.StkRomaneio == null ? sl.StkRomaneio : new StkRomaneio
                            {
                                NumeroRomaneio = sl.StkRomaneio.NumeroRomaneio,
                            }
                        })
                        .ToList(),
                    TbcPfjEmissor = LnfNotaFiscalSaida.TbcPfjEmissor == null ? LnfNotaFiscalSaida.TbcPfjEmissor : new TbcPfj
                    {
                        CodigoPfj = LnfNotaFiscalSaida.TbcPfjEmissor.CodigoPfj,
                        Uf = LnfNotaFiscalSaida.TbcPfjEmissor.Uf,
                        CnpjCpf = LnfNotaFiscalSaida.TbcPfjEmissor.CnpjCpf,
                        IndicaClienteLoja = LnfNotaFiscalSaida.TbcPfjEmissor.IndicaClienteLoja,
                        IndicaFornecedor = LnfNotaFiscalSaida.TbcPfjEmissor.IndicaFornecedor,
                        IndicaTransportadora = LnfNotaFiscalSaida.TbcPfjEmissor.IndicaTransportadora,
                        IndicaFilial = LnfNotaFiscalSaida.TbcPfjEmissor.IndicaFilial
                    },
                    TbcPfjDestinatario = LnfNotaFiscalSaida.TbcPfjDestinatario == null ? null : new TbcPfj
                    {
                        CodigoPfj = LnfNotaFiscalSaida.TbcPfjDestinatario.CodigoPfj,
                        Uf = LnfNotaFiscalSaida.TbcPfjDestinatario.Uf,
                        CnpjCpf = LnfNotaFiscalSaida.TbcPfjDestinatario.CnpjCpf,
                        IndicaClienteLoja = LnfNotaFiscalSaida.TbcPfjDestinatario.IndicaClienteLoja,
                        IndicaFornecedor = LnfNotaFiscalSaida.TbcPfjDestinatario.IndicaFornecedor,
                        IndicaTransportadora = LnfNotaFiscalSaida.TbcPfjDestinatario.IndicaTransportadora,
                        IndicaFilial = LnfNotaFiscalSaida.TbcPfjDestinatario.IndicaFilial,
                        TbcPfjEnderecos = LnfNotaFiscalSaida.TbcPfjDestinatario.TbcPfjEnderecos
                            .Select(sl2 => new TbcPfjEndereco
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
                            })
                            .Where(x => LnfNotaFiscalSaida.LnfNotaFiscalXmls.Any(xml => xml.XmlDistribuicao != null && x.Cep != null && xml.XmlDistribuicao.Contains(x.Cep)))
                            .ToList()
                    },
                    TbcTransportadora = LnfNotaFiscalSaida.TbcTransportadora == null ? null : new TbcTransportadora
                    {
                        CodigoTransportadora = LnfNotaFiscalSaida.TbcTransportadora.CodigoTransportadora,
                        NomeTransportadora = LnfNotaFiscalSaida.TbcTransportadora.NomeTransportadora,
                        TbcPfj = LnfNotaFiscalSaida.TbcTransportadora.TbcPfj == null ? LnfNotaFiscalSaida.TbcTransportadora.TbcPfj : new TbcPfj
                        {
                            CodigoPfj = LnfNotaFiscalSaida.TbcTransportadora.TbcPfj.CodigoPfj,
                            Uf = LnfNotaFiscalSaida.TbcTransportadora.TbcPfj.Uf,
                            CnpjCpf = LnfNotaFiscalSaida.TbcTransportadora.TbcPfj.CnpjCpf,
                            IndicaClienteLoja = LnfNotaFiscalSaida.TbcTransportadora.TbcPfj.IndicaClienteLoja,
                            IndicaFornecedor = LnfNotaFiscalSaida.TbcTransportadora.TbcPfj.IndicaFornecedor,
                            IndicaTransportadora = LnfNotaFiscalSaida.TbcTransportadora.TbcPfj.IndicaTransportadora,
                            IndicaFilial = LnfNotaFiscalSaida.TbcTransportadora.TbcPfj.IndicaFilial,
                            TbcPfjEnderecos = LnfNotaFiscalSaida.TbcTransportadora.TbcPfj.TbcPfjEnderecos.Select(sl2 => new TbcPfjEndereco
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
                            })
                            .ToList()
                        }
                    },
                    LnfNotaFiscalXmls = LnfNotaFiscalSaida.LnfNotaFiscalXmls.Select(sl2 => new LnfNotaFiscalXml
                    {
                        NfDanfeChave = sl2.NfDanfeChave,
                        XmlDistribuicao = sl2.XmlDistribuicao
                    })
                    .ToList(),
                });

            // Executes the projection. The resulting list can hold null entries, which the loop
            // below skips.
            var lnfNotaFiscalSaidas = await select?.ToListAsync();

            // Loads items with a separate query per note, awaited one after another, because a
            // single DbContext does not allow concurrent operations. For N notes this means N
            // extra round trips. Null entries stay in the returned list with no items.
            foreach (var LnfNotaFiscalSaida in lnfNotaFiscalSaidas.Where(qr => qr != null))
            {
                LnfNotaFiscalSaida.LnfNotaFiscalItemSaidas = await GetLnfNotaFiscalItemSaidas(LnfNotaFiscalSaida.IdNotaFiscalSaida);
            }


            return lnfNotaFiscalSaidas;

        }

        /// <summary>
        /// Loads the items of one note into new objects that carry item scalars plus trimmed
        /// related data. That data is barcodes reached through item fiscal, SKUs and origin
        /// product; CFOP code and description; unit name and symbol; classification; finalidade;
        /// rateio value and percentage; and each tax with its type and incidence flags. There is no
        /// OrderBy, so items come back in whatever order the database returns. A note without items
        /// gets an empty list.
        /// </summary>
        internal Task<List<LnfNotaFiscalItemSaida>> GetLnfNotaFiscalItemSaidas(long idNotaFiscalSaida)
        {
            return _context.LnfNotaFiscalItemSaidas
                .Include(tb => tb.PrdExItemFiscal)
                .ThenInclude(tb => tb.PrdItemFiscalSkus)
                .ThenInclude(tb => tb.PrdSkuProdutoOrigem)
                .ThenInclude(tb => tb.PrdSkuCodigoBarras)
                .Where(LnfNotaFiscalItemSaidas => LnfNotaFiscalItemSaidas.IdNotaFiscalSaida == idNotaFiscalSaida)
                .Select(LnfNotaFiscalItemSaidas => LnfNotaFiscalItemSaidas == null ? LnfNotaFiscalItemSaidas : new LnfNotaFiscalItemSaida
                {
                    IdNotaFiscalItemSaida = LnfNotaFiscalItemSaidas.IdNotaFiscalItemSaida,
                    IdNotaFiscalSaida = LnfNotaFiscalItemSaidas.IdNotaFiscalSaida,
                    ExIdItemFiscal = LnfNotaFiscalItemSaidas.ExIdItemFiscal,
                    CodItemFiscal = LnfNotaFiscalItemSaidas.CodItemFiscal,
                    DescItemFiscal = LnfNotaFiscalItemSaidas.DescItemFiscal,
                    QtdeItem = LnfNotaFiscalItemSaidas.QtdeItem,
                    ValorItem = LnfNotaFiscalItemSaidas.ValorItem,
                    ValorDescontoItem = LnfNotaFiscalItemSaidas.ValorDescontoItem,
                    ValorAcrescimoItem = LnfNotaFiscalItemSaidas.ValorAcrescimoItem,
                    ValorFrete = LnfNotaFiscalItemSaidas.ValorFrete,
                    ValorSeguro = LnfNotaFiscalItemSaidas.ValorSeguro,
                    PesoBruto = LnfNotaFiscalItemSaidas.PesoBruto,
                    PesoLiquido = LnfNotaFiscalItemSaidas.PesoLiquido,
                    ItemSequencia = LnfNotaFiscalItemSaidas.ItemSequencia,
                    PrdExItemFiscal = LnfNotaFiscalItemSaidas.PrdExItemFiscal == null ? LnfNotaFiscalItemSaidas.PrdExItemFiscal : new PrdItemFiscal
                    {
                        PrdItemFiscalSkus = LnfNotaFiscalItemSaidas.PrdExItemFiscal.PrdItemFiscalSkus
                            .Select(sl2 => new PrdItemFiscalSku
                            {
                                PrdSkuProdutoOrigem = sl2.PrdSkuProdutoOrigem == null ? sl2.PrdSkuProdutoOrigem : new PrdSkuProduto
                                {
                                    PrdSkuCodigoBarras = sl2.PrdSkuProdutoOrigem.PrdSkuCodigoBarras
                                        .Select(sl3 => new PrdSkuCodigoBarra
                                        {
                                            CodigoBarra = sl3.CodigoBarra
                                        })
                                        .ToList(),
                                }
                            })
                            .ToList(),
                    },
                    LcfCfop = LnfNotaFiscalItemSaidas.LcfCfop == null ? LnfNotaFiscalItemSaidas.LcfCfop : new LcfCodigoFiscalOperacao
                    {
                        CodCfop = LnfNotaFiscalItemSaidas.LcfCfop.CodCfop,
                        DescCfop = LnfNotaFiscalItemSaidas.LcfCfop.DescCfop,
                    },
                    TbcUnidadeMedida = LnfNotaFiscalItemSaidas.TbcUnidadeMedida == null ? LnfNotaFiscalItemSaidas.TbcUnidadeMedida : new TbcUnidadeMedida
                    {
                        NomeUnidade = LnfNotaFiscalItemSaidas.TbcUnidadeMedida.NomeUnidade,
                        SimboloUnidade = LnfNotaFiscalItemSaidas.TbcUnidadeMedida.SimboloUnidade
                    },
                    LcfClassifFiscal = LnfNotaFiscalItemSaidas.LcfClassifFiscal == null ? LnfNotaFiscalItemSaidas.LcfClassifFiscal : new LcfClassificacaoFiscal
                    {
                        CodClassifFiscal = LnfNotaFiscalItemSaidas.LcfClassifFiscal.CodClassifFiscal,
                        DescClassifFiscal = LnfNotaFiscalItemSaidas.LcfClassifFiscal.DescClassifFiscal,
                    },
                    LcfFinalidadeItem = LnfNotaFiscalItemSaidas.LcfFinalidadeItem == null ? LnfNotaFiscalItemSaidas.LcfFinalidadeItem : new LcfFinalidade
                    {
                        IdFinalidade = LnfNotaFiscalItemSaidas.LcfFinalidadeItem.IdFinalidade,
                        DescFinalidade = LnfNotaFiscalItemSaidas.LcfFinalidadeItem.DescFinalidade,
                    },
                    LnfNotaFiscalItemRateios = LnfNotaFiscalItemSaidas.LnfNotaFiscalItemRateios
                        .Select(sl2 => new LnfNotaFiscalItemRateio
                        {
                            ValorRateioItem = sl2.ValorRateioItem,
                            PercentualRateioItem = sl2.PercentualRateioItem
                        })
                        .ToList(),
                    LnfNotaFiscalItemSaidaImpostos = LnfNotaFiscalItemSaidas.LnfNotaFiscalItemSaidaImpostos
                        .Select(sl2 => new LnfNotaFiscalItemSaidaImposto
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
                                LxIncidencia = sl2.LcfImposto.LxIncidencia
                            }
                        })
                        .ToList()
                })
                .ToListAsync();
        }



        /// <summary>
        /// All three conditions must hold together. NfSerie is compared as given, with no null
        /// guard, and the filter is always added.
        /// </summary>
        public ILnfNotaFiscalSaidaQuery ByNfNumeroNfSerieIdFilialNotaFiscal(long NfNumero, string NfSerie, int IdFilialPfj)
        {
            Queryable = Queryable.Where(w => w.NfNumero == NfNumero && w.NfSerie == NfSerie && w.IdFilialPfj == IdFilialPfj).AsQueryable();
            return this;
        }

        /// <summary>
        /// Returns a deferred query rather than results. It runs only when the caller enumerates
        /// it, and that must happen while _context is still alive.
        /// </summary>
        public IQueryable<LnfNotaFiscalSaida> GetStkRomaneioNfSaidas(long? idStkRomaneio, bool filtraNotaFiscalComAtendimento)
        {
            // A missing romaneio id yields Queryable filtered by a constant false. This is empty
            // when run but keeps the IQueryable return type. Unlike the normal path, it also
            // carries any filters already chained on this instance.
            if (!idStkRomaneio.HasValue)
            {
                // The constant-false filter keeps this branch empty without a database lookup by
                // romaneio.
                return Queryable.Where(i => false);
            }

            // AsSplitQuery makes EF Core load the many collection includes in separate SQL
            // statements instead of one joined result. The filter keeps links of the given
            // romaneio that point to a note and excludes IdOperacaoFinalidadeIntegracao notes. It
            // then compares whether the note has any attendance link with the flag: passing true
            // keeps only notes with no attendance link, and passing false keeps only notes with at
            // least one. A note linked more than once to the same romaneio is returned once per
            // link row.
            return _context.StkRomaneioNfs
                .AsNoTracking()
                .AsSplitQuery()
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.TbcPfjEmissor)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.TbcPfjDestinatario)
                .ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.TbcTransportadora)
                .ThenInclude(tb => tb.TbcPfj)
                .ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.LnfNotaFiscalAtendimentos)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.PrdExItemFiscal)
                .ThenInclude(tb => tb.PrdItemFiscalSkus)
                .ThenInclude(tb => tb.PrdSkuProdutoOrigem)
                .ThenInclude(tb => tb.PrdSkuCodigoBarras)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LcfCfop)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.TbcUnidadeMedida)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LcfClassifFiscal)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LnfNotaFiscalItemRateios)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.LnfNotaFiscalItemSaidas)
                .ThenInclude(tb => tb.LnfNotaFiscalItemSaidaImpostos)
                .ThenInclude(tb => tb.LcfImposto)
                .Include(tb => tb.LnfNotaFiscalSaida)
                .ThenInclude(tb => tb.StkRomaneioNfs)
                .ThenInclude(tb => tb.StkRomaneio)
                .Include(tb => tb.StkRomaneio)
                .Where(StkRomaneioNfs => StkRomaneioNfs.IdStkRomaneio == idStkRomaneio && StkRomaneioNfs.ExIdNotaFiscalSaida != null && StkRomaneioNfs.LnfNotaFiscalSaida.IdOperacaoFinalidade != IdOperacaoFinalidadeIntegracao && StkRomaneioNfs.LnfNotaFiscalSaida.LnfNotaFiscalAtendimentos.Any() != filtraNotaFiscalComAtendimento)
                .Select(StkRomaneioNfs => StkRomaneioNfs.LnfNotaFiscalSaida)
                .AsQueryable();
        }
    }
}
