/*
 * Ties one item identifier to its parent StkRomaneioCommand and to lists of
 * StkRomaneioItemEpcCommand and LjvAtendimentoItemCommand objects, forming the nested shape.
 */
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class StkRomaneioItemCommand
    {
        public long IdStkRomaneioItem { get; set; }
        public StkRomaneioCommand StkRomaneios { get; set; }
        public List<StkRomaneioItemEpcCommand> StkRomaneioItemEpcs { get; set; }
        public List<LjvAtendimentoItemCommand> LjvAtendimentoItems { get; set; }
    }
}
