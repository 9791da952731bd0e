/*
 * Registers AutoMapper conversions between entity types and command types so that callers can turn
 * a command into an entity or an entity back into a command with one mapper call. The maps take
 * effect only once this profile is added to a mapper configuration. Most pairs map by matching
 * member names in both directions. The client/supplier registration map flattens nested address
 * and contact objects onto the flat entity, repeats shared values into the billing and delivery
 * fields, and stamps registration bookkeeping fields.
 */
using System;
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles;

public class CadastroCliForProfile :
    Profile
{
    /// <summary>
    /// Each CreateMap call below stores a map definition. None of them runs until a configured
    /// mapper converts an object.
    /// </summary>
    public CadastroCliForProfile()
    {
        // Here and in the next two lines, members are matched by identical names. ReverseMap adds
        // the opposite direction, so either type can serve as the source.
        CreateMap<CadastroCliFor, AddCadastroCliForCommand>().ReverseMap();
        CreateMap<Filial, AddFilialCommand>().ReverseMap();
        CreateMap<Representante, AddRepresentanteCommand>().ReverseMap();
        // Supplier names differ between the two types. DescricaoFornecedor is filled from
        // Fornecedor1 and CodicaoPgto from CondicaoPgto. Any other member still relies on name
        // matching.
        CreateMap<Fornecedor, AddFornecedorCommand>().ForMember(x => x.DescricaoFornecedor, o => o.MapFrom(x => x.Fornecedor1)).ForMember(x => x.CodicaoPgto, o => o.MapFrom(x => x.CondicaoPgto)).ReverseMap();

        // Flattens the command onto the entity. Every address and contact field is read through a
        // null check on EnderecoCliFor or DadosCadastroCliFor. For a command with EnderecoCliFor
        // null, Cep, Endereco, Cidade, CobrancaCidade, EntregaCidade, Uf, Pais and the three
        // CodMunicipioIbge fields all become null, while RazaoSocial, RgIe and Contato are still
        // copied from the top level. One source value feeds several targets: RgIe fills RgIe,
        // CobrancaIe and EntregaIe, and Cidade, Uf, Pais and CodMunicipioIbge fill the main,
        // billing and delivery variants alike. Cadastramento and DataParaTransferencia take
        // DateTime.Now at the moment each object is mapped. LxStatusRegistro is fixed at 1 and
        // Inativo at false, regardless of the source.
        CreateMap<CadastroCliForCommand, CadastroCliFor>()
            .ForMember(x => x.RazaoSocial, o => o.MapFrom(x => x.RazaoSocial))
            .ForMember(x => x.RgIe, o => o.MapFrom(x => x.RgIe))
            .ForMember(x => x.CobrancaIe, o => o.MapFrom(x => x.RgIe))
            .ForMember(x => x.EntregaIe, o => o.MapFrom(x => x.RgIe))
            .ForMember(x => x.Cep, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Cep : null))
            .ForMember(x => x.Endereco, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Endereco : null))
            .ForMember(x => x.Bairro, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Bairro : null))
            .ForMember(x => x.Cidade, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Cidade : null))
            .ForMember(x => x.CobrancaCidade, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Cidade : null))
            .ForMember(x => x.EntregaCidade, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Cidade : null))
            .ForMember(x => x.Uf, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Uf : null))            
            .ForMember(x => x.Telefone1, o => o.MapFrom(x => x.DadosCadastroCliFor != null ? x.DadosCadastroCliFor.Telefone : null))
            .ForMember(x => x.CobrancaUf, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Uf : null))
            .ForMember(x => x.EntregaUf, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Uf : null))
            .ForMember(x => x.Pais, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Pais : null))
            .ForMember(x => x.CobrancaPais, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Pais : null))
            .ForMember(x => x.EntregaPais, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Pais : null))
            .ForMember(x => x.Ddi, o => o.MapFrom(x => x.DadosCadastroCliFor != null ? x.DadosCadastroCliFor.Ddi : null))
            .ForMember(x => x.Dddfax, o => o.MapFrom(x => x.DadosCadastroCliFor != null ? x.DadosCadastroCliFor.DddFax : null))
            .ForMember(x => x.Fax, o => o.MapFrom(x => x.DadosCadastroCliFor != null ? x.DadosCadastroCliFor.Fax : null))
            .ForMember(x => x.Ddd1, o => o.MapFrom(x => x.DadosCadastroCliFor != null ? x.DadosCadastroCliFor.Ddd : null))
            .ForMember(x => x.Ramal1, o => o.MapFrom(x => x.DadosCadastroCliFor != null ? x.DadosCadastroCliFor.Ramal : null))
            .ForMember(x => x.Contato, o => o.MapFrom(x => x.Contato))
            .ForMember(x => x.Aniversario, o => o.MapFrom(x => x.DadosCadastroCliFor != null ? x.DadosCadastroCliFor.Aniversario : null))
            .ForMember(x => x.Email, o => o.MapFrom(x => x.DadosCadastroCliFor != null ? x.DadosCadastroCliFor.Email : null))
            .ForMember(x => x.IndicadorFiscalTerceiro, o => o.MapFrom(x => 0))
            .ForMember(x => x.Im, o => o.MapFrom(x => x.Im))
            .ForMember(x => x.InscricaoSuframa, o => o.MapFrom(x => x.InscricaoSuframa))
            .ForMember(x => x.Numero, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Numero : null))
            .ForMember(x => x.Complemento, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.Complemento : null))
            .ForMember(x => x.Cnae, o => o.MapFrom(x => x.Cnae))
            .ForMember(x => x.CodMunicipioIbge, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.CodMunicipioIbge : null))
            .ForMember(x => x.CodMunicipioIbgeCobranca, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.CodMunicipioIbge : null))
            .ForMember(x => x.CodMunicipioIbgeEntrega, o => o.MapFrom(x => x.EnderecoCliFor != null ? x.EnderecoCliFor.CodMunicipioIbge : null))
            .ForMember(x => x.Iest, o => o.MapFrom(x => x.Iest))
            .ForMember(x => x.DataParaTransferencia, o => o.MapFrom(x => DateTime.Now))
            .ForMember(x => x.LxStatusRegistro, o => o.MapFrom(x => 1))
            .ForMember(x => x.Inativo, o => o.MapFrom(x => false))
            .ForMember(x => x.Cadastramento, o => o.MapFrom(x => DateTime.Now))
            .ForMember(x => x.IndicadorFiscalTerceiro, o => o.MapFrom(x => x.IndicadorFiscalTerceiro))
            .ForMember(x => x.RefAnterior, o => o.MapFrom(x => x.RefAnterior))
            .ReverseMap();
    }
}
