/*
 * Turns a retail-customer view record from the ERP into the command input used to add a customer,
 * by registering one AutoMapper map. Flat fields are copied or derived by per-member rules, and
 * several type codes are fixed to their INDEFINIDO value. The four lists are ignored by those
 * rules and built afterwards by static AfterMap hooks that read the source and write the
 * destination. The hooks run after the member rules, in the order they are chained, and each child
 * entry they create is stamped with the parent's IdBeltaro.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using AutoMapper;
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP
{
    /// <summary>
    /// AutoMapper profile; adding it to a mapper configuration makes the ClientesVarejoView to
    /// AddClienteCommandInput map available.
    /// </summary>
    public class ClientesVarejoCommandInputProfile : Profile
    {
        public ClientesVarejoCommandInputProfile()
        {
            // With this set, a null source collection maps to null rather than to an empty list
            // for the maps of this profile.
            AllowNullCollections = true;
            ClientesVarejoViewMap();
        }

        private void ClientesVarejoViewMap()
        {
            // Customer type and fiscal indicator both depend on an exact, case-sensitive match of
            // TipoVarejo with "PESSOA FISICA". A match gives PfPj 1 and PESSOA_FISICA; anything
            // else gives 0 and EMPRESA_COMERCIAL. TipoTelefone is 3 only when Celular is set and
            // Telefone is null; with both set, or both null, it is 1. DataAlteracao takes the
            // local clock at mapping time, and ClienteVarejo fills both the short and the full
            // name.
            CreateMap<ClientesVarejoView, AddClienteCommandInput>()
                // Filled by the AfterMap steps.
                .ForMember(d => d.CrmPfjEnderecos, opt => opt.Ignore())
                .ForMember(d => d.CrmPfjEndEletronicos, opt => opt.Ignore())
                .ForMember(d => d.CrmPfjTelefones, opt => opt.Ignore())
                .ForMember(d => d.CodLoja, opt => opt.Ignore())
                // The view carries no CRM id; a new customer goes with 0.
                .ForMember(d => d.IdCrmPfj, opt => opt.Ignore())
                .ForMember(d => d.CnpjCpf, opt => opt.MapFrom(s => s.CpfCgc))
                .ForMember(d => d.PfPj, opt => opt.MapFrom(s => s.TipoVarejo.Equals("PESSOA FISICA") ? 1 : 0))
                .ForMember(d => d.EstadoCivil, opt => opt.MapFrom(s => (int)s.EstadoCivil))
                .ForMember(d => d.DataNascimento, opt => opt.MapFrom(s => s.Aniversario))
                .ForMember(d => d.DataCadastro, opt => opt.MapFrom(s => s.Cadastramento))
                .ForMember(d => d.DataAlteracao, opt => opt.MapFrom(s => DateTime.Now))
                .ForMember(d => d.NomeCliente, opt => opt.MapFrom(s => s.ClienteVarejo))
                .ForMember(d => d.RazaoSocialNomeCompleto, opt => opt.MapFrom(s => s.ClienteVarejo))
                .ForMember(d => d.IndicadorFiscal, opt => opt.MapFrom(s => s.TipoVarejo.Equals("PESSOA FISICA") ? (int)IndicadorFiscal.PESSOA_FISICA : (int)IndicadorFiscal.EMPRESA_COMERCIAL))
                .ForMember(d => d.RegimeTributario, opt => opt.MapFrom(s => (int)IdRegimeTributario.INDEFINIDO))
                .ForMember(d => d.EnderecoEletronico, opt => opt.MapFrom(s => s.Email))
                .ForMember(d => d.DescPais, opt => opt.MapFrom(s => s.Pais))
                .ForMember(d => d.TipoEndereco, opt => opt.MapFrom(s => (int)LxTipoEndereco.INDEFINIDO))
                .ForMember(d => d.TipoTelefone, opt => opt.MapFrom(s => s.Celular != null && s.Telefone == null ? 3 : 1))
                .ForMember(d => d.DddCelular, opt => opt.MapFrom(s => s.DddCelular))
                .ForMember(d => d.Celular, opt => opt.MapFrom(s => s.Celular))
                .ForMember(d => d.Telefone, opt => opt.MapFrom(s => s.Telefone))
                .ForMember(d => d.Ddd, opt => opt.MapFrom(s => s.Ddd.Trim()))
                .ForMember(d => d.CodigoPfj, opt => opt.MapFrom(s => s.CodigoCliente))
                .ForMember(d => d.Inativo, opt => opt.MapFrom(s => s.Inativo))
                .ForMember(d => d.RgIe, opt => opt.MapFrom(s => s.RgIe))
                .ForMember(d => d.Obs, opt => opt.MapFrom(s => s.Obs))
                .ForMember(d => d.TipoLogradouro, opt => opt.MapFrom(s => (int)TipoLogradouro.INDEFINIDO))
                .ForMember(d => d.Logradouro, opt => opt.MapFrom(s => s.Endereco))
                .ForMember(d => d.Bairro, opt => opt.MapFrom(s => s.Bairro))
                .ForMember(d => d.DescUf, opt => opt.MapFrom(s => s.Uf))
                .ForMember(d => d.Cidade, opt => opt.MapFrom(s => s.Cidade))
                .ForMember(d => d.Cep, opt => opt.MapFrom(s => s.Cep))
                .ForMember(d => d.Complemento, opt => opt.MapFrom(s => s.Complemento))
                .ForMember(d => d.Numero, opt => opt.MapFrom(s => s.Numero))
                .ForMember(d => d.TipoSexo, opt => opt.MapFrom(s => GetTipoSexo(s)))
                .AfterMap(AfterMapEnderecoEletronico)
                .AfterMap(AfterMapEndereco)
                .AfterMap(AfterMapTelefone)
                .AfterMap(AfterMapLoja);
        }

        /// <summary>
        /// Builds one active e-mail entry per contact e-mail; TipoEmail is written twice, once
        /// as-is and once converted to int.
        /// </summary>
        static void AfterMapEnderecoEletronico(ClientesVarejoView src, AddClienteCommandInput dest)
        {
            // A null list leaves CrmPfjEndEletronicos untouched, because the member rule ignores
            // it; an empty list yields an empty one.
            if (src.ContatoEmails != null)
            {
                // A fresh list replaces whatever the destination held, so mapping again onto the
                // same object does not pile up entries.
                dest.CrmPfjEndEletronicos = new List<AddEnderecoEletronicoCommand>();
                foreach (var item in src.ContatoEmails)
                    dest.CrmPfjEndEletronicos.Add(new AddEnderecoEletronicoCommand
                    {
                        EnderecoEletronico = item.Email,
                        TipoEndEletronico = Convert.ToInt32(item.TipoEmail),
                        Inativo = false,
                        LxTipoEndEletronico = item.TipoEmail,
                        IdBeltaro = src.IdBeltaro
                    });
            }
        }

        /// <summary>
        /// Attaches the customer's branch as a one-element store list.
        /// </summary>
        static void AfterMapLoja(ClientesVarejoView src, AddClienteCommandInput dest)
        {
            // The null-conditional Trim only guards against null: an empty or blank Filial still
            // passes and gives DescLoja "" (for example "  " trims to "").
            if (src.Filial?.Trim() != null)
            {
                dest.CodLoja = new List<AddCodLojaCommand>();
                // CodigoFilial goes in untrimmed; only the description is trimmed.
                dest.CodLoja.Add(new AddCodLojaCommand
                {
                    CodLoja = src.CodigoFilial,
                    DescLoja = src.Filial.Trim()
                });
            }
        }

        /// <summary>
        /// Same pattern as the e-mail list: every entry is created active and tagged with the
        /// parent's IdBeltaro; TipoEndereco and TipoLogradouro must be numeric text or null, which
        /// Convert turns into 0.
        /// </summary>
        static void AfterMapEndereco(ClientesVarejoView src, AddClienteCommandInput dest)
        {
            // A null ContatoEnderecos leaves CrmPfjEnderecos untouched. These entries take their
            // address from each contact item, not from the customer's own Endereco fields mapped
            // above.
            if (src.ContatoEnderecos != null)
            {
                dest.CrmPfjEnderecos = new List<AddEnderecoCommand>();
                foreach (var item in src.ContatoEnderecos)
                    dest.CrmPfjEnderecos.Add(new AddEnderecoCommand
                    {
                        Bairro = item.Bairro,
                        Cep = item.Cep,
                        Cidade = item.Cidade,
                        Complemento = item.Complemento,
                        DescPais = item.Pais,
                        DescUf = item.Uf,
                        Numero = item.Numero,
                        Logradouro = item.Endereco,
                        Inativo = false,
                        TipoEndereco = Convert.ToInt32(item.TipoEndereco),
                        TipoLogradouro = Convert.ToInt32(item.TipoLogradouro),
                        ObsEndereco = item.ObsLogradouro,
                        IdBeltaro = src.IdBeltaro,
                    });
            }
        }

        /// <summary>
        /// Builds one active phone entry per contact phone and carries DescTelefone across as the
        /// observation text.
        /// </summary>
        static void AfterMapTelefone(ClientesVarejoView src, AddClienteCommandInput dest)
        {
            // As with e-mails and addresses, a null list leaves CrmPfjTelefones untouched and an
            // empty one yields an empty list.
            if (src.ContatoTelefones != null)
            {
                dest.CrmPfjTelefones = new List<AddTelefoneCommand>();
                foreach (var item in src.ContatoTelefones)
                    dest.CrmPfjTelefones.Add(new AddTelefoneCommand
                    {
                        Ddd = item.Ddd,
                        Ramal = item.Ramal,
                        Telefone = item.Telefone,
                        TipoTelefone = Convert.ToInt32(item.TipoTelefone),
                        Inativo = false,
                        ObsTelefone = item.DescTelefone,
                        IdBeltaro = src.IdBeltaro,
                    });
            }
        }

        /// <summary>
        /// Maps the one-letter sex code to its LxSexo value as an int.
        /// </summary>
        static int GetTipoSexo(ClientesVarejoView clientesVarejoView)
        {
            // The comparison is exact and case-sensitive, so "m" or "M " fall through to
            // NAO_INFORMADO.
            if (clientesVarejoView.Sexo == "M")
                return (int)LxSexo.MASCULINO;

            if (clientesVarejoView.Sexo == "F")
                return (int)LxSexo.FEMININO;

            // Covers null, empty and every other code.
            return (int)LxSexo.NAO_INFORMADO;
        }
    }
}
