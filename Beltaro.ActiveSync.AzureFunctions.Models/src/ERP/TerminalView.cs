namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    /// <summary>
    /// IdBeltaro and Status are nullable, so readers must handle null.
    /// </summary>
    public class TerminalView
    {
        public string Terminal { get; set; }
        public int? IdBeltaro { get; set; }
        public byte? Status { get; set; }
    }
}
