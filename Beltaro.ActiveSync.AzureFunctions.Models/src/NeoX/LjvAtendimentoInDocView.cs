using Beltaro.ActiveSync.AzureFunctions.Models.Models.DicionarioDominio;
using System;

#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    /// <summary>
    /// Summary of a sale for a fiscal document.
    /// </summary>
    public class LjvAtendimentoInDocView
    {
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public long IdAtendimento { get; set; }
        public string NumeroAtendimento { get; set; }
        public decimal? ValorDescontoSubtotal { get; set; }
        public decimal? ValorAcrescimoSubtotal { get; set; }
        public decimal? QtdeMercadoriaServico { get; set; }

        public decimal? ValorImpostoAgregado { get; set; }

        public decimal? ValorMercadoriaServico { get;  set; }
        public decimal? ValorTotal { get;  set; }
        public DateTime? HoraInicio { get; set; }
        public DateTime? HoraFim { get; set; }
        public string CpfCnpj { get; set; }

        public LxTipoAtendimento LxTipoAtendimento { get; set; }
        public LxStatusAtendimento LxStatusAtendimento { get; set; }
        public LxTipoFiscal LxTipoFiscal { get; set; }
        /// <summary>
        /// LjvLoja and TbcFilial have no initializer, so this class never assigns
        /// them.
        /// </summary>
        public LjvLojaView LjvLoja { get;  set; }
        public TbcFilialView TbcFilial { get;  set; }
    }
}
