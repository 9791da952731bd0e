/*
 * Builds the AutoMapper map from a tax view row to a store CF-SAT tax command, copying each base,
 * rate and value into both its plain and Lf field and fixing the exempt, non-taxable and other
 * amounts at zero.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using System;
using System.Collections.Generic;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Enums;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda

{
    public partial class LojaVendaCommandInputProfiler : Profile
    {

        #region LjvAtendimentoImpostoView

        /// <summary>
        /// The profile has no map for this type pair until this method runs.
        /// </summary>
        private void LjvAtendimentoImpostoViewMap()
        {
            // A null base, rate or value becomes 0 in both target fields, so a null TaxaImposto
            // yields 0 for TaxaImposto and TaxaImpostoLf; the three zero fields ignore the source
            // entirely.
            CreateMap<LjvAtendimentoImpostoView, LojaCfSatImpostoCommand>()
                .ForMember(d => d.BaseImposto, opt => opt.MapFrom(s => s.BaseImposto.GetValueOrDefault()))
                .ForMember(d => d.BaseImpostoLf, opt => opt.MapFrom(s => s.BaseImposto.GetValueOrDefault()))
                .ForMember(d => d.NomeImpostoSefaz, opt => opt.MapFrom(s => s.LcfImposto.DescImposto))
                .ForMember(d => d.TaxaImposto, opt => opt.MapFrom(s => s.TaxaImposto.GetValueOrDefault()))
                .ForMember(d => d.TaxaImpostoLf, opt => opt.MapFrom(s => s.TaxaImposto.GetValueOrDefault()))
                .ForMember(d => d.ValorImposto, opt => opt.MapFrom(s => s.ValorImposto.GetValueOrDefault()))
                .ForMember(d => d.ValorImpostoIsento, opt => opt.MapFrom(s => 0))
                .ForMember(d => d.ValorImpostoLf, opt => opt.MapFrom(s => s.ValorImposto.GetValueOrDefault()))
                .ForMember(d => d.ValorImpostoNaoTributavel, opt => opt.MapFrom(s => 0))
                .ForMember(d => d.ValorImpostoOutros, opt => opt.MapFrom(s => 0));
        }

        #endregion

    }
}
