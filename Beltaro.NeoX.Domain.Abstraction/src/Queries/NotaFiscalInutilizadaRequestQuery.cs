/*
 * MediatR request carrying the integers NfInicial and NfFinal, answered with an
 * LnfInutilizacaoView.
 */
using Beltaro.NeoX.Domain.Abstraction.Models;
using MediatR;

namespace Beltaro.NeoX.Domain.Abstraction.Queries
{
    public class NotaFiscalInutilizadaRequestQuery : IRequest<LnfInutilizacaoView>
    {
        public int NfFinal { get; set; }
        public int NfInicial { get; set; }
    }
}
