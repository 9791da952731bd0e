/*
 * Deposit held in AddLjvLojaCommand.AddStkDepositosCommand; PermiteSaldoNegativo is nullable, so
 * unset differs from false.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddStkDepositoCommand
    {
        public int? IdBeltaro { get; set; }
        public string CodDeposito { get; set; }
        public string DescDeposito { get; set; }
        public bool? PermiteSaldoNegativo { get; set; }
    }
}
