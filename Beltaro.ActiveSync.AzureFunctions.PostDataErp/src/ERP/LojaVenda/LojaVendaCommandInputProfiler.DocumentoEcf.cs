/*
 * Builds the AutoMapper map that turns a fiscal printer operation view into a fiscal coupon
 * command. Emission time, the cancelled flag and the Ccf, Cdc, Coo, Crz, Gnf and Grg counters are
 * copied member for member. Equipment identity comes from the nested LjvEcf record, and a few
 * members get fixed literals. Every other destination member is ignored explicitly, so the map
 * never sets it and AutoMapper's configuration validation does not report it as unmapped.
 */
using System;
using AutoMapper;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
    public partial class LojaVendaCommandInputProfiler : Profile
    {
        /// <summary>
        /// Registers the mapping from a fiscal printer operation record to the fiscal coupon
        /// command; the profile's constructor calls it with the other partial maps.
        /// </summary>
        private void LjvEcfOperacaoViewMap()
        {
            // IdEquipamento takes the printer's serial number, and Modelo keeps at most the first
            // 20 characters of the printer model. For example, a 25-character model becomes its
            // first 20 characters, while a model of 20 or fewer passes through unchanged.
            // DenominacaoDocumento is always "CF", TipoEcf is always "ECF-IF", and MfAdicional is
            // always an empty string, whatever the source holds.
            CreateMap<Models.Models.NeoX.LjvEcfOperacaoView, Models.Models.ERP.Command.AddLjDocumentoECFCommand>()

            .ForMember(d => d.DataHoraEmissao, opt => opt.MapFrom(s => s.DataHoraEmissao))

            .ForMember(d => d.CancAcrescSubtotal, opt => opt.Ignore())
            .ForMember(d => d.Cancelado, opt => opt.MapFrom(s => s.Cancelado))
            .ForMember(d => d.Ccf, opt => opt.MapFrom(s => s.Ccf))
            .ForMember(d => d.Cdc, opt => opt.MapFrom(s => s.Cdc))
            .ForMember(d => d.ChaveCfe, opt => opt.Ignore())
            .ForMember(d => d.CnpjArredondar, opt => opt.Ignore())
            .ForMember(d => d.CnpjCredenciadora, opt => opt.Ignore())
            .ForMember(d => d.CodigoFilial, opt => opt.Ignore())
            .ForMember(d => d.Coo, opt => opt.MapFrom(s => s.Coo))
            .ForMember(d => d.CpfCnpjCliente, opt => opt.Ignore())
            .ForMember(d => d.Crz, opt => opt.MapFrom(s => s.Crz))
            .ForMember(d => d.DataFiscal, opt => opt.Ignore())
            .ForMember(d => d.DataHoraFimEmissao, opt => opt.Ignore())
            .ForMember(d => d.DenominacaoDocumento, opt => opt.MapFrom(s => "CF"))
            .ForMember(d => d.DescontoSubtotal, opt => opt.Ignore())
            .ForMember(d => d.Ecf, opt => opt.Ignore())
            .ForMember(d => d.Gnf, opt => opt.MapFrom(s => s.Gnf))
            .ForMember(d => d.Grg, opt => opt.MapFrom(s => s.Grg))
            .ForMember(d => d.IdEcf, opt => opt.Ignore())
            .ForMember(d => d.IdEquipamento, opt => opt.MapFrom(s => s.LjvEcf.NumeroSerie))
            .ForMember(d => d.Marca, opt => opt.Ignore())
            .ForMember(d => d.MfAdicional, opt => opt.MapFrom(s => ""))
            .ForMember(d => d.Modelo, opt => opt.MapFrom(s => s.LjvEcf.Modelo.Length > 20 ? s.LjvEcf.Modelo.Substring(0, 20) : s.LjvEcf.Modelo))
            .ForMember(d => d.NomeCliente, opt => opt.Ignore())
            .ForMember(d => d.NumeroUsuario, opt => opt.Ignore())
            .ForMember(d => d.OrdemDescAcresc, opt => opt.Ignore())
            .ForMember(d => d.TipoDescontoSubtotal, opt => opt.Ignore())
            .ForMember(d => d.TipoEcf, opt => opt.MapFrom(s => "ECF-IF"))
            .ForMember(d => d.Titulo, opt => opt.Ignore())
            .ForMember(d => d.ValorSubtotal, opt => opt.Ignore())
            .ForMember(d => d.ValorTotalLiq, opt => opt.Ignore())
            .ForMember(d => d.ValorTrocoTef, opt => opt.Ignore())
            .ForMember(d => d.XmlCfe, opt => opt.Ignore());
        }
    }
}
