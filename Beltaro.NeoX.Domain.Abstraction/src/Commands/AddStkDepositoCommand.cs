/*
 * Describes one depot under an IdBeltaro: code, description, a negative-balance permission flag
 * and an inactive flag.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class AddStkDepositoCommand
    {
        public int IdBeltaro { get; set; }
        public string CodDeposito { get; set; }
        public string DescDeposito { get; set; }
        public bool PermiteSaldoNegativo { get; set; }
        public bool Inativo { get; set; }
    }
}
