/*
 * Attaches one media file to a product for a tenant (IdBeltaro). It first loads that tenant's FOTO
 * classifier and the article by product code. When both colour and size are blank, it creates or
 * updates one DocMultimidia linked to the article. Otherwise it creates or updates one
 * DocMultimidia keyed by article code and photo number, and links it to every SKU whose code
 * contains ChaveFoto. Every lookup is filtered by IdBeltaro, and a missing classifier, article or
 * SKU raises AppException before any change is persisted.
 */
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers;

/// <summary>
/// Links a photo to an article, or to each of its matching SKUs, for one IdBeltaro. Nothing is
/// written until the single SaveChangesAsync at the end.
/// </summary>
public class AddProdutoFotosCommandHandler(NeoXContext context) : ICommandHandler<AddProdutoFotosCommand, bool>
{
    /// <summary>
    /// Matched exactly against DescDocClassificador, so a classifier stored under any other text is
    /// not found.
    /// </summary>
    private const string FOTO_DESC = "FOTO";
    private readonly NeoXContext _context = context;
    /// <summary>
    /// Stamped as UidTabela on link rows whose IdChave is a SKU id; uidTabelaArtigo marks rows
    /// whose IdChave is an article id, and the article path filters existing links by it.
    /// </summary>
    private Guid uidTabelaSku = new Guid("016F991E-3295-4E61-8C9C-9335E5068AD4");
    private Guid uidTabelaArtigo = new Guid("0881ADE9-44AB-46AD-A132-D2DBAB54B0BD");

    public async Task<bool> Handle(AddProdutoFotosCommand request, CancellationToken cancellationToken = default)
    {
        // The result is true whenever no exception escapes; not-found cases surface as
        // AppException, never as false.
        await CriarOuAtualizarFotosAsync(request, cancellationToken);
        return true;
    }

    private async Task CriarOuAtualizarFotosAsync(AddProdutoFotosCommand request, CancellationToken cancellationToken)
    {
        // The classifier is fetched before the article, so a tenant without FOTO fails before the
        // article is looked up.
        var classificador = await BuscarClassificadorAsync(request, cancellationToken);
        var artigo = await BuscarArtigoAsync(request, cancellationToken);

        bool temCor = !string.IsNullOrWhiteSpace(request.CorProduto);
        bool temTamanho = !string.IsNullOrWhiteSpace(request.TamanhoProdutoFoto);

        // Colour and size only choose the path: both blank goes to the article, either non-blank
        // goes to SKUs, which are then matched by ChaveFoto rather than by these values.
        if (!temCor && !temTamanho)
        {
            await ProcessarUnicoAsync(artigo, request, classificador, cancellationToken);
        }
        else
        {
            await ProcessarPorSkusAsync(artigo, request, classificador, cancellationToken);
        }

        await _context.SaveChangesAsync(cancellationToken);
    }

    private async Task<DocClassificador> BuscarClassificadorAsync(
        AddProdutoFotosCommand request,
        CancellationToken cancellationToken)
    {
        var classificador = await _context.DocClassificadors
            .FirstOrDefaultAsync(x => x.DescDocClassificador == FOTO_DESC
                                      && x.IdBeltaro == request.IdBeltaro,
                cancellationToken);

        if (classificador is null)
            throw new AppException("Classificador “FOTO” não encontrado.");

        return classificador;
    }

    private async Task<PrdArtigo> BuscarArtigoAsync(
        AddProdutoFotosCommand request,
        CancellationToken cancellationToken)
    {
        // Projected and untracked: only CodArtigo, IdArtigo, DescArtigo and IdBeltaro carry data,
        // and the object is used just to read those values.
        var artigo = await _context.PrdArtigos
            .AsNoTracking()
            .Select(x => new PrdArtigo
            {
                CodArtigo = x.CodArtigo,
                IdArtigo = x.IdArtigo,
                DescArtigo = x.DescArtigo,
                IdBeltaro = x.IdBeltaro
            })
            .FirstOrDefaultAsync(
                x => x.CodArtigo == request.CodProduto
                     && x.IdBeltaro == request.IdBeltaro,
                cancellationToken);

        if (artigo is null)
            throw new AppException($"PrdArtigo “{request.CodProduto}” não encontrado.");

        return artigo;
    }

    private async Task ProcessarUnicoAsync(
        PrdArtigo artigo,
        AddProdutoFotosCommand request,
        DocClassificador classificador,
        CancellationToken cancellationToken)
    {
        await CriarOuAtualizarDocMultimidiaAsync(
            artigo.CodArtigo,
            artigo.DescArtigo,
            artigo.IdArtigo,
            request,
            classificador,
            cancellationToken);
    }

    private async Task ProcessarPorSkusAsync(
        PrdArtigo artigo,
        AddProdutoFotosCommand request,
        DocClassificador classificador,
        CancellationToken cancellationToken)
    {
        // Substring match on CodSku within the article, so ChaveFoto "AZ" would pick both
        // "10-AZ-P" and "10-AZ-M".
        var skus = await _context.PrdSkuProdutos
            .AsNoTracking()
            .Where(x => x.IdArtigo == artigo.IdArtigo &&
                        x.CodSku.Contains(request.ChaveFoto) &&
                        x.IdBeltaro == request.IdBeltaro)
            .Select(x => new PrdSkuProduto { CodSku = x.CodSku, DescSku = x.DescSku, IdSku = x.IdSku })
            .ToListAsync(cancellationToken);

        if (skus.Count == 0)
        {
            throw new AppException($"Registro em PrdSkuProdutos não encontrado");
        }

        int ordem;

        // Tracked and loaded with its links, so changes from AtualizarDocMultimidia and link rows
        // added below are saved. The match is by article code and photo number, not by
        // request.UidDocumento.
        var doc = await _context.DocMultimidia
            .Include(x => x.DocMultimidiaTabelas)
            .FirstOrDefaultAsync(
                x => x.CodArtigo == request.CodProduto
                     && x.NumeroFoto == request.NumeroFoto
                     && x.IdBeltaro == request.IdBeltaro,
                cancellationToken);

        if (doc is not null)
        {
            AtualizarDocMultimidia(doc, request);
        }
        else
        {
            doc = CriarDocMultimidia(request, artigo.CodArtigo, artigo.DescArtigo, classificador);
            // A new document starts with an empty link list so the Count and Any below work on it.
            doc.DocMultimidiaTabelas = new List<DocMultimidiaTabela>();
            await _context.DocMultimidia.AddAsync(doc, cancellationToken);
        }

        // New links continue after the existing ones: with 2 links already present and 3 matching
        // SKUs, one already linked, the two new rows get order 3 and 4.
        ordem = doc.DocMultimidiaTabelas.Count + 1;

        // The projection is lazy, so each Any check runs inside the loop and also sees rows added
        // for earlier SKUs.
        var novasTabelas = skus
            .Select(sku => new
            {
                sku,
                existeTabelaParaSku = doc.DocMultimidiaTabelas.Any(t => t.IdChave == sku.IdSku &&
                                                                        t.IdBeltaro == request.IdBeltaro)
            })
            .Select(a => (a.sku, a.existeTabelaParaSku));
        foreach (var (sku, existeTabelaParaSku) in novasTabelas)
        {
            if (!existeTabelaParaSku)
            {
                // Uses doc.UidDocumento, which is the existing document's id when one was found,
                // so links attach to that document rather than to the request's id.
                var tabela = CriarDocMultimidiaTabela(doc.UidDocumento,
                    sku.IdSku,
                    request,
                    uidTabelaSku,
                    ordem);
                ordem++;
                doc.DocMultimidiaTabelas.Add(tabela);
            }
        }
    }

    private async Task CriarOuAtualizarDocMultimidiaAsync(
        string codigo,
        string descricao,
        int idChave,
        AddProdutoFotosCommand request,
        DocClassificador classificador,
        CancellationToken cancellationToken)
    {
        // Looks for an article-type link for this article whose document has the same NumeroFoto
        // for this tenant; the document test is a correlated subquery on DocMultimidia.
        var tabelaExistente = await _context.DocMultimidiaTabelas
            .FirstOrDefaultAsync(x => x.IdChave == idChave && x.IdBeltaro == request.IdBeltaro
                                      && x.UidTabela == uidTabelaArtigo
                                      && _context.DocMultimidia.Any(d => d.UidDocumento == x.UidDocumento
                                                                         && d.NumeroFoto == request.NumeroFoto
                                                                         && d.IdBeltaro == request.IdBeltaro),
                cancellationToken);

        if (tabelaExistente is not null)
        {
            var docDaTabela = await _context.DocMultimidia
                .FirstOrDefaultAsync(x => x.UidDocumento == tabelaExistente.UidDocumento
                                          && x.IdBeltaro == request.IdBeltaro,
                    cancellationToken);

            // If the link exists but its document is not found for this tenant, a fresh document
            // and link are added and the old link row is left untouched.
            if (docDaTabela is null)
            {
                var novoDoc = CriarDocMultimidia(request, codigo, descricao, classificador);
                novoDoc.DocMultimidiaTabelas.Add(
                    CriarDocMultimidiaTabela(request.UidDocumento, idChave, request, uidTabelaArtigo));
                await _context.DocMultimidia.AddAsync(novoDoc, cancellationToken);
            }
            else
            {
                AtualizarDocMultimidia(docDaTabela, request);
            }
        }
        else
        {
            // No link for this photo number yet: the new document and its link share
            // request.UidDocumento, and the link's order falls back to NumeroFoto.
            var novoDoc = CriarDocMultimidia(request, codigo, descricao, classificador);
            novoDoc.DocMultimidiaTabelas.Add(
                CriarDocMultimidiaTabela(request.UidDocumento, idChave, request, uidTabelaArtigo));
            await _context.DocMultimidia.AddAsync(novoDoc, cancellationToken);
        }
    }

    private static DocMultimidia CriarDocMultimidia(
        AddProdutoFotosCommand request,
        string codigo,
        string descricao,
        DocClassificador classificador)
    {
        // Builds a new document from the request; UidDocBaseGerador and XmlMapeamento start null
        // and DataCriacao is set only here, never on update.
        return new DocMultimidia
        {
            UidDocumento = request.UidDocumento,
            UidDocBaseGerador = null,
            IdDocClassificador = classificador.IdDocClassificador,
            NomeArquivo = descricao,
            DescDocumento = codigo,
            ObsDoc = request.ObsDoc,
            LxTipoDocumento = request.LxTipoDocumento,
            LxTipoExtensao = request.LxTipoExtensao,
            LxTipoMidia = request.LxTipoMidia,
            Url = request.Url,
            Thumbnail = request.Thumbnail?.ToArray() ?? null,
            Conteudo = request.Conteudo?.ToArray() ?? null,
            XmlMapeamento = null,
            Obs = request.Obs,
            IdBeltaro = request.IdBeltaro,
            TipoConteudoHttp = request.TipoConteudoHttp,
            TamanhoMidia = request.TamanhoMidia,
            DataCriacao = Calendario.GetDataHoraBrasilia(),
            CodArtigo = request.CodProduto,
            NumeroFoto = request.NumeroFoto
        };
    }

    /// <summary>
    /// The order argument is omitted on the article path, so that link's OrdemApresentacao equals
    /// NumeroFoto.
    /// </summary>
    private static DocMultimidiaTabela CriarDocMultimidiaTabela(Guid uidDocumento, int idChave, AddProdutoFotosCommand request, Guid uidTabela, int ordem = 0)
    {
        return new DocMultimidiaTabela
        {
            UidDocumento = uidDocumento,
            IdChave = idChave,
            UidChave = Guid.NewGuid(),
            OrdemApresentacao = ordem > 0 ? Convert.ToInt16(ordem) : Convert.ToInt16(request.NumeroFoto),
            IdBeltaro = request.IdBeltaro,
            UidTabela = uidTabela
        };
    }

    /// <summary>
    /// Refreshes only the media content, URL, size, code, photo number and ObsDoc. The classifier,
    /// names, type fields, Obs, DataCriacao and UidDocumento keep their stored values.
    /// </summary>
    private static void AtualizarDocMultimidia(DocMultimidia doc, AddProdutoFotosCommand request)
    {
        doc.Thumbnail = request.Thumbnail?.ToArray() ?? null;
        doc.Conteudo = request.Conteudo?.ToArray() ?? null;
        doc.Url = request.Url;
        doc.TamanhoMidia = request.TamanhoMidia;
        doc.CodArtigo = request.CodProduto;
        doc.NumeroFoto = request.NumeroFoto;
        doc.ObsDoc = request.ObsDoc;
    }
}
