/*
 * Configures AutoMapper conversions between the client entities and the command objects that carry
 * client data. The constructor registers four maps. Two are two-way name-matching maps for the
 * retail and wholesale add commands. One is a one-way map from AddClienteVarejoCommand that
 * renames and adjusts fields. The last, from ClientesVarejoCommand, flattens its address and
 * registration sub-objects into the flat ClientesVarejo columns and fills fixed status values. The
 * maps share no state, and nothing is converted until a mapper built from this configuration is
 * asked to map one of these type pairs.
 */
using AutoMapper;

using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Utils.Funcoes;

namespace Beltaro.TeltaRen.Domain.Profiles;

/// <summary>
/// Deriving from Profile lets all of these maps be added to an AutoMapper configuration as a single
/// unit.
/// </summary>
public class ClientesProfile : Profile
{
    /// <summary>
    /// Only registers map definitions and converts no objects. A new pair of types needs its own
    /// CreateMap call here, and each pair is configured independently of the others.
    /// </summary>
    public ClientesProfile()
    {
        // Copies members purely by matching names in both directions. If a property is renamed on
        // either side, it silently stops being copied until an explicit ForMember is added.
        CreateMap<ClientesVarejo, AddClientesVarejoCommand>().ReverseMap();

        // Source names differ from the entity here, so each target is wired by hand.
        // CartaoFidelidade becomes CartaoAfinidade, the Lx-prefixed fields feed EstadoCivil, Sexo
        // and TipoTelefone, CnpjCpf feeds CpfCgc, DataCadastro feeds Cadastramento, and
        // EnderecoEletronico feeds Email. Telefone and LxTipoLogradouro pass through
        // StringUteis.ObterTamanhoMaximo with 10. CodigoCliente and CodigoContato are ignored, so
        // they keep whatever the destination already holds. The final condition skips every member
        // whose source value is null: mapping onto an existing entity whose Sexo is set, with
        // LxSexo null, leaves that Sexo unchanged.
        CreateMap<AddClienteVarejoCommand, ClientesVarejo>()
            .ForMember(x => x.CartaoAfinidade, o => o.MapFrom(x => x.CartaoFidelidade.TrimEndIfNotNull()))
            .ForMember(x => x.EstadoCivil, o => o.MapFrom(x => x.LxEstadoCivil))
            .ForMember(x => x.Sexo, o => o.MapFrom(x => x.LxSexo))
            .ForMember(x => x.Telefone, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.Telefone, 10)))
            .ForMember(x => x.TipoLogradouro, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.LxTipoLogradouro, 10)))
            .ForMember(x => x.TipoBloqueio, o => o.MapFrom(x => x.TipoBloqueio))
            .ForMember(x => x.TipoTelefone, o => o.MapFrom(x => x.LxTipoTelefone))
            .ForMember(x => x.CpfCgc, o => o.MapFrom(x => x.CnpjCpf.TrimEnd()))
            .ForMember(x => x.CodigoCliente, opt => opt.Ignore())
            .ForMember(x => x.CodigoContato, opt => opt.Ignore())
            .ForMember(x => x.Cadastramento, opt => opt.MapFrom(s => s.DataCadastro))
            .ForMember(x => x.Email, opt => opt.MapFrom(s => s.EnderecoEletronico))
            .ForAllMembers(opt => opt.Condition((src, dest, srcValue) => srcValue is not null));

        // Wholesale counterpart of the retail add-command map. It is purely name-based in both
        // directions, with no renames, length arguments or null conditions.
        CreateMap<ClientesAtacado, AddClientesAtacadoCommand>().ReverseMap();

        // Flattens the command into the entity. Top-level strings plus every field of
        // EnderecoClientesVarejo and DadosCadastroClientesVarejo go through
        // StringUteis.ObterTamanhoMaximo, each with its own per-column number, for example 2 for
        // Uf and 1 for Sexo. Dates, credit values, flags and ids are copied directly, and
        // CheckSumOrigem feeds ChecksumOrigem despite the different casing. B2CBloqueado and
        // InativoParaCrm are forced to false, and LxStatusCliente and Status are forced to 1.
        // DataParaTransferencia takes the local clock at the moment of each Map call. ReverseMap
        // also registers ClientesVarejo to ClientesVarejoCommand; the length calls and constants
        // have no source member to read back from, so they apply only in the forward direction.
        CreateMap<ClientesVarejoCommand, ClientesVarejo>()
                .ForMember(x => x.CodigoCliente, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.CodigoCliente, 14)))
                .ForMember(x => x.Conceito, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.Conceito, 25)))
                .ForMember(x => x.TipoVarejo, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.TipoVarejo, 40)))
                .ForMember(x => x.ClienteVarejo, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.ClienteVarejo, 40)))
                .ForMember(x => x.Filial, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.Filial, 25)))
                .ForMember(x => x.Pontualidade, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.Pontualidade, 25)))
                .ForMember(x => x.TipoBloqueio, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.TipoBloqueio, 25)))
                .ForMember(x => x.PfPj, o => o.MapFrom(x => x.PfPj))
                .ForMember(x => x.RgIe, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.RgIe, 19)))
                .ForMember(x => x.CpfCgc, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.CpfCgc, 19)))
                .ForMember(x => x.TipoLogradouro, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.EnderecoClientesVarejo.TipoLogradouro, 10)))
                .ForMember(x => x.Logradouro, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.EnderecoClientesVarejo.Logradouro, 5)))
                .ForMember(x => x.Cep, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.EnderecoClientesVarejo.Cep, 9)))
                .ForMember(x => x.Endereco, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.EnderecoClientesVarejo.Endereco, 90)))
                .ForMember(x => x.Numero, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.EnderecoClientesVarejo.Numero, 10)))
                .ForMember(x => x.Complemento, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.EnderecoClientesVarejo.Complemento, 60)))
                .ForMember(x => x.Bairro, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.EnderecoClientesVarejo.Bairro, 35)))
                .ForMember(x => x.Cidade, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.EnderecoClientesVarejo.Cidade, 35)))
                .ForMember(x => x.Uf, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.EnderecoClientesVarejo.Uf, 2)))
                .ForMember(x => x.Pais, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.EnderecoClientesVarejo.Pais, 40)))
                .ForMember(x => x.Cadastramento, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.Cadastramento))
                .ForMember(x => x.Aniversario, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.Aniversario))
                .ForMember(x => x.EstadoCivil, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.EstadoCivil))
                .ForMember(x => x.Sexo, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.Sexo, 1)))
                .ForMember(x => x.TipoTelefone, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.TipoTelefone, 1)))
                .ForMember(x => x.Ddd, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.Ddd, 4)))
                .ForMember(x => x.Telefone, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.Telefone, 10)))
                .ForMember(x => x.Fax, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.Fax, 10)))
                .ForMember(x => x.DddCelular, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.DddCelular, 4)))
                .ForMember(x => x.Celular, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.Celular, 10)))
                .ForMember(x => x.Email, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.Email, 100)))
                .ForMember(x => x.LimiteCredito, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.LimiteCredito))
                .ForMember(x => x.LimiteCreditoTotal, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.LimiteCreditoTotal))
                .ForMember(x => x.SemCredito, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.SemCredito))
                .ForMember(x => x.Obs, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.Obs))
                .ForMember(x => x.UltimaCompra, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.UltimaCompra))
                .ForMember(x => x.NaoConsultaCheque, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.NaoConsultaCheque))
                .ForMember(x => x.CartaoAfinidade, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.CartaoAfinidade, 25)))
                .ForMember(x => x.NomeFamilia, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.NomeFamilia, 40)))
                .ForMember(x => x.Senha, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.Senha, 25)))
                .ForMember(x => x.LembreteSenha, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.LembreteSenha, 40)))
                .ForMember(x => x.Profissao, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.Profissao, 40)))
                .ForMember(x => x.Vendedor, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.Vendedor, 4)))
                .ForMember(x => x.Apelido, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.Apelido, 25)))
                .ForMember(x => x.CodigoContato, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.CodigoContato, 8)))
                .ForMember(x => x.NomeMae, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.NomeMae, 40)))
                .ForMember(x => x.EnviadoSerasa, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.EnviadoSerasa))
                .ForMember(x => x.EnviadoSpc, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.EnviadoSpc))
                .ForMember(x => x.ChecksumOrigem, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.CheckSumOrigem))
                .ForMember(x => x.IdAcaoCampanha, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.IdAcaoCampanha))
                .ForMember(x => x.IdCrmPfj, o => o.MapFrom(x => x.DadosCadastroClientesVarejo.IdCrmPfj))
                .ForMember(x => x.CodigoSite, o => o.MapFrom(x => StringUteis.ObterTamanhoMaximo(x.DadosCadastroClientesVarejo.CodigoSite, 10)))
                .ForMember(x => x.B2CBloqueado, o => o.MapFrom(x => false))
                .ForMember(x => x.DataParaTransferencia, o => o.MapFrom(x => DateTime.Now))
                .ForMember(x => x.InativoParaCrm, o => o.MapFrom(x => false))
                .ForMember(x => x.LxStatusCliente, o => o.MapFrom(x => 1))
                .ForMember(x => x.Status, o => o.MapFrom(x => 1))
                .ReverseMap();
    }
}
