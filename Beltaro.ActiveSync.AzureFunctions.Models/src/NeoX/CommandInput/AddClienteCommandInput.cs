/*
 * Holds two shapes of one customer. The outer class stores the type members as ints and adds child
 * lists of addresses, e-mails, phones and store codes. The nested InputData carries the same
 * scalar fields, but with the type members as strings. Converting between them means turning each
 * string type member into an int, the int PfPj into a bool, and a nullable DataAlteracao into a
 * non-nullable one.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput
{
    /// <summary>
    /// Customer sent to the back office with its addresses, phones, e-mails and stores. The type
    /// members (IndicadorFiscal, RegimeTributario, EstadoCivil, TipoLogradouro, TipoTelefone,
    /// TipoEndereco, TipoSexo) hold the back-office codes.
    /// </summary>
    public class AddClienteCommandInput
    {
        /// <summary>
        /// IdCrmPfj is a long and exists only on the outer class; InputData has no id member.
        /// </summary>
        public long IdCrmPfj { get; set; }
        public string CodigoPfj { get; set; }
        public string NomeCliente { get; set; }
        public string RazaoSocialNomeCompleto { get; set; }
        public string CnpjCpf { get; set; }
        /// <summary>
        /// Here PfPj is a bool, while in InputData it is an int, for which FlgPfPj defines PF = 1
        /// and PJ = 2. A bool cannot hold both numbers, so any conversion must choose which one
        /// maps to true.
        /// </summary>
        public bool PfPj { get; set; }
        public string RgIe { get; set; }
        public DateTime? DataNascimento { get; set; }
        public DateTime? DataCadastro { get; set; }
        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue when a null InputData.DataAlteracao leaves
        /// it unset.
        /// </summary>
        public DateTime DataAlteracao { get; set; }
        public string Obs { get; set; }
        /// <summary>
        /// Nullable here but a plain bool in InputData, the reverse of DataAlteracao.
        /// </summary>
        public bool? Inativo { get; set; }
        public int IndicadorFiscal { get; set; }
        public int RegimeTributario { get; set; }
        public int EstadoCivil { get; set; }
        public int TipoSexo { get; set; }
        public string EnderecoEletronico { get; set; }
        public string Ddd { get; set; }
        public string Telefone { get; set; }
        public int TipoTelefone { get; set; }
        public string DddCelular { get; set; }
        public string Celular { get; set; }
        public int TipoLogradouro { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string DescUf { get; set; }
        public string DescPais { get; set; }
        public string Cep { get; set; }
        public int TipoEndereco { get; set; }
        /// <summary>
        /// These four lists exist only on the outer class and start null.
        /// </summary>
        public List<AddEnderecoCommand> CrmPfjEnderecos { get; set; }
        public List<AddEnderecoEletronicoCommand> CrmPfjEndEletronicos { get; set; }
        public List<AddTelefoneCommand> CrmPfjTelefones { get; set; }
        public List<AddCodLojaCommand> CodLoja { get; set; }

        /// <summary>
        /// Customer as sent by the retail system; the type members hold the enumeration names.
        /// </summary>
        public class InputData
        {
            public string CodigoPfj { get; set; }
            public string NomeCliente { get; set; }
            public string RazaoSocialNomeCompleto { get; set; }
            public string CnpjCpf { get; set; }
            public int PfPj { get; set; }
            public string RgIe { get; set; }
            public DateTime? DataNascimento { get; set; }
            public DateTime? DataCadastro { get; set; }
            public DateTime? DataAlteracao { get; set; }
            public string Obs { get; set; }
            public bool Inativo { get; set; }
            public string IndicadorFiscal { get; set; }
            /// <summary>
            /// regimeTributario, estadoCivil, tipoSexo, tipoTelefone, tipoLogradouro and
            /// tipoEndereco start lower-case, unlike the other members, and are strings where the
            /// outer class has ints.
            /// </summary>
            public string regimeTributario { get; set; }
            public string estadoCivil { get; set; }
            public string tipoSexo { get; set; }
            public string EnderecoEletronico { get; set; }
            public string Ddd { get; set; }
            public string Telefone { get; set; }
            public string tipoTelefone { get; set; }
            public string DddCelular { get; set; }
            public string Celular { get; set; }
            public string tipoLogradouro { get; set; }
            public string Logradouro { get; set; }
            public string Numero { get; set; }
            public string Complemento { get; set; }
            public string Bairro { get; set; }
            public string Cidade { get; set; }
            public string DescUf { get; set; }
            public string DescPais { get; set; }
            public string Cep { get; set; }
            public string tipoEndereco { get; set; }
        }
    }
}
