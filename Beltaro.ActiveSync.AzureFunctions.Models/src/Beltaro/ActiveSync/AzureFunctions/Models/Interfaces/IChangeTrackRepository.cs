/*
 * Declares the asynchronous reads that return pending change rows for each synced table, one
 * method per change model, plus InsertLoteIntegracao for recording a batch. Every read except
 * GetPrdRemarcacaoStgChange takes the two store ids, the change context and an optional
 * topQuantityQuery. The NotaFiscal Entrada and Saida, CrmClientes and CrmClientesUxToErp reads
 * also take an optional statusPermitidos list. Because rows tied on version are included, a read
 * can return more rows than topQuantityQuery.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Change;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;

/// <summary>
/// Change-tracking reads per source table, keyed by the two store ids and a change context string.
/// Each read returns the topQuantityQuery rows of lowest version, 1000 by default, and any more
/// rows tied with the last one's version.
/// </summary>
public interface IChangeTrackRepository
{
    /// <summary>
    /// Example: with topQuantityQuery 2 and pending versions 5, 7, 7 and 9, the read yields the
    /// rows at 5, 7 and 7, three in all, and not the row at 9.
    /// </summary>
    Task<IEnumerable<LjvAtendimentoChange>> GetLjvAtendimentoChanges(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    Task<IEnumerable<StkRomaneioChange>> GetStkRomaneioChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    Task<IEnumerable<TbcFilialChange>> GetStkTbcFilialChangesChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    Task<IEnumerable<PrdProdutosChange>> GetStkPrdProdutosChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    Task<IEnumerable<PrdSkuPrecoChange>> GetPrdSkuPrecoChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    Task<IEnumerable<StkRomaneioAjusteChange>> GetStkRomaneioAjusteChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    Task<IEnumerable<StkEstoqueChange>> GetStkEstoqueChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    /// <summary>
    /// This read and the next three are the only ones that take statusPermitidos, which callers may
    /// omit.
    /// </summary>
    Task<IEnumerable<NotaFiscalEntradaChange>> GetNotaFiscalEntradaChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000, List<int> statusPermitidos = null);
    Task<IEnumerable<NotaFiscalSaidaChange>> GetNotaFiscalSaidaChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000, List<int> statusPermitidos = null);
    Task<IEnumerable<CrmClientesChange>> GetCrmClientesChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000, List<int> statusPermitidos = null);
    Task<IEnumerable<CrmClientesUxToErpChange>> GetCrmClientesUxToErpChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000, List<int> statusPermitidos = null);
    /// <summary>
    /// Records the batch against the store database identified by _idBeltaro. Unlike the reads, it
    /// takes no _idMelravia.
    /// </summary>
    Task InsertLoteIntegracao(LoteIntegracao loteIntegracao, int _idBeltaro);
    /// <summary>
    /// Returns the same NotaFiscalEntradaChange model as GetNotaFiscalEntradaChange but has no
    /// statusPermitidos parameter, and the Saida read below does the same.
    /// </summary>
    Task<IEnumerable<NotaFiscalEntradaChange>> GetNotaFiscalEntradaConsumivel(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    Task<IEnumerable<NotaFiscalSaidaChange>> GetNotaFiscalSaidaConsumivel(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    Task<IEnumerable<LjvCaixaCtrlChange>> GetLjvCaixaCtrlChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    Task<IEnumerable<LjvCaixaLancamentoChange>> GetLjvCaixaLancamentoChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    /// <summary>
    /// Takes only the two store ids, with no change context and no topQuantityQuery, so a caller
    /// cannot set its row limit.
    /// </summary>
    Task<IEnumerable<PrdRemarcacaoStgChange>> GetPrdRemarcacaoStgChange(int _idBeltaro, int _idMelravia);
    /// <summary>
    /// Fills the same LjvAtendimentoChange model as GetLjvAtendimentoChanges and takes the same
    /// parameters.
    /// </summary>
    Task<IEnumerable<LjvAtendimentoChange>> GetLjvAtendimentoClarityChanges(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
    Task<IEnumerable<PrdSkuEpcChange>> GetPrdSkuEpcChange(int _idBeltaro, int _idMelravia, string _sysChangeContext, int topQuantityQuery = 1000);
}
