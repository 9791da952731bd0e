/*
 * Registers two AutoMapper maps on a partial Profile: a client address view becomes an address
 * command, and a transaction intermediary view becomes an intermediary command. Both methods are
 * private and only add configuration, so the maps exist only after a constructor within this class
 * calls them.
 */
using AutoMapper;
using System;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda
{
    /// <summary>
    /// Profile responsável por mapear dados de entrada para angariação de dados do ERP para a VendaCommand.
    /// </summary>
    public partial class LojaVendaCommandInputProfiler : Profile
    {
        /// <summary>
        /// Método que mapeia dados para angariar o endereco do cliente.
        /// </summary>
        private void CrmPfjViewEnderecoMap()
        {
            // Most fields copy across unchanged, while Logradouro goes through TrimEndIfNotNull.
            // LxTipoLogradouro is reduced to its Descricao; AutoMapper's expression-based MapFrom
            // yields null rather than throwing when LxTipoLogradouro is null.
            CreateMap<CrmPfjView, AddClienteVarejoEnderecoCommand>()
                .ForMember(d => d.Bairro, opt => opt.MapFrom(s => s.Bairro))
                .ForMember(d => d.Cep, opt => opt.MapFrom(s => s.Cep))
                .ForMember(d => d.Cidade, opt => opt.MapFrom(s => s.Cidade))
                .ForMember(d => d.CodMunicipioIbge, opt => opt.MapFrom(s => s.CodMunicipioIbge))
                .ForMember(d => d.Complemento, opt => opt.MapFrom(s => s.Complemento))
                .ForMember(d => d.Endereco, opt => opt.MapFrom(s => s.Logradouro.TrimEndIfNotNull()))
                .ForMember(d => d.Numero, opt => opt.MapFrom(s => s.Numero))
                .ForMember(d => d.Pais, opt => opt.MapFrom(s => s.DescPais))
                .ForMember(d => d.Uf, opt => opt.MapFrom(s => s.DescUf))
                .ForMember(d => d.LxTipoLogradouro, opt => opt.MapFrom(s => s.LxTipoLogradouro.Descricao));
        }

        /// <summary>
        /// Método que mapeia dados do intermediador da transação.
        /// </summary>
        private void TbcIntermediadorTransacaoViewMap()
        {
            // Idcadinttran is ignored, so it keeps the destination default. NomeIntermediador
            // feeds NomeFantasia, and PgtoIntermediador is always false whatever the source holds.
            CreateMap<TbcIntermediadorTransacaoView, AddIntermediadorCommand>()
                .ForMember(d => d.CnpjIntermediador, opt => opt.MapFrom(s => s.CnpjIntermediador))
                .ForMember(d => d.Idcadinttran, opt => opt.Ignore())
                .ForMember(d => d.NomeFantasia, opt => opt.MapFrom(s => s.NomeIntermediador))
                .ForMember(d => d.PgtoIntermediador, opt => opt.MapFrom(s => false));
        }
    }
}
