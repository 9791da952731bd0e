/*
 * Holds one ClientesVarejoCommand with optional EnderecoClientesVarejo and
 * DadosCadastroClientesVarejo sub-objects; EntradasCommand references it. Across the three classes
 * only CodigoCliente, TipoVarejo and ClienteVarejo are non-nullable strings. No JsonPropertyName
 * is set, so wire names come from the serializer's settings, and nothing validates formats or
 * lengths.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class ClientesVarejoCommand
    {
        public string CodigoCliente { get; set; }
        public string? Conceito { get; set; }
        public string TipoVarejo { get; set; }
        public string ClienteVarejo { get; set; }
        public string? Filial { get; set; }
        public string? Pontualidade { get; set; }
        public string? TipoBloqueio { get; set; }
        /// <summary>
        /// A single bool, so it holds only two states and an unset value reads as false.
        /// </summary>
        public bool PfPj { get; set; }
        public string? RgIe { get; set; }
        /// <summary>
        /// Kept as a string, so punctuation and leading zeros survive unchanged.
        /// </summary>
        public string? CpfCgc { get; set; }
        public EnderecoClientesVarejo? EnderecoClientesVarejo { get; set; }
        public DadosCadastroClientesVarejo? DadosCadastroClientesVarejo { get; set; }
    }

    public class EnderecoClientesVarejo
    {
        public string? TipoLogradouro { get; set; }
        public string? Logradouro { get; set; }
        public string? Cep { get; set; }
        public string? Endereco { get; set; }
        public string? Numero { get; set; }
        public string? Complemento { get; set; }
        public string? Bairro { get; set; }
        public string? Cidade { get; set; }
        public string? Uf { get; set; }
        public string? Pais { get; set; }
    }

    public class DadosCadastroClientesVarejo
    {
        public DateTime? Cadastramento { get; set; }
        public DateTime? Aniversario { get; set; }
        /// <summary>
        /// Byte? limits values to 0–255 or null; a larger number fails to deserialize.
        /// </summary>
        public Byte? EstadoCivil { get; set; }
        public string? Sexo { get; set; }
        public string? TipoTelefone { get; set; }
        public string? Ddi { get; set; }
        public string? Ddd { get; set; }
        public string? Telefone { get; set; }
        public string? Ramal { get; set; }
        public string? Fax { get; set; }
        public string? DddCelular { get; set; }
        public string? Celular { get; set; }
        public string? Email { get; set; }
        /// <summary>
        /// LimiteCredito and LimiteCreditoTotal are independent values, and nothing here keeps one
        /// at or below the other.
        /// </summary>
        public decimal? LimiteCredito { get; set; }
        public decimal? LimiteCreditoTotal { get; set; }
        /// <summary>
        /// Has three states: true, false, or null when not supplied.
        /// </summary>
        public bool? SemCredito { get; set; }
        public string? Obs { get; set; }
        public DateTime? UltimaCompra { get; set; }
        /// <summary>
        /// Typed short? rather than bool?, so any value from -32768 to 32767 can be stored.
        /// </summary>
        public short? NaoConsultaCheque { get; set; }
        public string? CartaoAfinidade { get; set; }
        public string? NomeFamilia { get; set; }
        public string? Senha { get; set; }
        public string? LembreteSenha { get; set; }
        public string? Profissao { get; set; }
        public string? Vendedor { get; set; }
        public string? Apelido { get; set; }
        public string? CodigoContato { get; set; }
        public string? NomeMae { get; set; }
        /// <summary>
        /// EnviadoSerasa is int? while EnviadoSpc is bool?, so one cannot be assigned to the other
        /// directly.
        /// </summary>
        public int? EnviadoSerasa { get; set; }
        public bool? EnviadoSpc { get; set; }
        public int? CheckSumOrigem { get; set; }
        public int? IdAcaoCampanha { get; set; }
        public int? IdCrmPfj { get; set; }
        public string? CodigoSite { get; set; }
    }
}
