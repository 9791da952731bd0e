/*
 * Builds sale queries on Query<LjvAtendimento>. The With and By methods replace the inherited
 * Queryable with a wider or narrower one and return this, so callers chain them and then run the
 * result through the base class. Each call composes onto what earlier calls left, so filters stay
 * on the instance for any later query built with it. The Get methods ignore that Queryable: they
 * read the context directly, mostly untracked, and can be called in any order.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    /// <summary>
    /// Sales (LjvAtendimento). The By/With methods narrow or widen the shared Queryable and return
    /// this; a null argument adds no filter. The Get methods are separate lookups on the context.
    /// </summary>
    public class AtendimentoQuery : Query<LjvAtendimento>, IAtendimentoQuery
    {
        /// <summary>
        /// Kept beside the base class's context so the Get methods can reach entity sets other than
        /// LjvAtendimento and join across them.
        /// </summary>
        private readonly NeoXContext _context;

        public AtendimentoQuery(NeoXContext context) : base(context)
        {
            _context = context;
        }

        /// <summary>
        /// Loads what the sale view shows and its validator reads. Salespeople are not included:
        /// GetVendedor reads them.
        /// </summary>
        public IAtendimentoQuery WithAllJoins()
        {
            // Loading every collection in one SQL statement would multiply rows across sibling
            // collections: a sale with 10 items of 3 taxes each and 2 payments already gives 10 ×
            // 3 × 2 = 60 joined rows. AsSplitQuery makes EF Core load each collection with its own
            // query. Repeating Include on the same parent (CrmPfj, LjvAtendimentoItems,
            // LjvCaixaCtrl) is how several children are reached under one navigation, and the
            // parent is loaded once.
            Queryable = Queryable
                .Include(tb => tb.CrmPfj).ThenInclude(tb => tb.GeoCep).ThenInclude(tb => tb.GeoMunicipio)
                .Include(tb => tb.CrmPfj).ThenInclude(tb => tb.CrmPfjEnderecos)
                .Include(tb => tb.CrmPfj).ThenInclude(tb => tb.CrmPfjTelefones)
                .Include(tb => tb.CrmPfj).ThenInclude(tb => tb.CrmPfjEndEletronicos)
                .Include(tb => tb.LjvLoja)
                .Include(tb => tb.TbcFilial)
                .Include(tb => tb.LjvOperacaoVenda)
                .Include(tb => tb.PrdTabelaPreco)
                .Include(tb => tb.LjvMotivoCancelamento)
                .Include(tb => tb.LjvEcfOperacao).ThenInclude(tb => tb.LjvEcf)
                .Include(tb => tb.LjvCaixaCtrl).ThenInclude(tb => tb.LjvTerminal)
                .Include(tb => tb.LjvCaixaCtrl).ThenInclude(tb => tb.LjvVendedorGerentePeriodo)
                .Include(tb => tb.LjvCaixaCtrl).ThenInclude(tb => tb.LjvVendedorOperadorCaixa)
                .Include(tb => tb.LjvAtendimentoItems).ThenInclude(tb => tb.PrdSkuProduto).ThenInclude(tb => tb.PrdSkuCodigoBarras)
                .Include(tb => tb.LjvAtendimentoItems).ThenInclude(tb => tb.PrdSkuProduto).ThenInclude(tb => tb.PrdArtigo)
                .Include(tb => tb.LjvAtendimentoItems).ThenInclude(tb => tb.PrdSkuProduto).ThenInclude(tb => tb.LcfFinalidade)
                .Include(tb => tb.LjvAtendimentoItems).ThenInclude(tb => tb.StkCusto)
                .Include(tb => tb.LjvAtendimentoItems).ThenInclude(tb => tb.VwLdcLojaVendaTrocaOrigem)
                .Include(tb => tb.LjvAtendimentoItems).ThenInclude(tb => tb.LjvAtendimentoItemVendedores).ThenInclude(tb => tb.LjvAtendimentoVendedor).ThenInclude(tb => tb.LjvVendedor)
                .Include(tb => tb.LjvAtendimentoItems).ThenInclude(tb => tb.LjvAtendimentoImpostos).ThenInclude(tb => tb.LcfImposto)
                .Include(tb => tb.LjvAtendimentoItems).ThenInclude(tb => tb.LjvAtendimentoImpostos).ThenInclude(tb => tb.LcfImpostoCst)
                .Include(tb => tb.LjvAtendimentoPgtos).ThenInclude(tb => tb.LjvTipoPgto)
                .Include(tb => tb.LjvAtendimentoPgtos).ThenInclude(tb => tb.LjvCondicaoPagamento)
                .Include(tb => tb.LjvAtendimentoPgtos).ThenInclude(tb => tb.TcsMoedaIndicador)
                .Include(tb => tb.LjvAtendimentoPgtos).ThenInclude(tb => tb.LjvAdmCartao)
                .Include(tb => tb.LjvAtendimentoDocFiscais)
                .Include(tb => tb.LjvAtendimentoFidelidades).ThenInclude(tb => tb.LjvFidelidadePrograma)
                .AsSplitQuery();

            // Includes and filters commute, so calling WithAllJoins before or after the By methods
            // gives the same rows.
            return this;
        }

        public IAtendimentoQuery ByAtendimento(long? idAtendimento)
        {
            // A null id adds no filter, so ByAtendimento(null) keeps every sale the other filters
            // allow rather than none.
            if (idAtendimento.HasValue)
                Queryable = Queryable.Where(qr => qr.IdAtendimento == idAtendimento.Value);

            return this;
        }

        /// <summary>
        /// Keeps the sales that own the given fiscal document.
        /// </summary>
        public IAtendimentoQuery ByAtendimentoDocFiscal(long? idAtendimentoDocFiscal)
        {
            // Any on the child collection becomes an EXISTS subquery. It filters only; the
            // documents themselves are loaded just by WithAllJoins.
            if (idAtendimentoDocFiscal.HasValue)
                Queryable = Queryable.Where(qr => qr.LjvAtendimentoDocFiscais.Any(doc => doc.IdAtendimentoDocFiscal == idAtendimentoDocFiscal.Value));

            return this;
        }

        /// <summary>
        /// Both bounds are inclusive and compare DataAtendimento; each one is applied only when given.
        /// </summary>
        public IAtendimentoQuery ByPeriodoAtendimento(DateTime? dataHoraInicio, DateTime? dataHoraFim)
        {
            // If the start is after the end, both filters still apply and no sale matches; the
            // bounds are never swapped.
            if (dataHoraInicio.HasValue)
                Queryable = Queryable.Where(qr => qr.DataAtendimento >= dataHoraInicio.Value);

            if (dataHoraFim.HasValue)
                Queryable = Queryable.Where(qr => qr.DataAtendimento <= dataHoraFim.Value);

            return this;
        }

        public IAtendimentoQuery ByNumeroAtendimento(string numeroAtendimento)
        {
            // An empty string counts as absent, so sales whose number is empty can't be selected
            // this way; any other value must match exactly.
            if (!string.IsNullOrEmpty(numeroAtendimento))
                Queryable = Queryable.Where(qr => qr.NumeroAtendimento == numeroAtendimento);

            return this;
        }

        /// <summary>
        /// The sale's item taxes matched to its outgoing invoice: the fiscal document's
        /// ExIdNotaFiscal names the invoice, the invoice item is the one whose ItemSequencia is the
        /// sale item's SeqItem, and its tax row is the one for the same tax.
        /// </summary>
        public async Task<List<LjvAtendimentoItemNotaFiscalImposto>> GetNotaFiscalImpostos(long idAtendimento)
        {
            // Every join is inner. An item tax is dropped when the sale has no fiscal document,
            // the document's ExIdNotaFiscal names no invoice, or no invoice item has that sequence
            // and tax. Example: sale item SeqItem 2 with tax 5 pairs with the invoice item whose
            // ItemSequencia is 2 and that item's row with IdImposto 5. If two fiscal documents
            // lead to invoices that both carry it, the tax appears once per invoice.
            return await (from imposto in _context.LjvAtendimentoImpostos
                          join item in _context.LjvAtendimentoItems on imposto.IdAtendimentoItem equals item.IdAtendimentoItem
                          join doc in _context.LjvAtendimentoDocFiscais on item.IdAtendimento equals doc.IdAtendimento
                          join nota in _context.LnfNotaFiscalSaidas on doc.ExIdNotaFiscal equals nota.IdNotaFiscalSaida
                          join itemNota in _context.LnfNotaFiscalItemSaidas on nota.IdNotaFiscalSaida equals itemNota.IdNotaFiscalSaida
                          join impostoNota in _context.LnfNotaFiscalItemSaidaImpostos on itemNota.IdNotaFiscalItemSaida equals impostoNota.IdNotaFiscalItemSaida
                          where item.IdAtendimento == idAtendimento
                                && itemNota.ItemSequencia == item.SeqItem
                                && impostoNota.IdImposto == imposto.IdImposto
                          select new LjvAtendimentoItemNotaFiscalImposto
                          {
                              // Reading imposto.LcfImposto.DescImposto adds a join on the tax
                              // table. The rows are a non-entity projection, so nothing would be
                              // tracked even without AsNoTracking.
                              IdAtendimentoImposto = imposto.IdAtendimentoImposto,
                              IdAtendimento = item.IdAtendimento,
                              IdAtendimentoItem = item.IdAtendimentoItem,
                              IdSku = item.IdSku,
                              IdImposto = imposto.IdImposto,
                              DescImposto = imposto.LcfImposto.DescImposto,
                              NfNumero = nota.NfNumero,
                              NfSerie = nota.NfSerie,
                              Aliquota = impostoNota.Aliquota,
                              ValorImposto = impostoNota.ValorImposto
                          })
                .AsNoTracking()
                .ToListAsync();
        }

        /// <summary>
        /// Null when no intermediary has the CNPJ, or when the sale names none.
        /// </summary>
        public async Task<TbcIntermediadorTransacao> GetIntermediadorTransacao(string cnpjIntermediador)
        {
            // Null or empty returns null without a query, the same result as an unknown CNPJ, so
            // callers can't tell the two apart.
            if (string.IsNullOrEmpty(cnpjIntermediador))
                return null;

            // No ordering is applied, so if two rows share a CNPJ, the database decides which one
            // comes back.
            return await _context.TbcIntermediadorTransacoes
                .AsNoTracking()
                .FirstOrDefaultAsync(qr => qr.CnpjIntermediador == cnpjIntermediador);
        }

        public async Task<List<LjvAtendimentoVendedor>> GetVendedor(long idAtendimento)
        {
            // Returns an empty list, not null, when the sale has no salespeople; each row comes
            // with its LjvVendedor and is detached from the context.
            return await _context.Set<LjvAtendimentoVendedor>()
                .AsNoTracking()
                .Include(tb => tb.LjvVendedor)
                .Where(qr => qr.IdAtendimento == idAtendimento)
                .ToListAsync();
        }
    }
}
