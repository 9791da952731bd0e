/*
 * MediatR request whose handler returns a LojaNotaFiscal. It wraps one AddLojaNotaFiscalCommand,
 * created eagerly so the property is non-null on a new instance.
 */
using Beltaro.TeltaRen.Entity;
using MediatR;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class AddLojaEstoqueMovimentoCommand : IRequest<LojaNotaFiscal>
    {
        public virtual AddLojaNotaFiscalCommand LojaNotaFiscal { get; set; } = new AddLojaNotaFiscalCommand();
    }
}
