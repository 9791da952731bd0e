/*
 * Query over LojaIntermediadoresTransacao with chainable filters by a Cnpj string alone, or by
 * that Cnpj together with a CodFilial.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IIntermediadorLoja : IQuery<LojaIntermediadoresTransacao>
    {
        IIntermediadorLoja ByIntermediadorCnpj(string Cnpj);
        IIntermediadorLoja ByIntermediadorCnpjFilial(string Cnpj, string CodFilial);
    }
}
