/*
 * Records one filial's part in a PrdRemarcacao, with an optional loja, a presence flag and a
 * processed flag. DataProcessamento is nullable, and nothing here ties it to IndicaProcessado.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class PrdRemarcacaoFilial
{
    public int IdRemarcacaoFilial { get; set; }

    public int IdRemarcacao { get; set; }

    public int IdFilialPfj { get; set; }

    public int? IdLoja { get; set; }

    public bool IndicaPresencaRemarcacao { get; set; }

    public bool IndicaProcessado { get; set; }

    public DateTime? DataProcessamento { get; set; }

    public virtual TbcFilial IdFilialPfjNavigation { get; set; } = null!;

    public virtual LjvLoja? IdLojaNavigation { get; set; }

    public virtual PrdRemarcacao IdRemarcacaoNavigation { get; set; } = null!;
}
