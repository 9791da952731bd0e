/*
 * Builds read queries for outgoing invoice records (LnfNotaFiscalSaida) in two styles. The
 * chainable methods narrow or widen the inherited Queryable and return the same instance, so a
 * caller composes filters and includes before running the query elsewhere. The async Get methods
 * instead start fresh from _Context, reaching the invoices by id, through an attendance link row
 * or through a romaneio link row. They all pass their query to one shared projection that copies a
 * chosen subset of fields. Line items are then loaded with a separate query per invoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class NotaFiscalSaidaQuery : Query<LnfNotaFiscalSaida>, INotaFiscalSaidaQuery
    {
        /// <summary>
        /// Same context the base class receives; kept here so the Get methods can open new queries
        /// on specific DbSets without touching the shared Queryable. As a result, filters or
        /// includes set through the chainable methods have no effect on what the Get methods
        /// return.
        /// </summary>
        private readonly NeoXContext _Context;

		public NotaFiscalSaidaQuery(NeoXContext context) : base(context)
        {
            _Context = context;
        }

        /// <summary>
        /// A null id adds no condition and leaves the query unchanged, so callers can pass optional
        /// filters through without checking them first. Each call with a value adds another Where,
        /// so two calls with different ids combine with AND and match nothing.
        /// </summary>
        public INotaFiscalSaidaQuery ByIdNotaFiscalSaida(long? idNotaFiscalSaida)
        {
            if (idNotaFiscalSaida.HasValue)
            {
                Queryable = Queryable.Where(qr => qr.IdNotaFiscalSaida == idNotaFiscalSaida.Value);
            }
            return this;
        }

        /// <summary>
        /// Keeps invoices that have at least one attendance link whose ExIdAtendimento equals the
        /// given value. The match runs as an EXISTS-style subquery, so an invoice linked to the
        /// attendance several times still appears once. A null argument leaves the query unchanged.
        /// </summary>
        public INotaFiscalSaidaQuery ByIdAtendimento(long? idAtendimento)
        {
            if (idAtendimento.HasValue)
            {
                Queryable = Queryable.Where(qr => qr.LnfNotaFiscalAtendimentos.Any(qr => qr.ExIdAtendimento == idAtendimento.Value));
            }
            return this;
        }

        /// <summary>
        /// Adds eager loading for every related graph the invoice screens use: issuer, recipient
        /// and carrier with their addresses, XML documents, attendance links, items with CFOP,
        /// unit, classification, apportionments and taxes, and romaneios. Nothing is filtered here,
        /// so call order relative to the By methods does not change the result.
        /// </summary>
        public INotaFiscalSaidaQuery WithAllJoins()
        {
            // The item collection is named in five separate Include calls because each ThenInclude
            // follows only one branch from the collection. Entity Framework merges the repeated
            // paths into one load of the items.
            Queryable = Queryable
                        .Include(tb => tb.TbcPfjEmissor)
                        .Include(tb => tb.TbcPfjDestinatario).ThenInclude(tb => tb.TbcPfjEnderecos)

                        .Include(tb => tb.TbcTransportadora).ThenInclude(tb => tb.TbcPfj).ThenInclude(tb => tb.TbcPfjEnderecos)

                        .Include(tb => tb.LnfNotaFiscalXmls)

                        .Include(tb => tb.LnfNotaFiscalAtendimentos)

                        .Include(tb => tb.LnfNotaFiscalItemSaidas).ThenInclude(tb => tb.LcfCfop)
                        .Include(tb => tb.LnfNotaFiscalItemSaidas).ThenInclude(tb => tb.TbcUnidadeMedida)
                        .Include(tb => tb.LnfNotaFiscalItemSaidas).ThenInclude(tb => tb.LcfClassifFiscal)
                        .Include(tb => tb.LnfNotaFiscalItemSaidas).ThenInclude(tb => tb.LnfNotaFiscalItemRateios)
                        .Include(tb => tb.LnfNotaFiscalItemSaidas).ThenInclude(tb => tb.LnfNotaFiscalItemSaidaImpostos).ThenInclude(tb => tb.LcfImposto)

                        .Include(tb => tb.StkRomaneioNfs).ThenInclude(tb => tb.StkRomaneio);

            return this;
        }

        /// <summary>
        /// Resolves invoices through the attendance link table rather than from the invoice table.
        /// One attendance linked to three invoices yields three entries.
        /// </summary>
        public async Task<List<LnfNotaFiscalSaida>> GetNotaFiscalSaidasByIdAtendimento(long? idAtendimento)
        {
            // A missing id returns an empty list without querying the database, rather than
            // matching rows whose attendance column is null.
            if (!idAtendimento.HasValue)
            {
                return new List<LnfNotaFiscalSaida>();
            }
            // Link rows with no invoice id are excluded before the Select maps each row to its
            // invoice, so a link row with no invoice does not add an entry. The final projection
            // reads each navigation it needs directly, so the related data it copies does not rely
            // on the Include calls.
            var queryable = _Context.LnfNotaFiscalAtendimentos
                .Include(tb => tb.LnfNotaFiscalSaida).ThenInclude(tb => tb.TbcPfjEmissor)
                .Include(tb => tb.LnfNotaFiscalSaida).ThenInclude(tb => tb.TbcPfjDestinatario).ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalSaida).ThenInclude(tb => tb.TbcTransportadora).ThenInclude(tb => tb.TbcPfj).ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalSaida).ThenInclude(tb => tb.LnfNotaFiscalXmls)
                .Include(tb => tb.LnfNotaFiscalSaida).ThenInclude(tb => tb.StkRomaneioNfs).ThenInclude(tb => tb.StkRomaneio)
                .Where(LnfNotaFiscalAtendimentos => LnfNotaFiscalAtendimentos.ExIdAtendimento == idAtendimento && LnfNotaFiscalAtendimentos.IdNotaFiscalSaida != null).Select(LnfNotaFiscalAtendimentos => LnfNotaFiscalAtendimentos.LnfNotaFiscalSaida).AsQueryable();

            // The shared projection also adds each invoice's items, so the list returned here is
            // fully populated before the caller sees it.
            return await GetNotaFiscalSaidas(queryable);
        }

        /// <summary>
        /// Returns a list rather than a single entity so it shares GetNotaFiscalSaidas with the
        /// other lookups. It holds at most the invoices whose primary key matches, so a caller
        /// expecting one record should take the first entry.
        /// </summary>
        public async Task<List<LnfNotaFiscalSaida>> GetNotaFiscalSaidasByIdNotaFiscalSaida(long? idNotaFiscalSaida)
        {
            // A null id short-circuits to an empty list and no query is sent.
            if (!idNotaFiscalSaida.HasValue)
            {
                return new List<LnfNotaFiscalSaida>();
            }

            // Starts from the invoice set itself, so no null-navigation rows can appear here,
            // unlike the lookups that go through link tables.
            var queryable = _Context.LnfNotaFiscalSaidas
                .Include(tb => tb.TbcPfjEmissor)
                .Include(tb => tb.TbcPfjDestinatario).ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.TbcTransportadora).ThenInclude(tb => tb.TbcPfj).ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalXmls)
                .Include(tb => tb.StkRomaneioNfs).ThenInclude(tb => tb.StkRomaneio)
                .Where(LnfNotaFiscalSaida => LnfNotaFiscalSaida.IdNotaFiscalSaida == idNotaFiscalSaida);

            return await GetNotaFiscalSaidas(queryable);
        }

        /// <summary>
        /// Returns the invoices attached to a romaneio, split by whether they have attendance
        /// links. The flag chooses which half is returned; see the trace at the Where.
        /// </summary>
        public async Task<List<LnfNotaFiscalSaida>> GetStkRomaneioNfSaidas(long? idStkRomaneio, bool filtraNotaFiscalComAtendimento)
        {
            // Without a romaneio id there is nothing to match, so an empty list is returned and
            // the database is not queried.
            if (!idStkRomaneio.HasValue)
            {
                return new List<LnfNotaFiscalSaida>();
            }
            // The Where keeps a note when its "has any attendance" value differs from the flag.
            // With filtraNotaFiscalComAtendimento true, a note with two attendances gives true !=
            // true, which is false, so it is dropped, and a note with none is kept. With the flag
            // false, only notes with at least one attendance survive. Link rows whose
            // ExIdNotaFiscalSaida is null are removed first.
            var queryable = _Context.StkRomaneioNfs
                .Include(tb => tb.LnfNotaFiscalSaida).ThenInclude(tb => tb.TbcPfjEmissor)
                .Include(tb => tb.LnfNotaFiscalSaida).ThenInclude(tb => tb.TbcPfjDestinatario).ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalSaida).ThenInclude(tb => tb.TbcTransportadora).ThenInclude(tb => tb.TbcPfj).ThenInclude(tb => tb.TbcPfjEnderecos)
                .Include(tb => tb.LnfNotaFiscalSaida).ThenInclude(tb => tb.LnfNotaFiscalXmls)
                .Include(tb => tb.LnfNotaFiscalSaida).ThenInclude(tb => tb.LnfNotaFiscalAtendimentos)
                .Include(tb => tb.StkRomaneio)
                .Where(StkRomaneioNfs => StkRomaneioNfs.IdStkRomaneio == idStkRomaneio && StkRomaneioNfs.ExIdNotaFiscalSaida != null && StkRomaneioNfs.LnfNotaFiscalSaida.LnfNotaFiscalAtendimentos.Any() != filtraNotaFiscalComAtendimento)
                .Select(StkRomaneioNfs => StkRomaneioNfs.LnfNotaFiscalSaida).AsQueryable();

            // The romaneio link row is discarded by the Select, so callers receive invoices only;
            // the romaneio number comes back through each invoice's StkRomaneioNfs projection.
            return await GetNotaFiscalSaidas(queryable);
        }

        /// <summary>
        /// Shared materialization step for the three Get methods. It runs the given query with a
        /// projection that builds new LnfNotaFiscalSaida objects holding only the listed fields and
        /// trimmed related objects. Any property not assigned in the initializer keeps its default
        /// value, and attendance links in particular are never filled. It then fills each invoice's
        /// items with a second query.
        /// </summary>
        private async Task<List<LnfNotaFiscalSaida>> GetNotaFiscalSaidas(IQueryable<LnfNotaFiscalSaida> queryable)
        {
            // Every navigation is tested for null before a new object is built, so a missing
            // issuer, carrier or intermediary stays null in the result instead of becoming an
            // empty object with default fields. The same test on the root lets a link row with no
            // invoice produce a null entry rather than an empty invoice. The issuer is copied
            // without addresses, while the recipient and the carrier's PFJ carry their full
            // address lists. Romaneio links keep only the romaneio number, and XMLs keep only the
            // key and distribution content.
            var lnfNotaFiscalSaidas = await queryable
                .Select(LnfNotaFiscalSaida => LnfNotaFiscalSaida == null ? LnfNotaFiscalSaida : new LnfNotaFiscalSaida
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
                    LxIndicadorIntermediador = LnfNotaFiscalSaida.LxIndicadorIntermediador,

                    TbcIntermediadorTransacao = LnfNotaFiscalSaida.TbcIntermediadorTransacao == null ? LnfNotaFiscalSaida.TbcIntermediadorTransacao : new TbcIntermediadorTransacao
                    {
                        NomeIntermediador = LnfNotaFiscalSaida.TbcIntermediadorTransacao.NomeIntermediador,
                        CnpjIntermediador = LnfNotaFiscalSaida.TbcIntermediadorTransacao.CnpjIntermediador
                    },

                    StkRomaneioNfs = LnfNotaFiscalSaida.StkRomaneioNfs.Select(sl => new StkRomaneioNf
                    {
                        StkRomaneio = sl.StkRomaneio == null ? sl.StkRomaneio : new StkRomaneio
                        {
                            NumeroRomaneio = sl.StkRomaneio.NumeroRomaneio
                        }
                    }
                    ).ToList(),

                    TbcPfjEmissor = LnfNotaFiscalSaida.TbcPfjEmissor == null ? LnfNotaFiscalSaida.TbcPfjEmissor : new TbcPfj
                    {
                        CodigoPfj = LnfNotaFiscalSaida.TbcPfjEmissor.CodigoPfj,
                        Uf = LnfNotaFiscalSaida.TbcPfjEmissor.Uf,
                        CnpjCpf = LnfNotaFiscalSaida.TbcPfjEmissor.CnpjCpf,
                        IndicaClienteLoja = LnfNotaFiscalSaida.TbcPfjEmissor.IndicaClienteLoja,
                        IndicaFornecedor = LnfNotaFiscalSaida.TbcPfjEmissor.IndicaFornecedor,
                        IndicaTransportadora = LnfNotaFiscalSaida.TbcPfjEmissor.IndicaTransportadora,
                        IndicaFilial = LnfNotaFiscalSaida.TbcPfjEmissor.IndicaFilial,
                    },

                    TbcPfjDestinatario = LnfNotaFiscalSaida.TbcPfjDestinatario == null ? LnfNotaFiscalSaida.TbcPfjDestinatario : new TbcPfj
                    {
                        CodigoPfj = LnfNotaFiscalSaida.TbcPfjDestinatario.CodigoPfj,
                        Uf = LnfNotaFiscalSaida.TbcPfjDestinatario.Uf,
                        CnpjCpf = LnfNotaFiscalSaida.TbcPfjDestinatario.CnpjCpf,
                        IndicaClienteLoja = LnfNotaFiscalSaida.TbcPfjDestinatario.IndicaClienteLoja,
                        IndicaFornecedor = LnfNotaFiscalSaida.TbcPfjDestinatario.IndicaFornecedor,
                        IndicaTransportadora = LnfNotaFiscalSaida.TbcPfjDestinatario.IndicaTransportadora,
                        IndicaFilial = LnfNotaFiscalSaida.TbcPfjDestinatario.IndicaFilial,

                        TbcPfjEnderecos = LnfNotaFiscalSaida.TbcPfjDestinatario.TbcPfjEnderecos.Select(sl2 => new TbcPfjEndereco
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
                            Pais = sl2.Pais,
                        }).ToList()
                    },

                    TbcTransportadora = LnfNotaFiscalSaida.TbcTransportadora == null ? LnfNotaFiscalSaida.TbcTransportadora : new TbcTransportadora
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
                                Pais = sl2.Pais,
                            }).ToList()
                        },
                    },

                    LnfNotaFiscalXmls = LnfNotaFiscalSaida.LnfNotaFiscalXmls.Select(sl2 => new LnfNotaFiscalXml
                    {
                        NfDanfeChave = sl2.NfDanfeChave,
                        XmlDistribuicao = sl2.XmlDistribuicao
                    }).ToList(),
                })
                .ToListAsync();



            // Null entries are skipped because the projection can yield null for a link row
            // without an invoice. Those nulls stay in the returned list, so callers must handle
            // them. Items are fetched one invoice at a time with sequential awaits, because a
            // single DbContext does not allow overlapping operations. Ten invoices therefore cost
            // one query plus ten item queries.
            foreach (LnfNotaFiscalSaida lnfNotaFiscalSaida in lnfNotaFiscalSaidas.Where(qr => qr != null))
            {
                // Replaces whatever the projection left in the item collection with the separately
                // projected items, including product barcodes, which the main projection does not
                // reach.
                lnfNotaFiscalSaida.LnfNotaFiscalItemSaidas = await GetLnfNotaFiscalItemSaidas(lnfNotaFiscalSaida.IdNotaFiscalSaida);
            }

            return lnfNotaFiscalSaidas;
        }

        /// <summary>
        /// Loads the items of one invoice as new objects holding only the listed fields. The
        /// product chain is trimmed down to the barcodes of each SKU's origin product, reached
        /// through the fiscal item and its SKUs. CFOP, unit, fiscal classification and item purpose
        /// become small objects or stay null when missing. Apportionments and taxes are copied as
        /// lists, each tax with its tax definition. No ordering is applied, so items come back in
        /// whatever order the database returns even though ItemSequencia is copied. An invoice
        /// without items gives an empty list.
        /// </summary>
        internal Task<List<LnfNotaFiscalItemSaida>> GetLnfNotaFiscalItemSaidas(long idNotaFiscalSaida)
            => _Context.LnfNotaFiscalItemSaidas
                   .Include(tb => tb.PrdExItemFiscal).ThenInclude(tb => tb.PrdItemFiscalSkus).ThenInclude(tb => tb.PrdSkuProdutoOrigem).ThenInclude(tb => tb.PrdSkuCodigoBarras)
                   .Where(LnfNotaFiscalItemSaidas => LnfNotaFiscalItemSaidas.IdNotaFiscalSaida == idNotaFiscalSaida)
                   .Select(LnfNotaFiscalItemSaidas => LnfNotaFiscalItemSaidas == null ? LnfNotaFiscalItemSaidas : new LnfNotaFiscalItemSaida
                   {
                       IdNotaFiscalItemSaida = LnfNotaFiscalItemSaidas.IdNotaFiscalItemSaida,
                       IdNotaFiscalSaida = LnfNotaFiscalItemSaidas.IdNotaFiscalSaida,
                       ExIdItemFiscal = LnfNotaFiscalItemSaidas.ExIdItemFiscal,
                       PrdExItemFiscal = LnfNotaFiscalItemSaidas.PrdExItemFiscal == null ? LnfNotaFiscalItemSaidas.PrdExItemFiscal : new PrdItemFiscal
                       {
                           PrdItemFiscalSkus = LnfNotaFiscalItemSaidas.PrdExItemFiscal.PrdItemFiscalSkus.Select(sl2 => new PrdItemFiscalSku
                           {
                               PrdSkuProdutoOrigem = sl2.PrdSkuProdutoOrigem == null ? sl2.PrdSkuProdutoOrigem : new PrdSkuProduto
                               {
                                   PrdSkuCodigoBarras = sl2.PrdSkuProdutoOrigem.PrdSkuCodigoBarras.Select(sl3 => new PrdSkuCodigoBarra
                                   {
                                       CodigoBarra = sl3.CodigoBarra
                                   }).ToList()
                               }
                           }).ToList()
                       },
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
                           DescFinalidade = LnfNotaFiscalItemSaidas.LcfFinalidadeItem.DescFinalidade
                       },
                       LnfNotaFiscalItemRateios = LnfNotaFiscalItemSaidas.LnfNotaFiscalItemRateios.Select(sl3 => new LnfNotaFiscalItemRateio
                       {
                           ValorRateioItem = sl3.ValorRateioItem,
                           PercentualRateioItem = sl3.PercentualRateioItem,
                       }).ToList(),
                       LnfNotaFiscalItemSaidaImpostos = LnfNotaFiscalItemSaidas.LnfNotaFiscalItemSaidaImpostos.Select(sl3 => new LnfNotaFiscalItemSaidaImposto
                       {
                           Aliquota = sl3.Aliquota,
                           ValorImposto = sl3.ValorImposto,
                           ValorBaseImposto = sl3.ValorBaseImposto,
                           CodSituacaoTributaria = sl3.CodSituacaoTributaria,
                           LcfImposto = sl3.LcfImposto == null ? sl3.LcfImposto : new LcfImposto
                           {
                               CodImposto = sl3.LcfImposto.CodImposto,
                               DescImposto = sl3.LcfImposto.DescImposto,
                               IncideAposAcrescimo = sl3.LcfImposto.IncideAposAcrescimo,
                               IncideAposDesconto = sl3.LcfImposto.IncideAposDesconto,
                               LxIncidencia = sl3.LcfImposto.LxIncidencia,
                           }
                       }).ToList(),

                   })
                   .ToListAsync();
    }
}
