/*
 * Carries a branch record as plain properties: identity, tax registration, address, phone and
 * contact data and role flags, plus one nested AddLjvLojaCommand. It has no behaviour, so whoever
 * reads it decides which members are required. The value-typed members, DataCadastro and the bool
 * flags, cannot be null, so an unset one reads as DateTime.MinValue or false rather than as
 * missing.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddFilialCommand
    {
        /// <summary>
        /// IdBeltaro and IdMelravia are nullable ints, so null means not set and 0 is a real value.
        /// </summary>
        public int? IdBeltaro { get; set; }
        public int? IdMelravia { get; set; }
        public string CodigoPfj { get; set; }
        public string RazaoSocialNomeCompleto { get; set; }
        public string NomeFantasiaApelido { get; set; }
        public string CnpjCpf { get; set; }
        public string InscrEstadual { get; set; }
        public string InscrMunicipal { get; set; }
        public string InscricaoSuframa { get; set; }
        public short? IdIndicadorFiscalPfj { get; set; }
        public string TipoTributacao { get; set; }
        public DateTime DataCadastro { get; set; }
        public bool IndicaClienteLoja { get; set; }
        public bool IndicaFornecedor { get; set; }
        public bool IndicaFilial { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Municipio { get; set; }
        public string Uf { get; set; }
        public string Cep { get; set; }
        public string Pais { get; set; }
        public string DdiCelular { get; set; }
        public string DddCelular { get; set; }
        public string FoneCelular { get; set; }
        public string FoneFixo { get; set; }
        public string Email { get; set; }
        public int? IdMelraviaFiltro { get; set; }
        public bool IndicaPjPf { get; set; }
        public bool IndicaLoja { get; set; }
        public bool Inativo { get; set; }
        public string TipoFilial { get; set; }
        public string Matriz { get; set; }
        public short? IdRegimeTributario { get; set; }
        public bool IndicaTransportadora { get; set; }
        public string ObsEndereco { get; set; }
        public string Ramal { get; set; }
        public bool IsMatriz { get; set; }
        /// <summary>
        /// Stays null unless the caller sets it, so a reader must check it before walking into the
        /// store's terminals and deposit.
        /// </summary>
        public AddLjvLojaCommand AddLjvLojaCommand { get; set; }
    }
}
