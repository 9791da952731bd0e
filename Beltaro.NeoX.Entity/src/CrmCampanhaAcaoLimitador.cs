/*
 * Entity for one LjvLoja row under a campaign action, with an optional CrmCarteira and the
 * QtdOriginal and QtdLimitada fields.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA_ACAO_LIMITADOR.
/// </summary>
public partial class CrmCampanhaAcaoLimitador
{
    public int IdCampanhaAcaoLimitador { get; set; }

    public int IdAcaoCampanha { get; set; }

    /// <summary>
    /// Nullable with a nullable navigation, so a row may name a store without any carteira.
    /// </summary>
    public int? IdCarteira { get; set; }

    public int IdBeltaro { get; set; }

    public int IdLoja { get; set; }

    public bool QtdLimitada { get; set; }

    public int QtdOriginal { get; set; }

    public virtual CrmCampanhaAcao IdAcaoCampanhaNavigation { get; set; } = null!;

    public virtual CrmCarteira? IdCarteiraNavigation { get; set; }

    public virtual LjvLoja IdLojaNavigation { get; set; } = null!;
}
