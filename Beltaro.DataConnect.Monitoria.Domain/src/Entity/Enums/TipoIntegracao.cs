namespace Beltaro.DataConnect.Monitoria.Entity.Enums;

/// <summary>
/// Direction of an integration, stored in MONITORIA_LOTE_INTEGRACAO.TIPO_INTEGRACAO.
/// </summary>
public enum TipoIntegracao : byte
{
    Saida = 1
}
