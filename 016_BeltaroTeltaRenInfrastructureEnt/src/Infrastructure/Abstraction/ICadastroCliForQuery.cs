using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ICadastroCliForQuery : IQuery<CadastroCliFor>
    {
        ICadastroCliForQuery ByNomeClifor(string nomeClifor);
        ICadastroCliForQuery ByCliFor(string cliFor);
        ICadastroCliForQuery ByCodClifor(string codClifor);
        ICadastroCliForQuery ByRazaoSocial(string razaoSocial);
        ICadastroCliForQuery ByRgIe(string rgIe);
        ICadastroCliForQuery ByCgcCpf(string cgcCpf);
    }
}
