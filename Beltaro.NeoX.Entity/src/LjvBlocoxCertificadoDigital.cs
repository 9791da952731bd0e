/*
 * Stores binary content for one branch together with its issuer, serial number, an optional
 * validity window and an inactive flag. It points to both the branch and the economic group.
 */
using System;

namespace Beltaro.NeoX.Entity
{
    public class LjvBlocoxCertificadoDigital
    {
        #region Campos
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public int IdBlocoxCertificadoDigital { get; set; }
        public int IdFilialPfj { get; set; }
        /// <summary>
        /// The raw bytes are kept as given; the class does not check them against Emissor,
        /// NumeroSerie or the dates.
        /// </summary>
        public byte[] Conteudo { get; set; }
        public string Emissor { get; set; }
        public string NumeroSerie { get; set; }
        /// <summary>
        /// Both ends of the validity window are nullable, and nothing here compares them to each
        /// other or to the current date.
        /// </summary>
        public DateTime? DataIniValidade { get; set; }
        public DateTime? DataFimValidade { get; set; }
        public bool Inativo { get; set; }
        #endregion

        /// <summary>
        /// The null! initializers only silence nullable warnings; both references stay null until
        /// they are assigned or loaded.
        /// </summary>
        public virtual TbcFilial IdFilialPfjNavigation { get; set; } = null!;
        public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;
    }
}
