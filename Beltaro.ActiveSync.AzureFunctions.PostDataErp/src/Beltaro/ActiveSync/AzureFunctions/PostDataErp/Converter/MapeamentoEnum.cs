/*
 * Each extension method passes its one enum value to a single mapper shared by all of them. Every
 * conversion therefore follows whatever EnumProfile configures for that pair of types.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter;

/// <summary>
/// Point-of-sale codes to management system codes for the converters, through the translation
/// tables of EnumProfile.
/// </summary>
public static class MapeamentoEnum
{
    /// <summary>
    /// Built once, on first use of the class. If configuring EnumProfile throws, every later call
    /// fails with TypeInitializationException.
    /// </summary>
    private static readonly IMapper Mapper =
        new MapperConfiguration(cfg => cfg.AddProfile<EnumProfile>()).CreateMapper();

    public static StatusNfeEnum MapearStatusNf(this StatusNf statusNf) => Mapper.Map<StatusNf, StatusNfeEnum>(statusNf);

    /// <summary>
    /// Takes the same source type as MapearStatusNf but targets StatusCfeEnun instead of
    /// StatusNfeEnum.
    /// </summary>
    public static StatusCfeEnun MapearStatusCfeEnum(this StatusNf statusNf) => Mapper.Map<StatusNf, StatusCfeEnun>(statusNf);

    public static StatusNfeEnum MapearStatusNfe(this StatusNfe statusNfe) => Mapper.Map<StatusNfe, StatusNfeEnum>(statusNfe);

    public static FinEmissaoNfe MapFinEmissaoNfe(this FinalidadeEmissaoNf finalidade) => Mapper.Map<FinalidadeEmissaoNf, FinEmissaoNfe>(finalidade);

    public static FretePagoAPagar MapearFreteAPagar(this ModalidadeFrete modalidade) => Mapper.Map<ModalidadeFrete, FretePagoAPagar>(modalidade);
}
