/*
 * Maps a CrmClienteRequest onto an AddClienteCommandInput with AutoMapper. Simple fields use
 * MapFrom rules, and most of these branch on whether pf_pj equals "PF" to pick cpf/nome or
 * cnpj/fantasia and the PF or PJ code values. Five AfterMap steps then run in the order they are
 * registered, after member mapping, to build the phone, e-mail, address and store lists and the
 * sex code. Order matters because AfterMapEnderecos appends to the phone list that
 * AfterMapContatos may have built, and its PRINCIPAL address overwrites DescUf, TipoEndereco and
 * the phone fields set by the member rules.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.CommandOutput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium;

public class CrmClienteCommandInputProfile : Profile
{
    public CrmClienteCommandInputProfile()
    {
        // With this set, AutoMapper maps a null source collection to null rather than to an empty
        // one.
        AllowNullCollections = true;
        CrmClienteviewMap();
    }
	
	private void CrmClienteviewMap()
    {
        // pf_pj must not be null, since several rules call Equals on it; any value other than
        // exactly "PF" is handled as a company. For CnpjCpf, a PF cpf of "123.456.789-09" becomes
        // "12345678909", and a PJ cnpj also loses its slash.
        CreateMap<CrmClienteRequest, AddClienteCommandInput>()
        // Filled by the AfterMap steps.
        .ForMember(d => d.TipoSexo, opt => opt.Ignore())
        .ForMember(d => d.Ddd, opt => opt.Ignore())
        .ForMember(d => d.Telefone, opt => opt.Ignore())
        .ForMember(d => d.Logradouro, opt => opt.Ignore())
        .ForMember(d => d.Numero, opt => opt.Ignore())
        .ForMember(d => d.Complemento, opt => opt.Ignore())
        .ForMember(d => d.Bairro, opt => opt.Ignore())
        .ForMember(d => d.Cidade, opt => opt.Ignore())
        .ForMember(d => d.Cep, opt => opt.Ignore())
        .ForMember(d => d.CrmPfjEnderecos, opt => opt.Ignore())
        .ForMember(d => d.CrmPfjEndEletronicos, opt => opt.Ignore())
        .ForMember(d => d.CrmPfjTelefones, opt => opt.Ignore())
        .ForMember(d => d.CodLoja, opt => opt.Ignore())
        // No source in the request; left unset.
        .ForMember(d => d.Inativo, opt => opt.Ignore())
        .ForMember(d => d.DescPais, opt => opt.Ignore())
        .ForMember(d => d.CnpjCpf, opt => opt.MapFrom(s => s.pf_pj.Equals("PF") ? s.cpf.Replace(".", "").Replace("-", "").Trim() : s.cnpj.Replace(".", "").Replace("/", "").Replace("-", "").Trim()))
        .ForMember(d => d.CodigoPfj, opt => opt.MapFrom(s => s.cod_cliente))
        .ForMember(d => d.DataNascimento, opt => opt.MapFrom(s => s.data_aniversario))
        .ForMember(d => d.DataCadastro, opt => opt.MapFrom(s => s.data_cadastro))
        .ForMember(d => d.DataAlteracao, opt => opt.MapFrom(s => DateTime.Now))
        .ForMember(d => d.EnderecoEletronico, opt => opt.MapFrom(s => s.e_mail))
        .ForMember(d => d.RazaoSocialNomeCompleto, opt => opt.MapFrom(s => s.pf_pj.Equals("PF") ? s.nome : s.fantasia))
        .ForMember(d => d.NomeCliente, opt => opt.MapFrom(s => s.pf_pj.Equals("PF") ? s.nome : s.fantasia))
        .ForMember(d => d.RgIe, opt => opt.MapFrom(s => s.rg))
        .ForMember(d => d.Obs, opt => opt.MapFrom(s => s.obs))
        .ForMember(d => d.PfPj, opt => opt.MapFrom(s => s.pf_pj.Equals("PF")))
        .ForMember(d => d.DescUf, opt => opt.MapFrom(s => s.ufie))
        .ForMember(d => d.RegimeTributario, opt => opt.MapFrom(s => (int)IdRegimeTributario.INDEFINIDO))
        .ForMember(d => d.IndicadorFiscal, opt => opt.MapFrom(s => s.pf_pj.Equals("PF") ? (int)IndicadorFiscal.ICMS_NAO_CONTRIBUINTE : (int)IndicadorFiscal.EMPRESA_COMERCIAL))
        .ForMember(d => d.EstadoCivil, opt => opt.MapFrom(s => (int)LxEstadoCivil.SEM_INFORMACAO))
        .ForMember(d => d.TipoLogradouro, opt => opt.MapFrom(s => (int)TipoLogradouro.INDEFINIDO))
        .ForMember(d => d.TipoTelefone, opt => opt.MapFrom(s => s.pf_pj.Equals("PF") ? (int)LxTipoTelefone.CLIENTE_PF_COMERCIAL : (int)LxTipoTelefone.CLIENTE_PJ_COMERCIAL))
        .ForMember(d => d.DddCelular, opt => opt.MapFrom(s => s.ddd_celular))
        .ForMember(d => d.Celular, opt => opt.MapFrom(s => s.cel))
        .ForMember(d => d.TipoEndereco, opt => opt.MapFrom(s => (int)LxTipoEndereco.ENTREGA))
        .ForMember(d => d.IdCrmPfj, opt => opt.MapFrom(s => s.IdCrmPfj))
		.AfterMap((s, d) => AfterMapContatos(s, d))
        .AfterMap((s, d) => AfterMapEnderecoEletronico(s, d))
        .AfterMap((s, d) => AfterMapEnderecos(s, d))
        .AfterMap((s, d) => AfterMapCodLoja(s, d))
        .AfterMap((s, d) => AfterMapTipoSexo(s, d));
    }
	
	/// <summary>
	/// Adds one phone per contact, taken from the contact's ddd_celular and celular, typed by the
	/// client's PF/PJ kind. A null contato leaves CrmPfjTelefones untouched.
	/// </summary>
	private static void AfterMapContatos(CrmClienteRequest src, AddClienteCommandInput dest)
    {
		if (src.contato != null)
		{
			dest.CrmPfjTelefones = new List<AddTelefoneCommand>();
			
			// Contact phones are added when there is at least one contact; an empty contact list
			// leaves the list empty but not null.
			if (src.contato.Count > 0)
				for (int i = 0; i < src.contato.Count; i++)
					dest.CrmPfjTelefones.Add
					(
						new AddTelefoneCommand()
						{
							Ddd = src.contato[i].ddd_celular,
							Telefone = src.contato[i].celular,
							Inativo = false,
							TipoTelefone = Convert.ToInt32(src.pf_pj.Equals("PF")? LxTipoTelefone.CLIENTE_PF_COMERCIAL : LxTipoTelefone.CLIENTE_PJ_COMERCIAL)
						}
					);
		}
    }
	
	/// <summary>
	/// The e-mail list is created only when the client's own e_mail is non-null, so contact e-mails
	/// are read only under that same condition. Contacts with a null e_mail are skipped, and the
	/// client's own address is not added to the list.
	/// </summary>
	private static void AfterMapEnderecoEletronico(CrmClienteRequest src, AddClienteCommandInput dest)
    {
		if (src.e_mail != null)
		{
			dest.CrmPfjEndEletronicos = new List<AddEnderecoEletronicoCommand>();
			dest.EnderecoEletronico = src.e_mail;
		}

		if (src.contato != null && src.contato.Count > 0 && src.e_mail != null)
		{
			for (int i = 0; i < src.contato.Count; i++)
			{
				if(src.contato[i].e_mail != null)
					dest.CrmPfjEndEletronicos.Add
					(
						new AddEnderecoEletronicoCommand()
						{
							TipoEndEletronico = Convert.ToInt32(LxTipoEndEletronico.EMAIL),
							Inativo = false,
							EnderecoEletronico = src.contato[i].e_mail
						}
					);
			}
		}
    }

	private static void AfterMapEnderecos(CrmClienteRequest src, AddClienteCommandInput dest)
    {
		if (src.Enderecos != null)
		{
			// A phone list that is null or empty is replaced, but one that already holds contact
			// phones is kept, so address phones are appended after them.
			dest.CrmPfjEnderecos = new List<AddEnderecoCommand>();
			
			if(dest.CrmPfjTelefones == null || dest.CrmPfjTelefones.Count == 0)
				dest.CrmPfjTelefones = new List<AddTelefoneCommand>();

			foreach (var item in src.Enderecos)
			{
				// Any address not labelled exactly "PRINCIPAL" becomes a list entry with its own
				// phone. A PRINCIPAL address fills the top-level fields instead, and if there are
				// several, the last one wins.
				if (item.Desc_Tipo_Endereco != "PRINCIPAL")
				{
					dest.CrmPfjEnderecos.Add
					(
						new AddEnderecoCommand()
						{
							TipoLogradouro = (int)TipoLogradouro.INDEFINIDO,
							Bairro = item.Bairro,
							Cep = item.Cep,
							Cidade = item.Cidade,
							Complemento = item.Complemento,
							TipoEndereco = Convert.ToInt32(GetTipoEndereco(item, src)),
							ObsEndereco = item.Dicas_Endereco,
							DescUf = item.Estado,
							Logradouro = item.Logradouro,
							DescPais = item.Nome_Pais,
							Numero = item.Numero
						}
					);

					if (item.Fone != null)
					{
						dest.CrmPfjTelefones.Add
						(
							new AddTelefoneCommand()
							{
								Ddd = item.Ddd,
								Telefone = item.Fone,
								Inativo = false,
								TipoTelefone = Convert.ToInt32(src.pf_pj.Equals("PF") ? LxTipoTelefone.CLIENTE_PF_COMERCIAL : LxTipoTelefone.CLIENTE_PJ_COMERCIAL)
							}
						);
					}
				}
				else
				{
					// These assignments replace DescUf and TipoEndereco from the member rules,
					// which for a PF client changes TipoEndereco from ENTREGA to PRINCIPAL.
					dest.Bairro = item.Bairro;
					dest.Cep = item.Cep;
					dest.Cidade = item.Cidade;
					dest.Complemento = item.Complemento;
					dest.DescUf = item.Estado;
					dest.Logradouro = item.Logradouro;
					dest.Numero = item.Numero;
					dest.TipoEndereco = GetTipoEndereco(item, src);
					dest.TipoLogradouro = (int)TipoLogradouro.INDEFINIDO;

					if (item.Fone != null)
					{
						// Length alone decides the phone kind. "987654321" (9 chars) goes to
						// DddCelular/Celular, replacing ddd_celular/cel, while "32345678" (8
						// chars) goes to Ddd/Telefone.
						if (item.Fone.Length > 8)
						{
							dest.DddCelular = item.Ddd;
							dest.Celular = item.Fone;
						}
						else
						{
							dest.Ddd = item.Ddd;
							dest.Telefone = item.Fone;
						}
					}
				}
			}
		}
    }

	/// <summary>
	/// "ENTREGA" yields ENTREGA. Any other label yields PRINCIPAL for a PF client and
	/// CORRESPONDENCIA for a company, so a PJ PRINCIPAL address is stored as CORRESPONDENCIA.
	/// </summary>
	public static int GetTipoEndereco(Endereco end, CrmClienteRequest src)
	{
		if(end.Desc_Tipo_Endereco == "ENTREGA")
			return (int)LxTipoEndereco.ENTREGA;
		else
			return src.pf_pj.Equals("PF") ? (int)LxTipoEndereco.PRINCIPAL : (int)LxTipoEndereco.CORRESPONDENCIA;
	}

	/// <summary>
	/// Adds one store entry per filial, copying cod_filial and desc_filial. A null filiais leaves
	/// CodLoja unset, and an empty one yields an empty list.
	/// </summary>
	private static void AfterMapCodLoja(CrmClienteRequest src, AddClienteCommandInput dest)
    {
		if (src.filiais != null)
		{
			dest.CodLoja = new List<AddCodLojaCommand>();

			if (src.filiais.Count > 0)
				for (int i = 0; i < src.filiais.Count; i++)
				{
					dest.CodLoja.Add(
						new AddCodLojaCommand()
						{
							CodLoja = src.filiais[i].cod_filial,
							DescLoja = src.filiais[i].desc_filial
						}
					);
				}
		}
    }

	/// <summary>
	/// Matching is exact and case-sensitive: "f" or "X" give NAO_INFORMADO, and a null tipo_sexo
	/// leaves TipoSexo unset.
	/// </summary>
	private static void AfterMapTipoSexo(CrmClienteRequest src, AddClienteCommandInput dest)
    {
		if(src.tipo_sexo != null)
			dest.TipoSexo = src.tipo_sexo switch
			{
				"F" => (int)LxSexo.FEMININO,
				"M" => (int)LxSexo.MASCULINO,
				_ => (int)LxSexo.NAO_INFORMADO
			};
    }
}
