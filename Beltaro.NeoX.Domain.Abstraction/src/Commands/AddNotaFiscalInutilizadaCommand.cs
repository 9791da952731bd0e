namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Voided range of invoice numbers, from NfInicial to NfFinal inclusive. A single voided number
/// uses the same value for both.
/// </summary>
public class AddNotaFiscalInutilizadaCommand
{

    /// <summary>
    /// Hora e Data da Inutilização
    /// </summary>
    public DateTime? DataHoraInutilizacao { get; set; }
    
    /// <summary>
    /// Identificador do Danfe gerado na Nota Fiscal
    /// </summary>
    public string IdNfe { get; set; } = default!;

    /// <summary>
    /// Protocolo da Inutilização
    /// </summary>
    public string ProtocoloInutilizacao { get; set; } = default!;

    /// <summary>
    /// Identificador do Recibo
    /// </summary>
    public string IdRecibo { get; set; } = default!;

    /// <summary>
    /// Número da Nota Fiscal Final
    /// </summary>
    public int NfFinal { get; set; }

    /// <summary>
    /// Número da Nota Fiscal Inicial
    /// </summary>
    public int NfInicial { get; set; }

    /// <summary>
    /// Identificador da Tabela que Guarda o XML da Inutilização da Nota Fiscal
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Cross com identificador antigo no Melravia
    /// </summary>
    public int IdMelravia { get; set; }

    /// <summary>
    /// Status da Inutilização da NFe
    /// </summary>
    public byte LxStatusInutilizacao { get; set; }

    /// <summary>
    /// Justificativa da Inutilização
    /// </summary>
    public string Justificativa { get; set; } = default!;

    /// <summary>
    /// Campo utilizado caso deseje armazenar algum texto versando sobre o erro da inutilização
    /// </summary>
    public string MensagemNfeErro { get; set; } = default!;

    /// <summary>
    /// Código da Filial
    /// </summary>
    public string CodFilial { get; set; } = default!;

    /// <summary>
    /// Identificador da Série da Nota Fiscal
    /// </summary>
    public string IdDocSerie { get; set; } = default!;

    /// <summary>
    /// <remarks>
    /// Modelos utilizados
    /// 01 = NFe
    /// 02 = NFC-e
    /// </remarks>
    /// </summary>
    public int ModeloNfe { get; set; }

    /// <summary>
    /// Campo utilizado caso deseje armazenar algum status da inutilização da NF-e
    /// </summary>
    public string Status { get; set; } = default!;
}
