using System;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaNotaFiscalCce
{
    /// <summary>
    /// PK
    /// </summary>
    public string ChaveNfe { get; set; } = null!;

    /// <summary>
    /// PK
    /// </summary>
    public short SeqCce { get; set; }

    /// <summary>
    /// Número da SÉRIE vinculado a NF
    /// </summary>
    public string SerieNf { get; set; } = null!;

    /// <summary>
    /// Número da NF
    /// </summary>
    public string NumNf { get; set; } = null!;

    /// <summary>
    /// Status do semáforo das notas de cce<br/>
    /// 0 - Criado<br/>
    /// 1 - Enviado<br/>
    /// 2 - Protocolado
    /// </summary>
    public short? LxStatusCce { get; set; }

    /// <summary>
    /// This is nullable because a correction that has not yet reached the protocol status has no
    /// protocol number.
    /// </summary>
    public string? ProtocoloEventoCce { get; set; }

    /// <summary>
    /// Data e hora da emissão do evento
    /// </summary>
    public DateTime DataHoraEvento { get; set; }

    /// <summary>
    /// Correção na forma de CC-e
    /// </summary>
    public string? DescrCorrecao { get; set; }
}
