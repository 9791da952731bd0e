/*
 * Carries the data for creating a retail customer through MediatR. AddClienteVarejoCommand is an
 * IRequest whose handler returns a ClientesVarejo entity. It holds the customer's flat fields plus
 * child lists of the address, email and phone commands defined below. Those child classes have no
 * request interface of their own, so they travel only inside the parent command, and none of the
 * classes validates its data.
 */
using System;
using System.Collections.Generic;
using Beltaro.TeltaRen.Entity;
using MediatR;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    /// <summary>
    /// The generic argument fixes the result type, so a caller that sends this request through
    /// MediatR receives the ClientesVarejo its handler produces, and changing that type affects
    /// every caller awaiting the result.
    /// </summary>
    public class AddClienteVarejoCommand : IRequest<ClientesVarejo>
    {
        /// <summary>
        /// Strings initialized with string.Empty start empty. Those set to null! start as null at
        /// runtime despite their non-nullable type, because null! only silences nullable warnings,
        /// so a handler reading an unset CnpjCpf gets null.
        /// </summary>
        public string CodigoTerceiro { get; set; } = string.Empty;
        public TipoTerceiro TipoTerceiro { get; set; }
        public string NomeTerceiro { get; set; } = string.Empty;
        public string CnpjCpf { get; set; } = null!;
        public string RgIe { get; set; } = null!;
        public string Email { get; set; } = null!;
        public string EnderecoEletronico { get; set; } = null!;
        public string LxTipoTelefone { get; set; } = null!;
        public string Ddd { get; set; } = null!;
        public string Telefone { get; set; } = null!;
        public string DddCelular { get; set; } = null!;
        public string Celular { get; set; } = null!;
        public string Fax { get; set; } = null!;
        public string LxSexo { get; set; } = null!;
        /// <summary>
        /// DataNascimento and UltimaCompra stay null when omitted, whereas DataCadastro is a plain
        /// DateTime and reads DateTime.MinValue if never set.
        /// </summary>
        public DateTime? DataNascimento { get; set; }
        public string Bairro { get; set; } = null!;
        public DateTime DataCadastro { get; set; }
        public string CartaoFidelidade { get; set; } = null!;
        public string Cep { get; set; } = null!;
        public string Cidade { get; set; } = null!;
        public string ClienteVarejo { get; set; } = null!;
        public string CodigoCliente { get; set; } = null!;
        public string Complemento { get; set; } = null!;
        public string Conceito { get; set; } = null!;
        public string CodigoContato { get; set; } = string.Empty;
        public string CpfCgc { get; set; } = null!;
        public string Endereco { get; set; } = null!;
        public bool EnviadoSpc { get; set; }
        public string LxEstadoCivil { get; set; } = null!;
        public string Filial { get; set; } = null!;
        public int IdCrmPfj { get; set; }
        public bool InativoParaCrm { get; set; }
        public string Numero { get; set; } = null!;
        public string Obs { get; set; } = null!;
        public string Pais { get; set; } = null!;
        public bool PfPj { get; set; }
        public string Profissao { get; set; } = null!;
        public string TipoBloqueio { get; set; } = null!;
        public string LxTipoLogradouro { get; set; } = null!;
        public string TipoVarejo { get; set; } = null!;
        public string Uf { get; set; } = null!;
        public string Vendedor { get; set; } = null!;
        public DateTime? UltimaCompra { get; set; }
        public bool IndicaAtendimento { get; set; }

        /// <summary>
        /// This navigation is typed with the Contato entity rather than a command, and it starts
        /// null like the three collections below, so each must be checked before use.
        /// </summary>
        public virtual Contato CodigoContatoNavigation { get; set; } = null!;
        public virtual ICollection<AddContatoEnderecoCommand> Enderecos { get; set; } = null!;
        public virtual ICollection<AddContatoEmailCommand> Emails { get; set; } = null!;
        public virtual ICollection<AddContatoTelefoneCommand> Telefones { get; set; } = null!;
    }

    public class AddContatoEnderecoCommand
    {
        public string Uf { get; set; } = null!;
        public string Pais { get; set; } = null!;
        public string Cidade { get; set; } = null!;
        public string Endereco { get; set; } = null!;
        public string Numero { get; set; } = null!;
        public string Complemento { get; set; } = null!;
        public string Bairro { get; set; } = null!;
        public string Cep { get; set; } = null!;
        public string CodMunicipioIbge { get; set; } = null!;
        public string LxTipoLogradouro { get; set; } = null!;
    }

    public class AddContatoEmailCommand
    {
        public string CodigoContato { get; set; } = null!;
        public string Email { get; set; } = null!;
        public bool Principal { get; set; }
        public int IdEmail { get; set; }
        /// <summary>
        /// TipoEmail defaults to 4 when the caller leaves it out, while IdEmail defaults to 0.
        /// </summary>
        public int TipoEmail { get; set; } = 4;
        public string DescEmail { get; set; } = string.Empty;
    }

    public class AddContatoTelefoneCommand
    {
        public string CodigoContato { get; set; } = null!;
        public int TipoTelefone { get; set; }
        public string Telefone { get; set; } = null!;
        public string Ddi { get; set; } = null!;
        public string Ddd { get; set; } = null!;
        public string Email { get; set; } = null!;
        public bool Principal { get; set; }
        public string DescTelefone { get; set; } = string.Empty;
        public string Ramal { get; set; } = null!;
    }
}
