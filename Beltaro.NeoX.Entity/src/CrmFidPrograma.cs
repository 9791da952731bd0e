/*
 * Top-level program record that many of the other Fid classes here point to through IdFidPrograma.
 * It holds ids, a description, a byte type, start and end DateTimes, and a link to a
 * TbcBandeiraRede. It owns eleven child collections, ranging from clients and CrmFidLancamento
 * records to partner entries, items, config values, stores, messages, sale operations, site
 * content and social links. From one object, a caller can walk to all of them.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidPrograma
{
    public CrmFidPrograma()
    {
        // Initializers run first, so each of the eleven collections ends up a HashSet rather than
        // a List. A HashSet keeps no index order, so code must not rely on position.
        CrmFidClientes = new HashSet<CrmFidCliente>();
        CrmFidCpfBloqueios = new HashSet<CrmFidCpfBloqueio>();
        CrmFidLancamentos = new HashSet<CrmFidLancamento>();
        CrmFidParceiroProgramas = new HashSet<CrmFidParceiroPrograma>();
        CrmFidPremioBrindes = new HashSet<CrmFidPremioBrinde>();
        CrmFidProgramaConfigValors = new HashSet<CrmFidProgramaConfigValor>();
        CrmFidProgramaFilials = new HashSet<CrmFidProgramaFilial>();
        CrmFidProgramaMensagems = new HashSet<CrmFidProgramaMensagem>();
        CrmFidProgramaOperacaoVenda = new HashSet<CrmFidProgramaOperacaoVendum>();
        CrmFidSitePaginaConteudos = new HashSet<CrmFidSitePaginaConteudo>();
        CrmFidSiteRedesSociaisProgramas = new HashSet<CrmFidSiteRedesSociaisPrograma>();
    }

    public int IdBeltaro { get; set; }

    public int IdFidPrograma { get; set; }

    public int IdBandeiraRede { get; set; }

    public string DescPrograma { get; set; } = null!;

    public byte LxTipoProgramaFid { get; set; }

    public DateTime DataInicioPrograma { get; set; }

    public DateTime DataFimPrograma { get; set; }

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual ICollection<CrmFidCliente> CrmFidClientes { get; set; } = new List<CrmFidCliente>();

    public virtual ICollection<CrmFidCpfBloqueio> CrmFidCpfBloqueios { get; set; } = new List<CrmFidCpfBloqueio>();

    public virtual ICollection<CrmFidLancamento> CrmFidLancamentos { get; set; } = new List<CrmFidLancamento>();

    public virtual ICollection<CrmFidParceiroPrograma> CrmFidParceiroProgramas { get; set; } = new List<CrmFidParceiroPrograma>();

    public virtual ICollection<CrmFidPremioBrinde> CrmFidPremioBrindes { get; set; } = new List<CrmFidPremioBrinde>();

    public virtual ICollection<CrmFidProgramaConfigValor> CrmFidProgramaConfigValors { get; set; } = new List<CrmFidProgramaConfigValor>();

    public virtual ICollection<CrmFidProgramaFilial> CrmFidProgramaFilials { get; set; } = new List<CrmFidProgramaFilial>();

    public virtual ICollection<CrmFidProgramaMensagem> CrmFidProgramaMensagems { get; set; } = new List<CrmFidProgramaMensagem>();

    /// <summary>
    /// The property name CrmFidProgramaOperacaoVenda differs from its element type
    /// CrmFidProgramaOperacaoVendum, so a search for one name will not find the other.
    /// </summary>
    public virtual ICollection<CrmFidProgramaOperacaoVendum> CrmFidProgramaOperacaoVenda { get; set; } = new List<CrmFidProgramaOperacaoVendum>();

    public virtual ICollection<CrmFidSitePaginaConteudo> CrmFidSitePaginaConteudos { get; set; } = new List<CrmFidSitePaginaConteudo>();

    public virtual ICollection<CrmFidSiteRedesSociaisPrograma> CrmFidSiteRedesSociaisProgramas { get; set; } = new List<CrmFidSiteRedesSociaisPrograma>();
}
