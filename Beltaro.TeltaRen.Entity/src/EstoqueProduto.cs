/*
 * Holds a stock record whose 48 integer quantities live in one private array, reached either
 * through the properties Es1 to Es48 or by index through GetQuantidade and SetQuantidades. Both
 * routes read and write the same slots, so a value written one way is seen the other way. The
 * remaining members are costs, dates and status values, each stored on its own.
 */
#nullable disable
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Beltaro.TeltaRen.Entity
{
    public class EstoqueProduto
    {
        public string Produto { get; set; }
        public string CorProduto { get; set; }
        public string Filial { get; set; }
        /// <summary>
        /// The costs come in four parallel slots per kind, CustoMedio1 to 4 and UltimoCusto1 to 4;
        /// each is stored on its own and is null when unset.
        /// </summary>
        public Nullable<decimal> CustoMedio1 { get; set; }
        public Nullable<decimal> CustoMedio2 { get; set; }
        public Nullable<decimal> CustoMedio3 { get; set; }
        public Nullable<decimal> CustoMedio4 { get; set; }
        public Nullable<decimal> UltimoCusto1 { get; set; }
        public Nullable<decimal> UltimoCusto2 { get; set; }
        public Nullable<decimal> UltimoCusto3 { get; set; }
        public Nullable<decimal> UltimoCusto4 { get; set; }
        public Nullable<System.DateTime> DataCustoMedio { get; set; }
        public Nullable<System.DateTime> DataUltCusto { get; set; }
        public Nullable<System.DateTime> UltimaSaida { get; set; }
        public Nullable<System.DateTime> UltimaEntrada { get; set; }
        /// <summary>
        /// Estoque is stored on its own, and nothing here recomputes it from the 48 slot
        /// quantities, so after SetQuantidades(2, 5) it keeps its previous value.
        /// </summary>
        public Nullable<int> Estoque { get; set; }

        /// <summary>
        /// The getter never returns null, since an unset slot reads 0. Assigning null to the setter
        /// stores 0, so a null column materialises as 0.
        /// </summary>
        public Nullable<int> Es1 { get => (int?)quantidades[1]; set => quantidades[1] = value ?? 0; }
        /// <summary>
        /// Es2 through Es48 follow the same pattern as Es1: EsN reads and writes quantidades[N], so
        /// Es7 and GetQuantidade(7) always agree.
        /// </summary>
        public Nullable<int> Es2 { get => (int?)quantidades[2]; set => quantidades[2] = value ?? 0; }
        public Nullable<int> Es3 { get => (int?)quantidades[3]; set => quantidades[3] = value ?? 0; }
        public Nullable<int> Es4 { get => (int?)quantidades[4]; set => quantidades[4] = value ?? 0; }
        public Nullable<int> Es5 { get => (int?)quantidades[5]; set => quantidades[5] = value ?? 0; }
        public Nullable<int> Es6 { get => (int?)quantidades[6]; set => quantidades[6] = value ?? 0; }
        public Nullable<int> Es7 { get => (int?)quantidades[7]; set => quantidades[7] = value ?? 0; }
        public Nullable<int> Es8 { get => (int?)quantidades[8]; set => quantidades[8] = value ?? 0; }
        public Nullable<int> Es9 { get => (int?)quantidades[9]; set => quantidades[9] = value ?? 0; }
        public Nullable<int> Es10 { get => (int?)quantidades[10]; set => quantidades[10] = value ?? 0; }
        public Nullable<int> Es11 { get => (int?)quantidades[11]; set => quantidades[11] = value ?? 0; }
        public Nullable<int> Es12 { get => (int?)quantidades[12]; set => quantidades[12] = value ?? 0; }
        public Nullable<int> Es13 { get => (int?)quantidades[13]; set => quantidades[13] = value ?? 0; }
        public Nullable<int> Es14 { get => (int?)quantidades[14]; set => quantidades[14] = value ?? 0; }
        public Nullable<int> Es15 { get => (int?)quantidades[15]; set => quantidades[15] = value ?? 0; }
        public Nullable<int> Es16 { get => (int?)quantidades[16]; set => quantidades[16] = value ?? 0; }
        public Nullable<int> Es17 { get => (int?)quantidades[17]; set => quantidades[17] = value ?? 0; }
        public Nullable<int> Es18 { get => (int?)quantidades[18]; set => quantidades[18] = value ?? 0; }
        public Nullable<int> Es19 { get => (int?)quantidades[19]; set => quantidades[19] = value ?? 0; }
        public Nullable<int> Es20 { get => (int?)quantidades[20]; set => quantidades[20] = value ?? 0; }
        public Nullable<int> Es21 { get => (int?)quantidades[21]; set => quantidades[21] = value ?? 0; }
        public Nullable<int> Es22 { get => (int?)quantidades[22]; set => quantidades[22] = value ?? 0; }
        public Nullable<int> Es23 { get => (int?)quantidades[23]; set => quantidades[23] = value ?? 0; }
        public Nullable<int> Es24 { get => (int?)quantidades[24]; set => quantidades[24] = value ?? 0; }
        public Nullable<int> Es25 { get => (int?)quantidades[25]; set => quantidades[25] = value ?? 0; }
        public Nullable<int> Es26 { get => (int?)quantidades[26]; set => quantidades[26] = value ?? 0; }
        public Nullable<int> Es27 { get => (int?)quantidades[27]; set => quantidades[27] = value ?? 0; }
        public Nullable<int> Es28 { get => (int?)quantidades[28]; set => quantidades[28] = value ?? 0; }
        public Nullable<int> Es29 { get => (int?)quantidades[29]; set => quantidades[29] = value ?? 0; }
        public Nullable<int> Es30 { get => (int?)quantidades[30]; set => quantidades[30] = value ?? 0; }
        public Nullable<int> Es31 { get => (int?)quantidades[31]; set => quantidades[31] = value ?? 0; }
        public Nullable<int> Es32 { get => (int?)quantidades[32]; set => quantidades[32] = value ?? 0; }
        public Nullable<int> Es33 { get => (int?)quantidades[33]; set => quantidades[33] = value ?? 0; }
        public Nullable<int> Es34 { get => (int?)quantidades[34]; set => quantidades[34] = value ?? 0; }
        public Nullable<int> Es35 { get => (int?)quantidades[35]; set => quantidades[35] = value ?? 0; }
        public Nullable<int> Es36 { get => (int?)quantidades[36]; set => quantidades[36] = value ?? 0; }
        public Nullable<int> Es37 { get => (int?)quantidades[37]; set => quantidades[37] = value ?? 0; }
        public Nullable<int> Es38 { get => (int?)quantidades[38]; set => quantidades[38] = value ?? 0; }
        public Nullable<int> Es39 { get => (int?)quantidades[39]; set => quantidades[39] = value ?? 0; }
        public Nullable<int> Es40 { get => (int?)quantidades[40]; set => quantidades[40] = value ?? 0; }
        public Nullable<int> Es41 { get => (int?)quantidades[41]; set => quantidades[41] = value ?? 0; }
        public Nullable<int> Es42 { get => (int?)quantidades[42]; set => quantidades[42] = value ?? 0; }
        public Nullable<int> Es43 { get => (int?)quantidades[43]; set => quantidades[43] = value ?? 0; }
        public Nullable<int> Es44 { get => (int?)quantidades[44]; set => quantidades[44] = value ?? 0; }
        public Nullable<int> Es45 { get => (int?)quantidades[45]; set => quantidades[45] = value ?? 0; }
        public Nullable<int> Es46 { get => (int?)quantidades[46]; set => quantidades[46] = value ?? 0; }
        public Nullable<int> Es47 { get => (int?)quantidades[47]; set => quantidades[47] = value ?? 0; }
        public Nullable<int> Es48 { get => (int?)quantidades[48]; set => quantidades[48] = value ?? 0; }
        public Nullable<System.DateTime> DataParaTransferencia { get; set; }
        public Nullable<DateTime> DataAjuste { get; set; }
        public Nullable<DateTime> PrimeiraEntrada { get; set; }
        public int LxStatusRegistro { get; set; }
        /// <summary>
        /// The auto-property stores the array reference it is given, so later changes to that array
        /// by the caller show through here.
        /// </summary>
        public byte[] LxHash { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// Returns the raw int for any index from 0 to 48; index 0 is reachable only here and
        /// through SetQuantidades, because the properties start at Es1, and an index outside 0–48
        /// throws IndexOutOfRangeException.
        /// </summary>
        public int GetQuantidade(int tamanho) {
            return quantidades[tamanho];
        }

        /// <summary>
        /// Writes straight into the shared array, so SetQuantidades(4, 12) makes Es4 read 12; it
        /// takes a plain int, so unlike the property setters there is no null-to-0 step, and the
        /// same 0–48 bound applies.
        /// </summary>
        public void SetQuantidades(int tamanho, int quantidade) {
            quantidades[tamanho] = quantidade;
        }

        /// <summary>
        /// Sized 49 so that indices 1 to 48 line up with Es1 to Es48, leaving index 0 unused by the
        /// properties; each instance creates its own array, so every slot starts at 0 and no two
        /// instances share storage.
        /// </summary>
        private int[] quantidades = new int[49];
    }
}
