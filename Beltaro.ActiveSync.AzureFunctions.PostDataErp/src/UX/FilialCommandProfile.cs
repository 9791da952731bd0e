/*
 * Configures AutoMapper to turn one FilialView into a nested AddFilialCommand graph. Mapping a
 * FilialView to AddFilialCommand copies its fields, then maps the same view again into an
 * AddLjvLojaCommand. That loja map in turn maps the view's terminal list into terminal commands,
 * and the same view once more into an AddStkDepositoCommand. After the member mapping, an AfterMap
 * step turns the tax-regime text into a numeric regime id. The nested maps are reached through the
 * resolution context's mapper, so they resolve only because this profile registers all four type
 * pairs together.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.UX
{
    public class FilialCommandProfile : Profile
    {
        /// <summary>
        /// The constructor is the only place the maps are registered, so the profile must be part
        /// of the mapper configuration before any of the nested conversions can be resolved.
        /// </summary>
        public FilialCommandProfile()
        {
            // With null collections allowed, a null source collection maps to null instead of an
            // empty collection. The terminal list in the loja map avoids this by substituting an
            // empty list.
            AllowNullCollections = true;
            // Registration order does not decide which map the nested resolvers use, because
            // AutoMapper looks maps up by source and destination type at mapping time.
            LojaCommandViewMap();
            TerminalCommandViewMap();
            DepositoCommandViewMap();
            FilialCommandViewMap();
        }
        
        private void FilialCommandViewMap()
        {
            // IsMatriz is true only when both DescricaoFilial and Matriz are non-blank and equal
            // after trimming, ignoring case. For example, " Loja Centro " against "LOJA CENTRO"
            // gives true, while a blank Matriz gives false. IndicaTransportadora is always false.
            // AddLjvLojaCommand is built by mapping this same FilialView through the loja map, so
            // the loja, terminal and deposito subtree all come from one view.
            CreateMap<FilialView, AddFilialCommand>()
                    // Filled by the AfterMap steps.
                    .ForMember(d => d.IdRegimeTributario, opt => opt.Ignore())
                    .ForMember(d => d.IdBeltaro,       opt => opt.MapFrom(s => s.IdBeltaro))
                    .ForMember(d => d.IdMelravia,     opt => opt.MapFrom(s => s.IdMelravia))
                    .ForMember(d => d.CodigoPfj,    opt => opt.MapFrom(s => s.CodFilial))
                    .ForMember(d => d.RazaoSocialNomeCompleto, opt => opt.MapFrom(s => s.RazaoSocial))
                    .ForMember(d => d.NomeFantasiaApelido,     opt => opt.MapFrom(s => s.DescricaoFilial))
                    .ForMember(d => d.CnpjCpf,          opt => opt.MapFrom(s => s.CgcCpf))
                    .ForMember(d => d.InscrEstadual,    opt => opt.MapFrom(s => s.RgIe))
                    .ForMember(d => d.InscrMunicipal,   opt => opt.MapFrom(s => s.InscricaoMunicipal))
                    .ForMember(d => d.InscricaoSuframa, opt => opt.MapFrom(s => s.InscricaoSuframa))
                    .ForMember(d => d.IdIndicadorFiscalPfj, opt => opt.MapFrom(s => s.IdIndicadorFiscalPfj))
                    .ForMember(d => d.TipoTributacao,  opt => opt.MapFrom(s => s.TipoTributacao))
                    .ForMember(d => d.DataCadastro,    opt => opt.MapFrom(s => s.Cadastramento))
                    .ForMember(d => d.IndicaClienteLoja, opt => opt.MapFrom(s => s.IndicaCliente))
                    .ForMember(d => d.IndicaFornecedor, opt => opt.MapFrom(s => s.IndicaFornecedor))
                    .ForMember(d => d.IndicaFilial,     opt => opt.MapFrom(s => s.IndicaFilial))
                    .ForMember(d => d.IndicaTransportadora, opt => opt.MapFrom(s => false))
                    .ForMember(d => d.Logradouro,  opt => opt.MapFrom(s => s.Endereco))
                    .ForMember(d => d.Numero,      opt => opt.MapFrom(s => s.Numero))
                    .ForMember(d => d.Complemento, opt => opt.MapFrom(s => s.Complemento))
                    .ForMember(d => d.Bairro,      opt => opt.MapFrom(s => s.Bairro))
                    .ForMember(d => d.Municipio,   opt => opt.MapFrom(s => s.Cidade))
                    .ForMember(d => d.Uf,          opt => opt.MapFrom(s => s.Uf))
                    .ForMember(d => d.Cep,         opt => opt.MapFrom(s => s.Cep))
                    .ForMember(d => d.Pais,        opt => opt.MapFrom(s => s.Pais))
                    .ForMember(d => d.ObsEndereco, opt => opt.Ignore())
                    .ForMember(d => d.DdiCelular,  opt => opt.MapFrom(s => s.Ddi))
                    .ForMember(d => d.DddCelular,  opt => opt.MapFrom(s => s.Ddd1))
                    .ForMember(d => d.FoneCelular, opt => opt.MapFrom(s => s.Telefone1))
                    .ForMember(d => d.FoneFixo,    opt => opt.MapFrom(s => s.Telefone2))
                    .ForMember(d => d.Ramal,       opt => opt.Ignore())
                    .ForMember(d => d.Email,       opt => opt.MapFrom(s => s.Email))
                    .ForMember(d => d.IdMelravia,         opt => opt.MapFrom(s => s.IdMelravia))
                    .ForMember(d => d.IdMelraviaFiltro,   opt => opt.MapFrom(s => s.IdMelravia))
                    .ForMember(d => d.IdMelraviaFiltro,   opt => opt.Ignore())
                    .ForMember(d => d.IndicaPjPf,       opt => opt.MapFrom(s => s.IndicaPjPf))
                    .ForMember(d => d.IndicaLoja,       opt => opt.MapFrom(s => s.CtrlLojaVarejo))
                    .ForMember(d => d.Inativo,          opt => opt.MapFrom(s => s.Inativo))
                    .ForMember(d => d.TipoFilial,       opt => opt.MapFrom(s => s.TipoFilial))
                    .ForMember(d => d.IsMatriz,   opt => opt.MapFrom(s =>
                        !string.IsNullOrWhiteSpace(s.DescricaoFilial)
                        && !string.IsNullOrWhiteSpace(s.Matriz)
                        && string.Equals(s.DescricaoFilial.Trim(), s.Matriz.Trim(), StringComparison.OrdinalIgnoreCase)))
                    .ForMember(d => d.Matriz,           opt => opt.MapFrom(s => s.Matriz))
                    .ForMember(d => d.AddLjvLojaCommand, opt => opt.MapFrom<AddLjvLojaCommand>((s, d, _, ctx) => ctx.Mapper.Map<AddLjvLojaCommand>(s)))
                    .AfterMap(TipoTributacao);
        }

        /// <summary>
        /// Builds the store part of the graph from the same FilialView that produced the filial,
        /// and is invoked from the filial map's AddLjvLojaCommand resolver.
        /// </summary>
        private void LojaCommandViewMap()
        {
            // CodLoja falls back to CodFilial only when CodLoja is null, so an empty string is
            // kept as is. A null LojaTerminais becomes an empty list, so the terminals command is
            // an empty collection rather than null, and each element goes through the TerminalView
            // map. AddStkDepositosCommand is filled from one AddStkDepositoCommand mapped from
            // this view.
            CreateMap<FilialView, AddLjvLojaCommand>()
                .ForMember(d => d.IdBeltaro,               opt => opt.MapFrom(s => s.IdBeltaro))
                .ForMember(d => d.IdMelravia,             opt => opt.MapFrom(s => s.IdMelravia))
                .ForMember(d => d.CodLoja,              opt => opt.MapFrom(s => s.CodLoja ?? s.CodFilial))
                .ForMember(d => d.DescLoja,             opt => opt.MapFrom(s => s.DescricaoFilial))
                .ForMember(d => d.Inativo,              opt => opt.MapFrom(s => s.Inativo))
                .ForMember(d => d.DataCadastro,         opt => opt.MapFrom(s => s.Cadastramento))
                .ForMember(d => d.DataAtualizacao,      opt => opt.Ignore())
                .ForMember(d => d.Cep,                  opt => opt.MapFrom(s => s.Cep))
                .ForMember(d => d.Logradouro,           opt => opt.MapFrom(s => s.Endereco))
                .ForMember(d => d.Numero,               opt => opt.MapFrom(s => s.Numero))
                .ForMember(d => d.Bairro,               opt => opt.MapFrom(s => s.Bairro))
                .ForMember(d => d.Cidade,               opt => opt.MapFrom(s => s.Cidade))
                .ForMember(d => d.DescUf,               opt => opt.MapFrom(s => s.Uf))
                .ForMember(d => d.DescPais,             opt => opt.MapFrom(s => s.Pais))
                .ForMember(d => d.Ddd,                  opt => opt.MapFrom(s => s.Ddd1))
                .ForMember(d => d.Telefone,             opt => opt.MapFrom(s => s.Telefone1))
                .ForMember(d => d.CodigoBandeira,       opt => opt.Ignore())
                .ForMember(d => d.AddLjvTerminaisCommand, opt => opt.MapFrom(s => s.LojaTerminais ?? new List<TerminalView>()))
                .ForMember(d => d.AddStkDepositosCommand, opt => opt.MapFrom<AddStkDepositoCommand>((s, d, _, ctx) => ctx.Mapper.Map<AddStkDepositoCommand>(s)))
                .ForMember(d => d.DataAbertura,         opt => opt.Ignore())
                .ForMember(d => d.DataFechamento,       opt => opt.Ignore())
                .ForMember(d => d.DataInativacao,       opt => opt.Ignore())
                .ForMember(d => d.DataReativacao,       opt => opt.Ignore())
                .ForMember(d => d.IndicaFranquia,       opt => opt.Ignore())
                .ForMember(d => d.IndicaEcommerce,      opt => opt.Ignore())
                .ForMember(d => d.TipoLogradouro,       opt => opt.Ignore())
                .ForMember(d => d.Complemento,          opt => opt.Ignore());
        }

        private void TerminalCommandViewMap()
        {
            // CodTerminal and DescTerminal both take the Terminal value. Inativo is true only when
            // Status equals 1: Status 1 gives true, while 0 or 2 gives false.
            CreateMap<TerminalView, AddLjvTerminalCommand>()
                .ForMember(d => d.IdBeltaro,       opt => opt.MapFrom(s => s.IdBeltaro))
                .ForMember(d => d.CodTerminal,  opt => opt.MapFrom(s => s.Terminal))
                .ForMember(d => d.DescTerminal, opt => opt.MapFrom(s => s.Terminal))
                .ForMember(d => d.Inativo,      opt => opt.MapFrom(s => s.Status == 1));
        }

        private void DepositoCommandViewMap()
        {
            // CodDeposito takes CodLoja directly, without the CodFilial fallback used in the loja
            // map. A view with a null CodLoja therefore yields a loja code taken from CodFilial
            // but a null deposito code.
            CreateMap<FilialView, AddStkDepositoCommand>()
                .ForMember(d => d.IdBeltaro,               opt => opt.MapFrom(s => s.IdBeltaro))
                .ForMember(d => d.CodDeposito,           opt => opt.MapFrom(s => s.CodLoja))
                .ForMember(d => d.DescDeposito,         opt => opt.MapFrom(s => s.DescricaoFilial))
                .ForMember(d => d.PermiteSaldoNegativo, opt => opt.Ignore());
        }

        /// <summary>
        /// Runs as the AfterMap step of the filial map, once every configured member has been
        /// copied. It fills IdRegimeTributario, which the map itself ignores.
        /// </summary>
        private void TipoTributacao(FilialView src, AddFilialCommand dest)
        {

            // A null or empty TipoTributacao skips the lookup and leaves IdRegimeTributario
            // untouched.
            if (!string.IsNullOrEmpty(src.TipoTributacao))
            {
                // The text is upper-cased with the invariant culture but not trimmed. So "Simples
                // Nacional" becomes "SIMPLES NACIONAL" and gives 15, while " Real" with a leading
                // space falls to the default arm and gives null. Any unlisted text also gives
                // null.
                dest.IdRegimeTributario = src.TipoTributacao.ToUpperInvariant() switch
                {
                    "PRESUMIDO"        => (short?)2,
                    "SIMPLES NACIONAL" => (short?)15,
                    "REAL"             => (short?)1,
                    _                  => null
                };
            }
        }
    }
}
