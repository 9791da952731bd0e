/*
 * Terminal entry listed under AddLjvLojaCommand.AddLjvTerminaisCommand; Inativo reads false when
 * unset.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddLjvTerminalCommand
    {
        public int? IdBeltaro { get; set; }
        public string CodTerminal { get; set; }
        public string DescTerminal { get; set; }
        public bool Inativo { get; set; }
    }
}
