/*
 * Lookup row for a byte IndicadorFiscalTerceiro code, with a description, an inactive flag and an
 * optional short IdIndicadorFiscalPfj. CtbExcecaoImposto.IndicadorFiscalTerceiro has the same byte
 * type. The constructor creates the three reverse collections empty, and they hold the rows that
 * point here.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class CtbLxIndicadorFiscalTerceiro
{
    public string DescricaoFiscalTerceiro { get; set; } = null!;

    public byte IndicadorFiscalTerceiro { get; set; }

    public bool Inativo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public short? IdIndicadorFiscalPfj { get; set; }

    public virtual ICollection<CadastroCliFor> CadastroCliFors { get; set; }

    public virtual ICollection<ClienteVarTipo> ClienteVarTipos { get; set; }

    public virtual ICollection<CtbExcecaoImposto> CtbExcecaoImpostos { get; set; }

    public CtbLxIndicadorFiscalTerceiro()
    {
        CadastroCliFors = new HashSet<CadastroCliFor>();
        ClienteVarTipos = new HashSet<ClienteVarTipo>();
        CtbExcecaoImpostos = new HashSet<CtbExcecaoImposto>();
    }
}
