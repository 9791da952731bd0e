/*
 * Builds an AutoMapper profile whose constructor registers the LojaNotaFiscal command, item and
 * imposto mappings by calling three map-setup methods in turn.
 */
namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaNotaFiscal
{
    internal partial class AddLojaNotaFiscalCommandBaseProfile : AutoMapper.Profile
    {
        public AddLojaNotaFiscalCommandBaseProfile()
        {
            AddLojaNotaFiscalCommandBaseMap();
            AddLojaNotaFiscalItemCommandMap();
            AddLojaNotaFiscalImpostoCommandMap();
        }
    }
}
