namespace Beltaro.NeoX.Entity.Enum;

/// <summary>
/// Origin of a fiscal document (LX_ORIGEM_NF). MelraviaXML is the supplier's NF-e XML imported for
/// a store: 1, the origin the entrada import refuses when emitter and recipient are the same.
/// </summary>
public enum EnumLnfTipoNotaFiscal : short
{
    MelraviaXML = 1
}
