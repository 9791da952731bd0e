/*
 * Holds one partner entry of a program as plain settable properties. It has ids, a description,
 * start and end DateTimes, two bools, an int code, and an optional decimal bonus factor with
 * optional start and end dates. It links back to one CrmFidPrograma and out to five child
 * collections. Nothing here checks that the dates are in order or that the three bonus fields are
 * set together.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidParceiroPrograma
{
    public CrmFidParceiroPrograma()
    {
        // Property initializers run before the constructor body, so each List assigned below is
        // replaced here by a HashSet. These classes do not override Equals, so adding the same
        // instance twice leaves one entry.
        CrmFidClienteParceiros = new HashSet<CrmFidClienteParceiro>();
        CrmFidLancamentos = new HashSet<CrmFidLancamento>();
        CrmFidParceiroConfigValors = new HashSet<CrmFidParceiroConfigValor>();
        CrmFidPremioPontos = new HashSet<CrmFidPremioPonto>();
        CrmFidTransferenciaPontosDeParceiros = new HashSet<CrmFidTransferenciaPontosDeParceiro>();
    }

    public int IdBeltaro { get; set; }

    public int IdParceiroPrograma { get; set; }

    public int IdFidPrograma { get; set; }

    public string DescParceiro { get; set; } = null!;

    public DateTime DataInicioParceria { get; set; }

    public DateTime DataFimParceria { get; set; }

    public bool IndicaMultiplus { get; set; }

    public bool Ativo { get; set; }

    public int CodigoRemoto { get; set; }

    public decimal? BonusTransferenciaFator { get; set; }

    public DateTime? BonusDataInicial { get; set; }

    public DateTime? BonusDataFinal { get; set; }

    public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;

    public virtual ICollection<CrmFidClienteParceiro> CrmFidClienteParceiros { get; set; } = new List<CrmFidClienteParceiro>();

    public virtual ICollection<CrmFidLancamento> CrmFidLancamentos { get; set; } = new List<CrmFidLancamento>();

    public virtual ICollection<CrmFidParceiroConfigValor> CrmFidParceiroConfigValors { get; set; } = new List<CrmFidParceiroConfigValor>();

    public virtual ICollection<CrmFidPremioPonto> CrmFidPremioPontos { get; set; } = new List<CrmFidPremioPonto>();

    public virtual ICollection<CrmFidTransferenciaPontosDeParceiro> CrmFidTransferenciaPontosDeParceiros { get; set; } = new List<CrmFidTransferenciaPontosDeParceiro>();
}
