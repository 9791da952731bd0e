/*
 * Two helpers of the product-creation handler: one loads the TbcBandeiraRede rows of one IdBeltaro
 * into a code-to-id dictionary, the other attaches colour variant values to an article. The colour
 * path finds the colour attribute definition among the supplied definitions, loads its attribute
 * rows once, then walks the SKU colour entries, adding one variant value per colour not yet on the
 * article.
 */
using AutoMapper;
using FluentValidation;
using Beltaro.Engine.AspNetCore.Middleware.Error;
using Beltaro.Engine.Infrastructure.Abstraction.Domain;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Engine.Infrastructure.Abstraction.Handler.DomainNotification;
using Beltaro.Engine.Infrastructure.Abstraction.Model;
using Beltaro.Integracao.Security;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.Produto;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction.CfgParametrizacao;
using Beltaro.NeoX.Infrastructure.EntityFramework;
using Beltaro.NeoX.Infrastructure.EntityFramework.Extensions;
using Beltaro.NeoX.Infrastructure.EntityFramework.IRepository;
using Beltaro.NeoX.Infrastructure.EntityFramework.Queries;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddProdutoCommandHandler : ICommandHandler<AddProdutoCommand, bool>
    {
        /// <summary>
        /// Keys are TrimEnd'd codes, so two codes that differ only by trailing spaces make
        /// ToDictionaryAsync throw on the duplicate key.
        /// </summary>
        private async Task<Dictionary<string, int>> ObterBandeirasRedeAsync(int idBeltaro) =>
            await _context.TbcBandeiraRede.AsNoTracking()
            .Where(i => i.IdBeltaro == idBeltaro)
            .Select(i => new { i.CodBandeiraRede, i.IdBandeiraRede })
            .ToDictionaryAsync(b => b.CodBandeiraRede.TrimEnd(), b => b.IdBandeiraRede);

        private async Task ProcessaVarianteValorCorAsync(PrdArtigo prdArtigo, List<SkuDefinicaoCor> listDefinicaoCor, List<AtributoDefinicao> atributosDefinicao)
        {
            // Throws if no attribute definition is described exactly nomeAtributoCor, since First has no
            // fallback.
            var definicaoCor = atributosDefinicao.Select(x => new { x.IdAtributoDefinicao, x.DescAtributoDefinicao }).First(x => x.DescAtributoDefinicao.Equals(nomeAtributoCor)).IdAtributoDefinicao;
            // Loaded once before the loop so each colour lookup below runs in memory instead of
            // one query per entry.
            var atributosBanco = await _context.TcsAtributos.AsNoTracking().Select(x => new { x.IdAtributoDefinicao, x.CodAtributo, x.IdAtributo }).Where(x => x.IdAtributoDefinicao == definicaoCor).ToListAsync();

            foreach (var cor in listDefinicaoCor)
            {
                if (cor.Definicao1 != nomeAtributoCor)
                    continue;

                // The CodAtributo match is exact and case-sensitive; an unknown code aborts the
                // call, leaving the variants added so far on the article.
                var atributoCor = atributosBanco.FirstOrDefault(x => x.CodAtributo.Equals(cor.Valor1))
                    ?? throw new AppException("ProcessaVarianteValorCor Error: Atributo cor não encontrado!");

                var variantes = prdArtigo.PrdArtigoVarianteValors.FirstOrDefault(x => x.IdAtributo == atributoCor.IdAtributo);
                // The article's collection also holds variants added earlier in this loop, so a
                // colour repeated in listDefinicaoCor is added only once.
                if (variantes != null)
                    continue;

                var variante = new PrdArtigoVarianteValor
                {
                    IdBeltaro = prdArtigo.IdBeltaro,
                    IdAtributoDefinicao = definicaoCor,
                    IdAtributo = atributoCor.IdAtributo,
                    Label = cor.DescricaoValor1
                };

                // Only the in-memory collection changes; nothing is saved here.
                prdArtigo.PrdArtigoVarianteValors.Add(variante);
            }
        }
    }
}
