using AutoMapper;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

public partial class LojaVendaCommandInputProfiler : Profile
{
    /// <summary>
    /// The value without its sign, 0 when missing: -12.5 gives 12.5.
    /// </summary>
    private static decimal DecimalPositivo(decimal? valor) => Math.Abs(valor ?? 0);
}
