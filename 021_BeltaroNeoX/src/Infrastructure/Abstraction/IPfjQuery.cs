using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IPfjQuery : IQuery<TbcPfj>
    {
        IPfjQuery ByCnpjCpf(string cnpjCpf);
        TbcTransportadora ResolveTransportadora(TbcTransportadora transportadora, bool incluirInativas, bool dryRun);
    }
}
