/*
 * Holds one customer record as a flat set of settable properties, with nested types for the store,
 * its branch and a reduced customer shape named Item. It has no behavior, so whatever fills it
 * supplies every value. Scalar fields sit next to three lists of address, phone and
 * electronic-address views, and three members are typed as TipoTelefone, LxSexo and
 * LxTipoLogradouro rather than as strings. Reference-typed members start as null. Value-typed
 * members start as zero or false until assigned, so for the bool and int members a missing value
 * cannot be told apart from a real false or zero.
 */
using System;
using System.Collections.Generic;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
public class CrmClienteErpRequestQuery
{
    public long IdCrmPfj { get; set; }
    public string CodMunicipioIbge { get; set; }
    public TipoTelefone LxTipoTelefone { get; set; }
    public string CartaoFidelidade { get; set; }
    public string Vendedor { get; set; }
    /// <summary>
    /// IdBeltaro is an int while IdCrmPfj is a long, so these two identifiers are not
    /// interchangeable without a range check.
    /// </summary>
    public int IdBeltaro { get; set; }
    public string Tipo_varejo { get; set; }
    /// <summary>
    /// InativoParaCrm, TipoBloqueio and EnviadoSpc are plain bool, so an unset value reads as
    /// false, never as unknown.
    /// </summary>
    public bool InativoParaCrm { get; set; }
    public string DddCelular { get; set; }
    public string Celular { get; set; }
    public string Telefone { get; set; }
    public string Ddd { get; set; }
    public string LxEstadoCivil { get; set; }
    /// <summary>
    /// The three dates are nullable, so an absent date stays null instead of becoming
    /// DateTime.MinValue.
    /// </summary>
    public DateTime? DataAlteracao { get; set; }
    public DateTime? DataNascimento { get; set; }
    public DateTime? DataCadastro { get; set; }
    public string CodigoPfj { get; set; }
    public string NomeCliente { get; set; }
    public string RazaoSocialNomeCompleto { get; set; }
    public string PfPj { get; set; }
    public string RgIe { get; set; }
    public string CnpjCpf { get; set; }
    public LxSexo LxSexo { get; set; }
    public string Obs { get; set; }
    public string EnderecoEletronico { get; set; }
    public LxTipoLogradouro LxTipoLogradouro { get; set; }
    public string Logradouro { get; set; }
    public string Bairro { get; set; }
    public string DescUf { get; set; }
    public string Cidade { get; set; }
    public string Estado { get; set; }
    public string Cep { get; set; }
    public string Complemento { get; set; }
    public string Numero { get; set; }
    public string DescPais { get; set; }
    public string Conceito { get; set; }
    public bool TipoBloqueio { get; set; }
    public bool EnviadoSpc { get; set; }
    public LjvLojaView LjvLoja { get; set; }
    public LjvAtendimentoView LjvAtendimento { get; set; }
    /// <summary>
    /// The three lists are null until assigned, so check for null before enumerating; an empty list
    /// is different from an absent one.
    /// </summary>
    public List<ClientesVarejoEnderecoView> CrmPfjEndereco { get; set; }
    public List<ClientesVarejoTelefoneView> CrmPfjTelefone { get; set; }
    public List<ClientesVarejoEnderecoEletronicoView> CrmPfjEndEletronico { get; set; }
    /// <summary>
    /// IdLoja is a string while IdMelravia is an int that reads as 0 when unset; the branch is
    /// reached through IdFilialPfjNavigation.
    /// </summary>
    public class LjvLojaView
    {
        public string IdLoja { get; set; }
        public string CodLoja { get; set; }
        public string DescLoja { get; set; }
        public int IdMelravia { get; set; }
        public TbcFilial IdFilialPfjNavigation { get; set; }
    }
    /// <summary>
    /// Because this TbcFilial is nested, it is reached only as CrmClienteErpRequestQuery.TbcFilial,
    /// and it is a distinct type from the TbcFilial named in LnfNotaFiscalEntradaRequestQuery.Item.
    /// </summary>
    public class TbcFilial
    {
        public string CodigoFilial { get; set; }
        public string NomeFilial { get; set; }
    }

    /// <summary>
    /// Customer as answered by the query with camel-case names; pfPj holds "true" for a person.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Item repeats a subset of the outer fields under lower camel-case names. Its lxSexo is a
        /// string while the outer LxSexo is typed, so copying between the two shapes needs a
        /// conversion for that field.
        /// </summary>
        public string nomeCliente { get; set; }
        public string razaoSocialNomeCompleto { get; set; }
        public string cnpjCpf { get; set; }
        public string pfPj { get; set; }
        public string rgIe { get; set; }
        public string lxEstadoCivil { get; set; }
        public string lxSexo { get; set; }
        public DateTime? dataNascimento { get; set; }
        public DateTime? dataCadastro { get; set; }
        public DateTime? dataAlteracao { get; set; }
        public string enderecoEletronico { get; set; }
        public string logradouro { get; set; }
        public string cidade { get; set; }
        public string descUf { get; set; }
        public string descPais { get; set; }
        /// <summary>
        /// Item carries only descLoja through ItemLjvLoja, not the identifiers or the branch held
        /// by LjvLojaView.
        /// </summary>
        public ItemLjvLoja ljvLoja { get; set; }
    }

    public class ItemLjvLoja
    {
        public string descLoja { get; set; }
    }
}
