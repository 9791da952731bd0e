/*
 * An authorization of a store sales channel for an economic group and, optionally, a single store,
 * with its own inactive flag.
 */
namespace Beltaro.NeoX.Entity
{
    public class LjvCanalVendaLojaAutorizacao
    {
        #region Campos
        public int IdLjvCanalVendaLojaAutorizacao { get; set; }
        public int IdCanalVendaLoja { get; set; }
        public int IdBeltaro { get; set; }
        public bool Inativo { get; set; }
        public int IdMelravia { get; set; }
        /// <summary>
        /// IdLoja is nullable, but IdLojaNavigation is declared with null!, which only silences
        /// warnings. When IdLoja is null, that reference stays null at runtime.
        /// </summary>
        public int? IdLoja { get; set; }
        #endregion

        public virtual LjvCanalVendaLoja IdCanalVendaLojaNavigation { get; set; } = null!;
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;
        public virtual LjvLoja IdLojaNavigation { get; set; } = null!;
    }
}
