/*
 * Data shape linking a romaneio to its nota fiscal: enum-wrapped emission type and romaneio
 * status, optional entry or exit nota fiscal views, and plain identifiers including the DANFE key.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class StkRomaneioNfView
{
    public StkRomaneioNfView()
    {
        // Starts at TipoEmissao.Normal and StatusRomaneio.Pendente so both wrappers are non-null
        // on a new object, while the two nota fiscal views start null.
        LxTipoEmissao = new LxEnum<TipoEmissao>(TipoEmissao.Normal);
        LxStatusRomaneio = new LxEnum<StatusRomaneio>(StatusRomaneio.Pendente);
        LnfNotaFiscalEntrada = null;
        LnfNotaFiscalSaida = null;
    }

    public LxEnum<TipoEmissao> LxTipoEmissao { get; set; }
    public LxEnum<StatusRomaneio> LxStatusRomaneio { get; set; }
    public LnfNotaFiscalEntradaView? LnfNotaFiscalEntrada { get; set; }
    public LnfNotaFiscalSaidaView? LnfNotaFiscalSaida { get; set; }
    public int IdBeltaro { get; set; }
    public long IdStkRomaneio { get; set; }
    public long? IdNotaFiscal { get; set; }
    public string? TipoNotaFiscal { get; set; }
    public string? NfDanfeChave { get; set; }
}
