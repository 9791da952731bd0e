namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;

/// <summary>
/// TipoTerceiro and TipoTerceiroErp share numbering, so a cast between them keeps the meaning.
/// </summary>
public enum TipoTerceiro
{
    CLIENTE_VAREJO = 0,
    FILIAL = 1,
    FORNECEDOR = 2,
    TRANSPORTADORA = 3,
    PESSOA_FISICA = 4,
    // Names the enum translation tables use (EnumProfile and the converters).
    NAO_EXISTENTE = 5,
    Outros = 6
}

public enum TipoTerceiroErp
{
    ClienteVarejo = 0,
    Filial = 1,
    Fornecedor = 2,
    Transportadora = 3
}
