/*
 * Builds the referenced-coupon record for a fiscal note whose first reference is an ECF coupon.
 * When that reference is missing or of another kind, the handler returns null rather than an empty
 * list. Otherwise it fills one LnfNotaFiscalCupomReferenciado from the command's ids and the
 * reference's fields, takes IdBeltaro from the business helper, and resolves the fiscal model from
 * the reference's mod code through the injected query.
 */
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.Integracao.Security.Contracts;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddNotaFiscalCupomReferenciadoCommandHandler : ICommandHandler<AddNotaFiscalCupomReferenciadoCommand, ICollection<LnfNotaFiscalCupomReferenciado>>
    {
        private ILcfModeloFiscalQuery _lcfModeloFiscalQuery;
        private IBusinessHelper _businessHelper;

        public AddNotaFiscalCupomReferenciadoCommandHandler(ILcfModeloFiscalQuery lcfModeloFiscalQuery, IBusinessHelper businessHelper)
        {
            _lcfModeloFiscalQuery = lcfModeloFiscalQuery;
            _businessHelper = businessHelper;
        }

        public async Task<ICollection<LnfNotaFiscalCupomReferenciado>> Handle(AddNotaFiscalCupomReferenciadoCommand request, CancellationToken cancellationToken = default)
        {
            List<LnfNotaFiscalCupomReferenciado>? notaFiscalCupomReferenciados = null;

            // Only the first NFref is examined and any further references are ignored; a missing
            // ide or NFref yields null here.
            TNFeInfNFeIdeNFref? notaFiscalReferenciada = request.NotaFiscal.NFe.infNFe.ide?.NFref?.FirstOrDefault();

            //✔ Verifica se a nota referenciada existe e se é do tipo "ECF" para ser cupom referenciado
            if (notaFiscalReferenciada is null || notaFiscalReferenciada.ItemElementName != ItemChoiceType1.RefECF || notaFiscalReferenciada.Item is null)
                return notaFiscalCupomReferenciados!;

            // The cast relies on the RefECF check above; an Item of another type would throw
            // InvalidCastException.
            TNFeInfNFeIdeNFrefRefECF item = (TNFeInfNFeIdeNFrefRefECF)notaFiscalReferenciada.Item;

            // The list is created only on the ECF path and always ends up holding exactly one
            // record.
            notaFiscalCupomReferenciados = new List<LnfNotaFiscalCupomReferenciado>();

            var notaFiscalCupomReferenciado = new LnfNotaFiscalCupomReferenciado()
            {
                DataEmissaoCupom = request.DataEmissaoCupom,
                IdNotaFiscalSaida = request.IdNotaSaida,
                IdNotaFiscalEntrada = request.IdNotaEntrada,
                LxTipoNfRelacao = (byte)request.LxTipoNfRelacao
            };

            // Empty strings are stored as null, so an empty nECF and an absent one look the same.
            notaFiscalCupomReferenciado.NumeroCupom = !string.IsNullOrEmpty(item.nECF)
               ? item.nECF : null;

            notaFiscalCupomReferenciado.NumeroCoo = !string.IsNullOrEmpty(item.nCOO)
               ? item.nCOO : null;

            notaFiscalCupomReferenciado.ExIdAtendimento = null;

            // The id comes from the connection named "connBeltaroOperacional".
            notaFiscalCupomReferenciado.IdBeltaro = _businessHelper.GetIdBeltaro("connBeltaroOperacional", null);

            if (!string.IsNullOrEmpty(item.mod.ToString()))
            {
                // FirstOrDefaultAsync needs an EF Core async query provider behind the query; when
                // several models share the code, the first one returned is used.
                var modeloFiscal = await _lcfModeloFiscalQuery.ByCodModeloFiscal(item.mod.ToString()).AsQueryable().FirstOrDefaultAsync(cancellationToken);

                // With no matching model, IdModeloFiscal keeps its default value.
                if (modeloFiscal is not null)
                    notaFiscalCupomReferenciado.IdModeloFiscal = modeloFiscal.IdModeloFiscal;
            }

            notaFiscalCupomReferenciados.Add(notaFiscalCupomReferenciado);

            return notaFiscalCupomReferenciados;
        }
    }
}
