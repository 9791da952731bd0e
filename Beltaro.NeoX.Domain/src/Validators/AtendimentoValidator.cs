/*
 * Validates an LjvAtendimento. Each rule computes a boolean that describes a bad state and fails
 * with its code and message when that boolean is true. Records marked cancelled, by either flag,
 * skip the item, payment and fiscal-document checks. Records with LxPedidoOrigem 5 (showrooming,
 * per the messages) are also checked for a fulfillment key on their items.
 */
using System;
using System.Linq;
using FluentValidation;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Validators;
public class AtendimentoValidator : AbstractValidator<LjvAtendimento>
{
    public AtendimentoValidator()
    {
        RuleFor(rl => rl.AtendimentoCancelado == false && rl.AtendimentoCanceladoEcf == false && !rl.LjvAtendimentoItems.Any())
            .NotEqual(true)
            .WithErrorCode("100")
            .WithMessage("Atendimento sem itens.");

        RuleFor(rl => rl.AtendimentoCancelado == false && rl.AtendimentoCanceladoEcf == false && !rl.LjvAtendimentoPgtos.Any())
            .NotEqual(true)
            .WithErrorCode("200")
            .WithMessage("Atendimento sem pagamentos.");

        // Fiscal documents are required only when the record is not cancelled, LxTipoFiscal is not
        // 100, and at least one non-cancelled item has LxTipoItem 1.
        RuleFor(rl => rl.AtendimentoCancelado == false && rl.AtendimentoCanceladoEcf == false && rl.LxTipoFiscal != 100 && rl.LjvAtendimentoItems.Any(w => w.LxTipoItem == 1 && w.ItemCancelado == false) && !rl.LjvAtendimentoDocFiscais.Any())
            .NotEqual(true)
            .WithErrorCode("300")
            .WithMessage("Atendimento sem documentos fiscais.");

        // Only the first item's SKU is checked. Any null along the chain makes the expression
        // false, so the rule passes, while an empty barcode collection fails it.
        RuleFor(rl => rl.LjvAtendimentoItems != null && rl.LjvAtendimentoItems.FirstOrDefault() != null && rl.LjvAtendimentoItems.FirstOrDefault().PrdSkuProduto != null && rl.LjvAtendimentoItems.FirstOrDefault().PrdSkuProduto.PrdSkuCodigoBarras != null && !rl.LjvAtendimentoItems.FirstOrDefault().PrdSkuProduto.PrdSkuCodigoBarras.Any())
            .NotEqual(true)
            .WithErrorCode("400")
            .WithMessage("Produto sem código de barras. ");

        // A single active item with a blank ChaveFulfillment fails the whole record. Code 301 is
        // shared with the cancelled-record rule below.
        RuleFor(rl => rl.AtendimentoCancelado == false && rl.LxPedidoOrigem == 5 && rl.LjvAtendimentoItems.Any(w => String.IsNullOrWhiteSpace(w.ChaveFulfillment)))
            .NotEqual(true)
            .WithErrorCode("301")
            .WithMessage("Atendimento Showrooming ativo e sem o campo CHAVEFULLFIMENT não será integrado.");

        // An item with no linked order does not count as having an order generated.
        RuleFor(rl => rl.AtendimentoCancelado == true && rl.LxPedidoOrigem == 5 && rl.LjvAtendimentoItems.Any(w => String.IsNullOrWhiteSpace(w.ChaveFulfillment) && w.LjvPedido != null && w.LjvPedido.LjvPedidoEntregas.Count > 0))
           .NotEqual(true)
           .WithErrorCode("301")
           .WithMessage("Atendimento Showrooming cancelado, sem o campo CHAVEFULLFIMENT e com PEDIDO gerado não será integrado.");
    }
}
