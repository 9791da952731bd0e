/*
 * Party query contract with three chainable filters: document number, party code and either name.
 * Its two Resolve methods return an entity rather than the query, matching a party or a carrier
 * against stored ones.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IPfjQuery : IQuery<TbcPfj>
    {
        IPfjQuery ByCnpjCpf(string cnpjCpf);
        IPfjQuery ByPfj(string codigoPfj);
        IPfjQuery ByRazaoSocialNomeCompletoOrNomeFantasiaApelido(string nome);
        TbcPfj ResolvePfj(TbcPfj tbcPfj, bool salvar);
        TbcTransportadora ResolveTransportadora(TbcTransportadora transportadora, bool incluirInativas, bool dryRun);
    }
}
