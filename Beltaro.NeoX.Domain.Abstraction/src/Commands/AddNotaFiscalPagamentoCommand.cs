/*
 * Attaches a TEnviNFe document to an entry or an exit invoice id; either id may be null.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddNotaFiscalPagamentoCommand
{

    public long? IdNotaFiscalEntrada { get; set; }

    public long? IdNotaFiscalSaida { get; set; }

    public TEnviNFe NotaFiscal { get; set; } = default!;
}
