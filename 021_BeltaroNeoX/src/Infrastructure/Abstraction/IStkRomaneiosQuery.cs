using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IStkRomaneiosQuery : IQuery<StkRomaneio>
    {
        IStkRomaneiosQuery ByCpfCnpfTbcPfj(string cpfCnpj);
        IStkRomaneiosQuery ByCpfCnpfFilial(string cpfCnpj);
        IStkRomaneiosQuery ByIdStkRomaneio(long idStkRomaneio);
        IStkRomaneiosQuery ByNfSerie(string nfSerie);
        IStkRomaneiosQuery ByNumeroNf(long? numeroNf);
        IStkRomaneiosQuery ByExIdNotaFiscalEntrada(long exIdNotaFicalEntrada);
        IStkRomaneiosQuery ByExIdNotaFiscalSaida(long exIdNotaFicalSaida);
        IStkRomaneiosQuery ByTipoEmissao(int tipoEmissao);
    }
}
