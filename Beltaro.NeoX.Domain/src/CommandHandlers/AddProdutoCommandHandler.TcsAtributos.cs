/*
 * Ensures that the colour and size values a product request uses exist as top-level TcsAtributos
 * rows for the request's IdBeltaro. Each method finds its attribute definition by description and
 * collects the codes from the request. It then loads, in one query, the codes already stored under
 * that definition with no IdAtributoSuperior. Finally it calls CriaTcsAtributo for each request
 * entry whose code is not among them.
 */
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.Produto;
using Beltaro.NeoX.Domain.Utils;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public partial class AddProdutoCommandHandler : ICommandHandler<AddProdutoCommand, bool>
    {
        protected async Task CriarTcsAtributos(AddProdutoCommand request, List<AtributoDefinicao> atributoDefinicao, CancellationToken cancellationToken)
        {
            // If no definition has the colour name, atributo is null and the query below throws.
            var atributo = atributoDefinicao.FirstOrDefault(attr => attr.DescAtributoDefinicao == nomeAtributoCor);

            // Codes are taken from every colour entry, even those whose Definicao1 is not the
            // colour name, because the loop below does the name filtering.
            var listCodAtributos = request
                .SkuDefinicaoCores
                .Select(cor => cor.Valor1)
                .ToList();

            // Only CodAtributo is projected, since the result is used just to test whether a code
            // is already stored.
            var listTcsAtributo = await this._context.TcsAtributos
                .Where(x
                    => x.IdBeltaro == request.IdBeltaro
                    && x.IdAtributoDefinicao == atributo.IdAtributoDefinicao
                    && x.IdAtributoSuperior == null
                    && listCodAtributos.Contains(x.CodAtributo))
                .Select(x=>new { x.CodAtributo })
                .ToListAsync(cancellationToken);



            foreach (var cor in request.SkuDefinicaoCores)
            {
                // This comparison trims both sides, while the query above matched the untrimmed
                // request values. A new colour is stored with its trimmed code also used as its
                // description.
                if (cor.Definicao1 == nomeAtributoCor && !listTcsAtributo.Any(x => x.CodAtributo.Trim() == cor.Valor1.Trim()))
                    await CriaTcsAtributo(request.IdBeltaro, atributo!.IdAtributoDefinicao, cor.Valor1.SafeTrim(), cor.Valor1.SafeTrim(), cancellationToken);
            }
        }

        protected async Task CriarTcsAtributosTamanho(AddProdutoCommand request, List<AtributoDefinicao> atributoDefinicao, CancellationToken cancellationToken)
        {
            var atributo = atributoDefinicao.Find(attr => attr.DescAtributoDefinicao == nomeAtributoTamanho);

            // Sizes are gathered from the SKUs of all colours, so a size shared by several colours
            // appears more than once here.
            var listCodAtributos = request
                .SkuDefinicaoCores
                .SelectMany(cor => cor.SKUProdutos)
                .Select(sku => sku.Valor2)
                .ToList();

            var listTcsAtributo = await this._context.TcsAtributos
                .Where(x
                    => x.IdBeltaro == request.IdBeltaro
                    && x.IdAtributoDefinicao == atributo!.IdAtributoDefinicao
                    && x.IdAtributoSuperior == null
                    && listCodAtributos.Contains(x.CodAtributo))
                .Select(x => new { x.CodAtributo })
                .ToListAsync(cancellationToken);

            // Every SKU under every colour is visited, in the same order used to build the code
            // list above.
            foreach (var subItem in request.SkuDefinicaoCores.SelectMany(cor => cor.SKUProdutos))
            {
                // Unlike colours, the new size attribute takes its description from
                // DescricaoValor2 instead of repeating the code.
                if (subItem.Definicao2 == nomeAtributoTamanho && !listTcsAtributo.Any(x => x.CodAtributo.Trim() == subItem.Valor2.Trim()))
                    await CriaTcsAtributo(request.IdBeltaro, atributo!.IdAtributoDefinicao, subItem.Valor2.SafeTrim(), subItem.DescricaoValor2.SafeTrim(), cancellationToken);
            }
        }
    }
}
