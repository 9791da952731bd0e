/*
 * Groups one party's data: a non-nullable RazaoSocial string plus optional EnderecoCliFor and
 * DadosCadastroCliFor sub-objects that callers must null-check. FornecedorCommand embeds it as
 * CadastroCliFor, and none of the three classes has logic.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class CadastroCliForCommand
    {
        public string RazaoSocial { get; set; }
        public string? RgIe { get; set; }
        public string? Contato { get; set; }
        public string? Im { get; set; }
        public string? InscricaoSuframa { get; set; }
        public string? Cnae { get; set; }
        public string? Iest { get; set; }
        /// <summary>
        /// A plain int with no range check, which reads 0 when not set.
        /// </summary>
        public int IndicadorFiscalTerceiro { get; set; }
        public string? RefAnterior { get; set; }
        public EnderecoCliFor? EnderecoCliFor { get; set; }
        public DadosCadastroCliFor? DadosCadastroCliFor { get; set; }
    }

    public class EnderecoCliFor
    {
        public string? Cep { get; set; }
        public string? Endereco { get; set; }
        public string? Numero { get; set; }
        public string? Complemento { get; set; }
        public string? Bairro { get; set; }
        public string? Cidade { get; set; }
        /// <summary>
        /// Held as a string, so leading zeros and formatting are kept exactly as supplied.
        /// </summary>
        public string? CodMunicipioIbge { get; set; }
        public string? Uf { get; set; }
        public string? Pais { get; set; }
    }

    public class DadosCadastroCliFor
    {
        /// <summary>
        /// Nullable, so an absent date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? Aniversario { get; set; }
        public string? Ddi { get; set; }
        public string? Ddd { get; set; }
        public string? Telefone { get; set; }
        public string? Ramal { get; set; }
        public string? DddFax { get; set; }
        public string? Fax { get; set; }
        public string? Email { get; set; }
    }
}
