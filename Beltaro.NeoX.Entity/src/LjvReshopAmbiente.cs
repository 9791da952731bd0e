/*
 * Holds connection settings for one Reshop environment: client id, base URL, user, password,
 * description and sync interval, scoped by IdBandeiraRede and IdMelravia, with an Inativo flag and
 * no navigation properties.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_RESHOP_AMBIENTE.
    /// </summary>
    public partial class LjvReshopAmbiente
    {
        public string ClientId { get; set; }
        public string Descricao { get; set; }
        public int IdBandeiraRede { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// IdReshopAmbiente is int?, so a row can exist while this value is null.
        /// </summary>
        public int? IdReshopAmbiente { get; set; }
        public bool Inativo { get; set; }
        public short IntervaloSync { get; set; }
        public string Senha { get; set; }
        public string UrlBase { get; set; }
        public string Usuario { get; set; }
    }
}
