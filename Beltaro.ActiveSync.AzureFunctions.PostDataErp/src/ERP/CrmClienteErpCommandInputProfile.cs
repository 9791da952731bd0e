/*
 * Configures how a CRM client query becomes the ERP retail-client command input. The constructor
 * registers the client map plus three child maps for addresses, e-mails and telephones. The client
 * map fills its Enderecos, Emails and Telefones lists by calling the running mapper on the query's
 * lists, which applies those child maps. Most scalar fields are copied under new names, while the
 * client type, display name, block type, status and transfer timestamp are computed.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using System;
using System.Collections.Generic;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Helper;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP
{
    public class CrmClienteErpCommandInputProfile : Profile
    {
        public CrmClienteErpCommandInputProfile()
        {
            // With this set, a null collection is mapped to null rather than to an empty
            // collection.
            AllowNullCollections = true;

            // Child maps are looked up only when a mapping runs, so registering the client map
            // before them works.
            CrmClienteErpViewMap();

            ClientesVarejoEnderecoViewMap();

            ClientesVarejoEnderecoEletronicoViewMap();

            ClientesVarejoTelefoneViewMap();
        }

        /// <summary>
        /// Maps the query to AddClienteVarejoCommandInput. Filial takes the trimmed store
        /// description, CodigoCliente and CnpjCpf both take CnpjCpf, and LxStatusCliente is always
        /// StatusCliente.ATIVO.
        /// </summary>
        private void CrmClienteErpViewMap()
        {
            // PfPj is compared to the string "true" with a case-sensitive match. For "true",
            // TipoVarejo becomes "PESSOA FISICA" (underscores replaced by spaces) and
            // ClienteVarejo takes NomeCliente. Any other string, "True" included, gives "PESSOA
            // JURIDICA" and RazaoSocialNomeCompleto. TipoBloqueio false gives "SEM BLOQUEIO", and
            // any other value gives "CADASTRO INCOMPLETO". DataParaTransferencia is the local
            // clock at map time as year-month-day, a T and hour:minute:second, with no zone or
            // fraction. ClientesVarejoHelper converts sexo, estado civil and telephone type from
            // the query's lookup values.
            CreateMap<CrmClienteErpRequestQuery, AddClienteVarejoCommandInput>()
                // No source in the query; Status keeps its default of 1.
                .ForMember(d => d.Profissao, opt => opt.Ignore())
                .ForMember(d => d.Status, opt => opt.Ignore())
                .ForMember(d => d.UltimaCompra, opt => opt.Ignore())
                .ForMember(d => d.Filial, opt => opt.MapFrom(s => s.LjvLoja!.DescLoja!.Trim()))
                .ForMember(d => d.Uf, opt => opt.MapFrom(s => s.DescUf))
                .ForMember(d => d.CodigoCliente, opt => opt.MapFrom(s => s.CnpjCpf))
                .ForMember(d => d.TipoVarejo, opt => opt.MapFrom(s => 
                s.PfPj!.Equals("true") ? TipoClienteVarejo.PESSOA_FISICA.ToString().Replace("_", " ")
                : TipoClienteVarejo.PESSOA_JURIDICA.ToString().Replace("_", " ")))
                .ForMember(d => d.DataNascimento, opt => opt.MapFrom(s => s.DataNascimento))
                .ForMember(d => d.DataCadastro, opt => opt.MapFrom(s => s.DataCadastro))
                .ForMember(d => d.ClienteVarejo, opt => opt.MapFrom(s => s.PfPj!.Equals("true") ? s.NomeCliente : s.RazaoSocialNomeCompleto))
                .ForMember(d => d.RgIe, opt => opt.MapFrom(s => s.RgIe))
                .ForMember(d => d.CnpjCpf, opt => opt.MapFrom(s => s.CnpjCpf))
                .ForMember(d => d.Email, opt => opt.MapFrom(s => s.EnderecoEletronico))
                .ForMember(d => d.Endereco, opt => opt.MapFrom(s => s.Logradouro))
                .ForMember(d => d.Pais, opt => opt.MapFrom(s => s.DescPais))
                .ForMember(d => d.LxStatusCliente, opt => opt.MapFrom(s => StatusCliente.ATIVO))
                .ForMember(d => d.TipoLogradouro, opt => opt.MapFrom(s => s.LxTipoLogradouro!.Descricao))
                .ForMember(d => d.DataParaTransferencia, opt => opt.MapFrom(s => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")))
                .ForMember(d => d.Cidade, opt => opt.MapFrom(s => s.Cidade))
                .ForMember(d => d.TipoBloqueio, opt => opt.MapFrom(s => s.TipoBloqueio == false ? "SEM BLOQUEIO" : "CADASTRO INCOMPLETO"))
                .ForMember(d => d.Enderecos, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<ClientesVarejoEnderecoView>, List<AddClienteVarejoEnderecoCommand>>(src.CrmPfjEndereco!)))
                .ForMember(d => d.Emails, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<ClientesVarejoEnderecoEletronicoView>, List<AddClienteVarejoEnderecoEletronicoCommand>>(src.CrmPfjEndEletronico!)))
                .ForMember(d => d.Telefones, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<List<ClientesVarejoTelefoneView>, List<AddClienteVarejoTelefoneCommand>>(src.CrmPfjTelefone!)))
                .ForMember(d => d.LxSexo, opt => opt.MapFrom(s => ClientesVarejoHelper.GetTipoSexo(s.LxSexo!.Descricao!)))
                .ForMember(d => d.EstadoCivil, opt => opt.MapFrom(s => ClientesVarejoHelper.GetEstadoCivil(s.LxEstadoCivil)))
                .ForMember(d => d.LxTipoTelefone, opt => opt.MapFrom(s => ClientesVarejoHelper.GetTipoTelefone(s.LxTipoTelefone!.Descricao!)));
        }

        /// <summary>
        /// Every listed member keeps its name, so these lines only make the copied fields explicit.
        /// The map runs once for each item of CrmPfjEndereco.
        /// </summary>
        private void ClientesVarejoEnderecoViewMap()
        {
            CreateMap<ClientesVarejoEnderecoView, AddClienteVarejoEnderecoCommand>()
           .ForMember(d => d.Uf, opt => opt.MapFrom(s => s.Uf))
           .ForMember(d => d.Numero, opt => opt.MapFrom(s => s.Numero))
           .ForMember(d => d.Cep, opt => opt.MapFrom(s => s.Cep))
           .ForMember(d => d.Bairro, opt => opt.MapFrom(s => s.Bairro))
           .ForMember(d => d.Cidade, opt => opt.MapFrom(s => s.Cidade))
           .ForMember(d => d.Complemento, opt => opt.MapFrom(s => s.Complemento))
           .ForMember(d => d.Endereco, opt => opt.MapFrom(s => s.Endereco))
           .ForMember(d => d.Pais, opt => opt.MapFrom(s => s.Pais))
           .ForMember(d => d.CodMunicipioIbge, opt => opt.MapFrom(s => s.CodMunicipioIbge));
        }
        /// <summary>
        /// Used for each item of CrmPfjEndEletronico. The view's EnderecoEletronico becomes the
        /// command's Email, and the inactive flag is copied.
        /// </summary>
        private void ClientesVarejoEnderecoEletronicoViewMap()
        {
            CreateMap<ClientesVarejoEnderecoEletronicoView, AddClienteVarejoEnderecoEletronicoCommand>()
           .ForMember(d => d.Email, opt => opt.MapFrom(s => s.EnderecoEletronico))
           .ForMember(d => d.Inativo, opt => opt.MapFrom(s => s.Inativo));
        }
        /// <summary>
        /// Used for each item of CrmPfjTelefone. LxTipoTelefone feeds TipoTelefone and ObsTelefone
        /// feeds DescTelefone, which are the two renames that the reverse map in
        /// ClientesVarejoTelefoneProfile leaves unfilled.
        /// </summary>
        private void ClientesVarejoTelefoneViewMap()
        {
            CreateMap<ClientesVarejoTelefoneView, AddClienteVarejoTelefoneCommand>()
           .ForMember(d => d.TipoTelefone, opt => opt.MapFrom(s => s.LxTipoTelefone))
           .ForMember(d => d.DescTelefone, opt => opt.MapFrom(s => s.ObsTelefone))
           .ForMember(d => d.Telefone, opt => opt.MapFrom(s => s.Telefone))
           .ForMember(d => d.Inativo, opt => opt.MapFrom(s => s.Inativo));
        }
    }
}
