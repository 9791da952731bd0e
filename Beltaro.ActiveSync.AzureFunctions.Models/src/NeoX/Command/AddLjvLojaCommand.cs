/*
 * Store record nested in AddFilialCommand, carrying address, phone, lifecycle dates and flags
 * together with the store's terminals and deposit. DataCadastro is non-nullable and reads as
 * DateTime.MinValue when unset. The update, opening, closing, inactivation and reactivation dates
 * are nullable.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddLjvLojaCommand
    {
        public string Cep { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string DescUf { get; set; }
        public string DescPais { get; set; }
        public string Ddd { get; set; }
        public string Telefone { get; set; }
        public int? IdBeltaro { get; set; }
        public int? IdMelravia { get; set; }
        public string DescLoja { get; set; }
        public bool Inativo { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime? DataAtualizacao { get; set; }
        public string CodigoBandeira { get; set; }
        /// <summary>
        /// Both child members start null; AddLjvTerminaisCommand is a list of terminals, while
        /// AddStkDepositosCommand holds one deposit object.
        /// </summary>
        public List<AddLjvTerminalCommand> AddLjvTerminaisCommand { get; set; }
        public AddStkDepositoCommand AddStkDepositosCommand { get; set; }
        public DateTime? DataAbertura { get; set; }
        public DateTime? DataFechamento { get; set; }
        public DateTime? DataInativacao { get; set; }
        public DateTime? DataReativacao { get; set; }
        /// <summary>
        /// IndicaFranquia and IndicaEcommerce are nullable bools, so unset stays distinct from
        /// false, unlike Inativo.
        /// </summary>
        public bool? IndicaFranquia { get; set; }
        public bool? IndicaEcommerce { get; set; }
        public string TipoLogradouro { get; set; }
        public string Complemento { get; set; }
        public string CodLoja { get; set; }
    }
}
