/*
 * Maps a store and a branch to a Reshop scope by plain ids with no navigation properties;
 * IdReshopAmbienteLoja is its only nullable field.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LJV.LJV_RESHOP_AMBIENTE_LOJA.
    /// </summary>
    public partial class LjvReshopAmbienteLoja
    {
        public int IdBandeiraRede { get; set; }
        public int IdFilialPfj { get; set; }
        public int IdMelravia { get; set; }
        public int IdBeltaro { get; set; }
        public int IdLoja { get; set; }
        public int? IdReshopAmbienteLoja { get; set; }
    }
}
