/*
 * Configures one LjvFidelidadePrograma, with separate date windows, formulas and receipt texts for
 * Pontuacao and Resgate, plus Resgate limits. It lists the atendimento links, operacao-venda links
 * and messages tied to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class LjvFidelidadePrograma
{
    public int IdBeltaro { get; set; }

    /// <summary>
    /// This short is what LjvFidelidadeOperacaoVendum and LjvFidelidadeProgramaMensagem store to
    /// refer back to this program.
    /// </summary>
    public short IdFidelidadePrograma { get; set; }

    public string DescFidelidadePrograma { get; set; } = null!;

    /// <summary>
    /// Each window's start and end dates are nullable, so either bound of the Pontuacao or Resgate
    /// window may be left open.
    /// </summary>
    public DateTime? PontuacaoDataInicio { get; set; }

    public DateTime? PontuacaoDataFim { get; set; }

    public string? PontuacaoFormula { get; set; }

    public string? PontuacaoRecibo { get; set; }

    public DateTime? ResgateDataInicio { get; set; }

    public DateTime? ResgateDataFim { get; set; }

    public string? ResgateFormula { get; set; }

    public string? ResgateRecibo { get; set; }

    /// <summary>
    /// ResgateMultiplo and ResgateSaldoMinimo are nullable ints, while LxTipoResgate is a required
    /// byte.
    /// </summary>
    public int? ResgateMultiplo { get; set; }

    public int? ResgateSaldoMinimo { get; set; }

    public byte LxTipoResgate { get; set; }

    public virtual ICollection<LjvAtendimentoFidelidade> LjvAtendimentoFidelidades { get; set; } = new HashSet<LjvAtendimentoFidelidade>();

    public virtual ICollection<LjvFidelidadeOperacaoVendum> LjvFidelidadeOperacaoVenda { get; set; } = new HashSet<LjvFidelidadeOperacaoVendum>();

    public virtual ICollection<LjvFidelidadeProgramaMensagem> LjvFidelidadeProgramaMensagems { get; set; } = new HashSet<LjvFidelidadeProgramaMensagem>();
}
