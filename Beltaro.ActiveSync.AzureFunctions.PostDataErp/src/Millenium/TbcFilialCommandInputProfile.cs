/*
 * Builds an AutoMapper map from a branch query item to an add-branch command input. Scalar fields
 * come from the item's tbcFilialPfj record and from its first ljvLojas entry, and several strings
 * are passed through TruncateToString with fixed lengths. The ignored collection members are
 * filled by five AfterMap actions, which run in the order they are registered, after member
 * mapping. AfterMapEndereco and AfterMapEnderecoOutros share dest.Endereco: the first adds the
 * main address and the second appends to that same list. EnderecoCobranca and tab_ie are replaced
 * with new lists on every map, while EnderecoEntrega is only created when delivery addresses
 * exist.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium;

public class TbcFilialCommandInputProfile : Profile
{
    public TbcFilialCommandInputProfile()
    {
        // With this set, a null source collection maps to null instead of an empty collection, so
        // the collection members can stay null.
        AllowNullCollections = true;

        TbcFilialViewMap();
    }

    private void TbcFilialViewMap()
    {
        CreateMap<TbcFilialRequestQuery.Item, AddTbcFilialCommandInput>()
            // Filled by the AfterMap steps.
            .ForMember(d => d.Endereco, opt => opt.Ignore())
            .ForMember(d => d.EnderecoEntrega, opt => opt.Ignore())
            .ForMember(d => d.EnderecoCobranca, opt => opt.Ignore())
            .ForMember(d => d.tab_ie, opt => opt.Ignore())
            .ForMember(d => d.Cnpj,
                opt =>
                {
                    opt.MapFrom(s => s.tbcFilialPfj.cnpjCpf);
                })
            .ForMember(d => d.CodFilial,
                opt =>
                {
                    // The code of the first loja is upper-cased and trimmed before
                    // TruncateToString(10), so surrounding spaces don't count toward the limit;
                    // for example " ab12 " becomes "AB12".
                    opt.MapFrom(s => s.ljvLojas.FirstOrDefault().codLoja.ToUpper().Trim()!.TruncateToString(10));
                })
            .ForMember(d => d.Nome,
                opt =>
                {
                    opt.MapFrom(s => s.tbcFilialPfj.razaoSocialNomeCompleto.TruncateToString(60));
                })
            .ForMember(d => d.Fantasia,
                opt =>
                {
                    opt.MapFrom(s => s.tbcFilialPfj.nomeFantasiaApelido.TruncateToString(60));
                })
            .ForMember(d => d.Ie,
                opt =>
                {
                    opt.MapFrom(s => s.tbcFilialPfj.inscrEstadual.TruncateToString(15));
                })
            .ForMember(d => d.PfPj,
                opt =>
                {
                    // Only a flag value of 1 gives "PF"; any other value, 0 included, gives "PJ".
                    opt.MapFrom(s => s.tbcFilialPfj.lxPfjFisicaJuridica == 1 ? "PF" : "PJ");
                })
            .ForMember(d => d.UfIe,
                opt =>
                {
                    opt.MapFrom(s => s.tbcFilialPfj.uf);
                })
            .ForMember(d => d.Email,
                opt =>
                {
                    opt.MapFrom(s => s.tbcFilialPfj.email);
                })
            .ForMember(d => d.cpf,
                opt =>
                {
                    // Uses the same flag as PfPj, so the document number is copied here only for
                    // "PF" and cpf is null otherwise; Cnpj receives the number in both cases.
                    opt.MapFrom(s => s.tbcFilialPfj.lxPfjFisicaJuridica == 1 ? s.tbcFilialPfj.cnpjCpf : null);
                })
            .AfterMap(AfterMapEndereco)
            .AfterMap(AfterMapEnderecoOutros)
            .AfterMap(AfterMapEnderecoEntrega)
            .AfterMap(AfterMapEndereCobranca)
            .AfterMap(AfterMapTabIe);
    }

    /// <summary>
    /// Builds a new tab_ie list with one entry per state registration. The state name is the UfEnum
    /// member name for idUf, and Enum.GetName returns null when idUf matches no member.
    /// </summary>
    private void AfterMapTabIe(TbcFilialRequestQuery.Item src, AddTbcFilialCommandInput dest)
    {
        dest.tab_ie = new List<AddTabIeCommand>();

        foreach (var item in src.tbcFilialIestUfs)
        {
            dest.tab_ie.Add(new AddTabIeCommand
            {
                ie = item.inscrEstadual,
                ufie = Enum.GetName(typeof(UfEnum), item.idUf),
            });
        }
    }

    /// <summary>
    /// Runs first among the address steps and adds the "Principal" entry taken from the first loja.
    /// Ddd and Fone use the loja's ddd and telefone only to choose between the PFJ record's mobile
    /// and fixed values: a null loja value picks mobile, and any other value picks fixed.
    /// </summary>
    private void AfterMapEndereco(TbcFilialRequestQuery.Item src, AddTbcFilialCommandInput dest)
    {
        if (dest.Endereco == null)
        {
            dest.Endereco = new List<AddEnderecoCommand>();
        }

        dest.Endereco.Add(new AddEnderecoCommand
        {
            Bairro = src.ljvLojas.FirstOrDefault().bairro.TruncateToString(20),
            Cep = src.ljvLojas.FirstOrDefault().cep.TruncateToString(9),
            Cidade = src.ljvLojas.FirstOrDefault().cidade.TruncateToString(40),
            Complemento = src.ljvLojas.FirstOrDefault().complemento.TruncateToString(200),
            Ddd = src.ljvLojas.FirstOrDefault().ddd == null
                ? src.tbcFilialPfj.dddCelular.TruncateToString(3)
                : src.tbcFilialPfj.dddFixo.TruncateToString(3),
            DescTipoEndereco = "Principal",
            DicasEndereco = src.ljvLojas.FirstOrDefault().complemento.TruncateToString(30),
            Estado = src.ljvLojas.FirstOrDefault().descUf,
            Fone = src.ljvLojas.FirstOrDefault().telefone == null
                ? src.tbcFilialPfj.foneCelular
                : src.tbcFilialPfj.foneFixo,
            Logradouro = src.ljvLojas.FirstOrDefault().logradouro.TruncateToString(60),
            NomePais = src.ljvLojas.FirstOrDefault().descPais,
            Numero = src.ljvLojas.FirstOrDefault().numero
        });
    }

    /// <summary>
    /// Appends every PFJ address except type 4 to the Endereco list that AfterMapEndereco has
    /// already started. Phone and DDD follow the same loja-based choice as the main address.
    /// </summary>
    private void AfterMapEnderecoOutros(TbcFilialRequestQuery.Item src, AddTbcFilialCommandInput dest)
    {
        if (dest.Endereco == null)
        {
            dest.Endereco = new List<AddEnderecoCommand>();
        }

        // If tbcFilialPfj or its address list is null, nothing is appended, and Endereco keeps
        // only the main address.
        var enderecos = src.tbcFilialPfj?.tbcPfjEnderecos?.Where(w => w.lxTipoEndereco != 4).ToList();

        if (enderecos == null)
        {
            return;
        }

        // Declared outside the loop, so a type other than 1, 2 or 3 keeps the previous item's
        // label, or "" for the first item. For example, types [1, 5] both get "Principal".
        var tpEndereco = "";
        
        foreach (var item in enderecos)
        {
            switch (item.lxTipoEndereco)
            {
                case 2:
                    tpEndereco = TipoEnderecoEnum.Secundario.ToString();
                    break;
                case 1:
                    tpEndereco = TipoEnderecoEnum.Principal.ToString();
                    break;
                case 3:
                    tpEndereco = TipoEnderecoEnum.Cobranca.ToString();
                    break;
            }

            dest.Endereco.Add(new AddEnderecoCommand
            {
                Bairro = item.bairro.TruncateToString(20),
                Cep = item.cep.TruncateToString(9),
                Cidade = item.municipio.TruncateToString(40),
                Complemento = item.complemento.TruncateToString(200),
                Ddd = src.ljvLojas.FirstOrDefault().ddd == null
                    ? src.tbcFilialPfj.dddCelular.TruncateToString(3)
                    : src.tbcFilialPfj.dddFixo.TruncateToString(3),
                DescTipoEndereco = tpEndereco.TruncateToString(20),
                DicasEndereco = item.obsEndereco.TruncateToString(30),
                Estado = item.uf,
                Fone = src.ljvLojas.FirstOrDefault().telefone == null
                    ? src.tbcFilialPfj.foneCelular
                    : src.tbcFilialPfj.foneFixo,
                Logradouro = item.logradouro.TruncateToString(60),
                NomePais = item.pais,
                Numero = item.numero
            });
        }
    }

    /// <summary>
    /// Collects only type-4 addresses and labels each one Entrega. The list is created inside the
    /// loop, so EnderecoEntrega stays as mapped, null by default, when there are no such addresses.
    /// These entries carry no phone or DDD.
    /// </summary>
    private void AfterMapEnderecoEntrega(TbcFilialRequestQuery.Item src, AddTbcFilialCommandInput dest)
    {
        var enderecos = src.tbcFilialPfj?.tbcPfjEnderecos?.Where(w => w.lxTipoEndereco == 4).ToList();

        if (enderecos == null)
        {
            return;
        }
        
        foreach (var item in enderecos)
        {
            if (dest.EnderecoEntrega == null)
            {
                dest.EnderecoEntrega = new List<AddEnderecoEntregaCommand>();
            }

            dest.EnderecoEntrega.Add(new AddEnderecoEntregaCommand
            {
                Bairro = item.bairro.TruncateToString(20),
                Cep = item.cep.TruncateToString(9),
                Cidade = item.municipio.TruncateToString(40),
                Complemento = item.complemento.TruncateToString(200),
                DescTipoEndereco = TipoEnderecoEnum.Entrega.ToString(),
                DicasEndereco = item.obsEndereco.TruncateToString(30),
                Estado = item.uf,
                Logradouro = item.logradouro.TruncateToString(60),
                NomePais = item.pais,
                Numero = item.numero
            });
        }
    }

    /// <summary>
    /// Always replaces EnderecoCobranca with one entry built from the first loja. PFJ addresses of
    /// type 3 do not land here; they go to Endereco through AfterMapEnderecoOutros with the
    /// Cobranca label.
    /// </summary>
    private void AfterMapEndereCobranca(TbcFilialRequestQuery.Item src, AddTbcFilialCommandInput dest)
    {
        dest.EnderecoCobranca = new List<AddEnderecoCobrancaCommand>();

        dest.EnderecoCobranca.Add(new AddEnderecoCobrancaCommand
        {
            Bairro = src.ljvLojas.FirstOrDefault().bairro.TruncateToString(20),
            Cep = src.ljvLojas.FirstOrDefault().cep.TruncateToString(9),
            Cidade = src.ljvLojas.FirstOrDefault().cidade.TruncateToString(40),
            Complemento = src.ljvLojas.FirstOrDefault().complemento.TruncateToString(200),
            DescTipoEndereco = "Cobranca",
            DicasEndereco = src.ljvLojas.FirstOrDefault().complemento.TruncateToString(30),
            Estado = src.ljvLojas.FirstOrDefault().descUf,
            Logradouro = src.ljvLojas.FirstOrDefault().logradouro.TruncateToString(60),
            NomePais = src.ljvLojas.FirstOrDefault().descPais,
            Numero = src.ljvLojas.FirstOrDefault().numero
        });
    }
}
