namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;

/// <summary>
/// Status row linking entry and exit note ids to a returned status text, a verification flag, and
/// the same status key and ids that AddChaveNfStatusDomeCommand carries.
/// </summary>
public class LnfStatusNotaFiscalDomeView
{
    public int Id { get; set; }

    public int IdNotaFiscalEntrada { get; set; }

    public int IdNotaFiscalSaida { get; set; }

    public int IdBeltaro { get; set; }

    public string StatusRetorno { get; set; }

    public bool StatusVerificacao { get; set; }

    public string ChaveStatus { get; set; }

    public int IdAtendimentoDocFiscal { get; set; }
}
