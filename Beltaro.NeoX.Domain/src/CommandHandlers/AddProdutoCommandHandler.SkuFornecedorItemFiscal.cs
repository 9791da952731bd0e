/*
 * Creates or updates a product SKU's supplier links and its fiscal item from command data, then
 * fills in cross-reference ids. Supplier links look up each supplier by document number and each
 * unit by its trimmed, upper-cased symbol within the SKU's IdBeltaro. An existing link is updated
 * in place; otherwise a new one is added. The fiscal item reuses the SKU's first fiscal link or
 * creates one, then copies fiscal fields and picks a GTIN from the barcodes. AtualizaReferenciasEx
 * copies already-assigned fiscal item and article ids into the Ex fields and saves once.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers;

public partial class AddProdutoCommandHandler : ICommandHandler<AddProdutoCommand, bool>
{
    private async Task CriaOuAtualizaPrdSkuFornecedor(
        PrdSkuProduto prdSkuProduto,
        List<Abstraction.Commands.PrdSkuFornecedorRef> prdSkuFornecedorRef)
    {
        // An empty list returns before any database query runs.
        if (prdSkuFornecedorRef.Count == 0)
            return;

        var cpfs = prdSkuFornecedorRef
            .Select(f => f.CpfCnpjRef)
            .Distinct()
            .ToList();

        // A single query loads every matching supplier for this IdBeltaro, keyed by document
        // number; two rows with the same CnpjCpf would make ToDictionaryAsync throw.
        var fornecedoresDb = await _context
            .TbcPfjs.Where(p => cpfs.Contains(p.CnpjCpf) && p.IdBeltaro == prdSkuProduto.IdBeltaro)
            .ToDictionaryAsync(p => p.CnpjCpf, p => p.IdPfj);

        var simbolos = prdSkuFornecedorRef
            .Select(f => f.UnidadeRef.SafeTrim())
            .Distinct()
            .ToList();

        // Rows are grouped by trimmed, upper-cased symbol and only the first is kept, so symbols
        // that differ only by case or spaces give one dictionary entry instead of a duplicate-key
        // error.
        var unidadesMedida = (await _context
                .TbcUnidadeMedidas.Where(u => simbolos.Contains(u.SimboloUnidade) && u.IdBeltaro == prdSkuProduto.IdBeltaro)
                .ToListAsync())
            .GroupBy(u => u.SimboloUnidade?.Trim().ToUpper())
            .Select(g => g.First())
            .ToDictionary(u => u.SimboloUnidade.Trim().ToUpper(), u => u.IdUnidadeMedida);

        foreach (var item in prdSkuFornecedorRef)
        {
            // A document number with no supplier row gives the id type's default value, and that
            // value is used both to match and to create the link.
            var idFornecedor = fornecedoresDb.FirstOrDefault(i => i.Key == item.CpfCnpjRef).Value;

            // An existing link is matched by supplier id and the trimmed reference, the same form
            // a new link stores.
            var prdSkuFornecedor = prdSkuProduto.PrdSkuFornecedores.FirstOrDefault(i =>
                i.IdFornecedor == idFornecedor && i.RefFornecedor == item.RefFornecedor?.Trim()
            );
            if (prdSkuFornecedor == null)
            {
                prdSkuFornecedor = new PrdSkuFornecedor
                {
                    IdFornecedor = idFornecedor,
                    RefFornecedor = item.RefFornecedor?.Trim(),
                };
                prdSkuProduto.PrdSkuFornecedores.Add(prdSkuFornecedor);
            }

            // The fields below are overwritten on both new and existing links, so the command's
            // values always replace the stored ones.
            prdSkuFornecedor.IdBeltaro = prdSkuProduto.IdBeltaro;
            prdSkuFornecedor.DescFornecedor = item.DescFornecedor?.Trim();
            // The key is normalised the same way as the dictionary keys, so " un " looks up "UN";
            // an unknown symbol stores 0.
            prdSkuFornecedor.IdUnidadeMedida = unidadesMedida.TryGetValue(item.UnidadeRef.SafeTrim().ToUpper(), out var idUnidade)
                ? idUnidade
                : (short)0;
            prdSkuFornecedor.FatorConversaoFornecedor = item.FatorConversaoFornecedor;
            prdSkuFornecedor.DiasEntrega = item.DiasEntrega;
            prdSkuFornecedor.ObsFornecedor = item.ObsFornecedor?.Trim();
            prdSkuFornecedor.IndicaFornecedorPrincipal = item.IndicaFornecedorPrincipal;
            prdSkuFornecedor.IndicaFabricante = item.IndicaFabricante;
            prdSkuFornecedor.QtdeMinCompra = item.QtdeMinCompra;
        }
    }

    private static void CriaOuAtualizaPrdSkuItemFiscal(
    PrdSkuProduto prdSkuProduto,
    short? idUnidadeMedida,
    string lxIndicadorMercadoria)
    {
        // Only the first fiscal link is considered, so a SKU keeps at most one fiscal item through
        // this path.
        var prdSkuItemFiscal = prdSkuProduto.PrdItemFiscalSkus.FirstOrDefault();
        if (prdSkuItemFiscal == null)
        {
            prdSkuItemFiscal = new PrdItemFiscalSku
            {
                PrdItemFiscal = new PrdItemFiscal
                {
                    IdBeltaro = prdSkuProduto.IdBeltaro,
                    ExIdBeltaroOrigem = prdSkuProduto.IdBeltaro,
                    IndicaItemEstoque = true,
                    LxIndicadorMercadoria = lxIndicadorMercadoria,
                    IndicaNumeroSerie = false,
                    LxTipoItemFiscal = 2
                },
                CodSku = prdSkuProduto.CodSku,
                IdBeltaro = prdSkuProduto.IdBeltaro,
            };
            prdSkuProduto.PrdItemFiscalSkus.Add(prdSkuItemFiscal);
        }

        // The GTIN is the first barcode whose type is 1 to 4 and that is flagged IndicaGtinFiscal;
        // this uses the same range as EhTipoCodBarGtin.
        var codigoBarraGtin =
            prdSkuProduto.PrdSkuCodigoBarras.FirstOrDefault(x => x.LxTipoCodigoBarra >= 1 && x.LxTipoCodigoBarra <= 4 && x.IndicaGtinFiscal)?.CodigoBarra;

        prdSkuItemFiscal.PrdItemFiscal.CodItemFiscal = prdSkuProduto.CodItemFiscal;
        prdSkuItemFiscal.PrdItemFiscal.DescItemFiscal = prdSkuProduto.DescItemFiscal;
        // A missing unit falls back to 1, while a missing finality or origin falls back to 0.
        prdSkuItemFiscal.PrdItemFiscal.IdUnidadeMedida = idUnidadeMedida ?? (short)1;
        prdSkuItemFiscal.PrdItemFiscal.IdFinalidade = prdSkuProduto?.IdFinalidade ?? 0;
        prdSkuItemFiscal.PrdItemFiscal.IdClassifFiscal = prdSkuProduto.IdClassifFiscal;
        prdSkuItemFiscal.PrdItemFiscal.CodigoBarraGtin = !string.IsNullOrEmpty(codigoBarraGtin) ? codigoBarraGtin.SafeTrimUnicode() : null;
        prdSkuItemFiscal.PrdItemFiscal.IdCest = prdSkuProduto.IdCest;
        prdSkuItemFiscal.PrdItemFiscal.IdOrigemMercadoria = prdSkuProduto.IdCodOrigemMercadoria ?? 0;
    }

    /// <summary>
    /// Returns true only for a default barcode of type 1 to 4: (3, true) gives true, (5, true)
    /// false, and (2, false) false.
    /// </summary>
    private static bool EhTipoCodBarGtin(int tipoCodBar, bool codigoBarraPadrao)
    {
        if (codigoBarraPadrao == false)
            return false;
        return tipoCodBar >= 1 && tipoCodBar <= 4;
    }

    private async Task AtualizaReferenciasEx(PrdArtigo prdArtigo, CancellationToken cancellationToken)
    {
        // The filtered SKUs are copied to a list before being changed. A SKU with no fiscal link
        // keeps a null ExIdItemFiscal.
        foreach (var prdSkuProduto in prdArtigo.PrdSkuProdutos.Where(i => i.ExIdItemFiscal == null).ToList())
        {
            _context.Attach(prdSkuProduto);
            prdSkuProduto.ExIdItemFiscal = prdSkuProduto.PrdItemFiscalSkus.FirstOrDefault()?.IdItemFiscal;
        }

        // Only fiscal items whose ExIdArtigo is still null receive the article id, so ids that are
        // already set are left unchanged.
        foreach (var prdItemFiscalSku in prdArtigo.PrdSkuProdutos
                     .SelectMany(i => i.PrdItemFiscalSkus)
                     .Where(i => i.PrdItemFiscal.ExIdArtigo == null)
                     .ToList())
        {
            _context.Attach(prdItemFiscalSku);
            prdItemFiscalSku.PrdItemFiscal.ExIdArtigo = prdArtigo.IdArtigo;
        }

        // A single save writes the changes from both loops.
        await _context.SaveChangesAsync(cancellationToken);
    }
}
