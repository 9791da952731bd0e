/*
 * Nine value resolvers fill the fields of an EnderecoCliFor from a party's delivery address. Each
 * one calls EnderecoEntrega.Obter on its own, so the address list is scanned once for every mapped
 * field. All fields except the IBGE code are read from the found address.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

/// <summary>
/// The party's delivery address (type Entrega), read by the address resolvers below; null when the
/// party has none, and then every address field is null.
/// </summary>
internal static class EnderecoEntrega
{
    /// <summary>
    /// A null party, a null address list or an entry whose LxTipoEndereco is null all lead to no
    /// match rather than an exception. When there are two Entrega entries, the first in list order
    /// wins: [Principal, Entrega "Rua A", Entrega "Rua B"] gives "Rua A".
    /// </summary>
    public static TbcPfjEnderecoView Obter(TbcPfjView pfj) =>
        pfj?.TbcPfjEnderecos?.FirstOrDefault(e => e.LxTipoEndereco?.Codigo == Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators.TipoEndereco.Entrega);
}

/// <summary>
/// Fills the postal code. The address lookup is the same in every resolver below; only the field
/// read changes.
/// </summary>
public class CepEntregaToEnderecoResolver : IValueResolver<TbcPfjView, EnderecoCliFor, string>
{
    public string Resolve(TbcPfjView source, EnderecoCliFor destination, string destMember, ResolutionContext context)
    {
        var e = EnderecoEntrega.Obter(source);
        // A found address with a null Cep also gives null, so a null result does not prove the
        // address is missing.
        return e is null ? null : e.Cep;
    }
}

public class EnderecoEntregaToEnderecoResolver : IValueResolver<TbcPfjView, EnderecoCliFor, string>
{
    public string Resolve(TbcPfjView source, EnderecoCliFor destination, string destMember, ResolutionContext context)
    {
        var e = EnderecoEntrega.Obter(source);
        return e is null ? null : e.Logradouro;
    }
}

public class NumeroEntregaToEnderecoResolver : IValueResolver<TbcPfjView, EnderecoCliFor, string>
{
    public string Resolve(TbcPfjView source, EnderecoCliFor destination, string destMember, ResolutionContext context)
    {
        var e = EnderecoEntrega.Obter(source);
        return e is null ? null : e.Numero;
    }
}

public class ComplementoEntregaToEnderecoResolver : IValueResolver<TbcPfjView, EnderecoCliFor, string>
{
    public string Resolve(TbcPfjView source, EnderecoCliFor destination, string destMember, ResolutionContext context)
    {
        var e = EnderecoEntrega.Obter(source);
        return e is null ? null : e.Complemento;
    }
}

public class BairroEntregaToEnderecoResolver : IValueResolver<TbcPfjView, EnderecoCliFor, string>
{
    public string Resolve(TbcPfjView source, EnderecoCliFor destination, string destMember, ResolutionContext context)
    {
        var e = EnderecoEntrega.Obter(source);
        return e is null ? null : e.Bairro;
    }
}

public class CidadeEntregaToEnderecoResolver : IValueResolver<TbcPfjView, EnderecoCliFor, string>
{
    public string Resolve(TbcPfjView source, EnderecoCliFor destination, string destMember, ResolutionContext context)
    {
        var e = EnderecoEntrega.Obter(source);
        return e is null ? null : e.Municipio;
    }
}

public class UfEntregaToEnderecoResolver : IValueResolver<TbcPfjView, EnderecoCliFor, string>
{
    public string Resolve(TbcPfjView source, EnderecoCliFor destination, string destMember, ResolutionContext context)
    {
        var e = EnderecoEntrega.Obter(source);
        return e is null ? null : e.Uf;
    }
}

public class PaisEntregaToEnderecoResolver : IValueResolver<TbcPfjView, EnderecoCliFor, string>
{
    public string Resolve(TbcPfjView source, EnderecoCliFor destination, string destMember, ResolutionContext context)
    {
        var e = EnderecoEntrega.Obter(source);
        return e is null ? null : e.Pais;
    }
}

/// <summary>
/// The address list carries no IBGE code, so a party with a delivery address gives its own
/// municipality's code.
/// </summary>
public class CodMunicipioIbgeEntregaToEnderecoResolver : IValueResolver<TbcPfjView, EnderecoCliFor, string>
{
    public string Resolve(TbcPfjView source, EnderecoCliFor destination, string destMember, ResolutionContext context)
    {
        var e = EnderecoEntrega.Obter(source);
        // The address only decides whether a value is returned. A party with a delivery address
        // but no GeoMunicipio still gives null.
        return e is null ? null : source.GeoMunicipio?.CodMunicipioIbge;
    }
}
