namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command
{
    /// <summary>
    /// State registration of a branch in one state (ufie holds the state's initials).
    /// </summary>
    public class AddTabIeCommand
    {
        public string ie { get; set; }
        public string ufie { get; set; }
    }
}
