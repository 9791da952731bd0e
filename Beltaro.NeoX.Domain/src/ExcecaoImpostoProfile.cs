/*
 * Registers the AutoMapper maps between the tax-exception add commands and the LcfImpostoRegra
 * entity graph, in both directions. The constructor registers five maps: command to rule, to local
 * data and to approval, then the three reverse ones. The forward rule map takes the local data
 * through the local-command map but builds its approval list by hand, so the approval-command map
 * is not used on that path. The reverse maps rebuild a command from a stored rule and its
 * children. Each map uses MemberList.None, so unmapped members do not fail configuration
 * validation.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain
{
    /// <summary>
    /// Any mapper configuration that loads this profile gets every map below, since they are all
    /// registered from the constructor.
    /// </summary>
    public class ExcecaoImpostoProfile : Profile
    {
        public ExcecaoImpostoProfile()
        {
            // Maps exist only after this call, so anything added later in the constructor that
            // depends on them must come after it.
            ExcecaoImpostoMap();
        }

        /// <summary>
        /// Each Ignore below keeps AutoMapper from filling that member by name from a same-named
        /// source member. Ignored members keep whatever value the destination object already had,
        /// which for a newly created entity is its default.
        /// </summary>
        private void ExcecaoImpostoMap()
        {
            // Only three rule members take data from the command: the description, the local data
            // and the approval list. Every listed Id, value, flag, navigation and child collection
            // is ignored. Members not listed can still be filled by name matching, because
            // MemberList.None turns off validation but not convention mapping.
            CreateMap<AddExcecaoImpostoCommand, LcfImpostoRegra>(MemberList.None)
                .ForMember(dest => dest.DescImpostoRegra, opt => opt.MapFrom(src => src.DescImpostoRegra))
                .ForMember(dest => dest.LcfImpostoRegraLocal, opt => opt.MapFrom(src => src.AddLcfImpostoRegraLocalCommand))
                .ForMember(dest => dest.LcfImpostoRegraAutorizas, opt => opt.MapFrom(src =>
                    new List<LcfImpostoRegraAutoriza>
                    {
                        new LcfImpostoRegraAutoriza
                        {
                            // The approval list is created here with exactly one entry, copying
                            // three fields from the nested approval command rather than the
                            // command's own IdBeltaro. That entry's IdImpostoRegra and its
                            // navigation stay at their defaults. For example, a command carrying
                            // one approval gives a rule whose LcfImpostoRegraAutorizas count is 1.
                            // Any field added to the approval entity must be copied here by hand,
                            // since the approval-command map at 110 is not applied on this path.
                            IdBeltaro = src.AdLcfImpostoRegraAutorizaCommand.IdBeltaro,
                            IdUsuario = src.AdLcfImpostoRegraAutorizaCommand.IdUsuario,
                            LxTipoAceite = src.AdLcfImpostoRegraAutorizaCommand.LxTipoAceite
                        }
                    }
                ))
                .ForMember(dest => dest.IdEnquadramentoLegal, opt => opt.Ignore())
                .ForMember(dest => dest.IdFinalidadeStkMov, opt => opt.Ignore())
                .ForMember(dest => dest.IdIndicadorFiscalFilial, opt => opt.Ignore())
                .ForMember(dest => dest.IdRegimeTributarioPfj, opt => opt.Ignore())
                .ForMember(dest => dest.IdRegimeTributarioFilial, opt => opt.Ignore())
                .ForMember(dest => dest.IdClassifFiscalInicial, opt => opt.Ignore())
                .ForMember(dest => dest.IdClassifFiscalFinal, opt => opt.Ignore())
                .ForMember(dest => dest.IdCodOrigemMercadoria, opt => opt.Ignore())
                .ForMember(dest => dest.IdMunicipioOrigem, opt => opt.Ignore())
                .ForMember(dest => dest.IdMunicipioDestino, opt => opt.Ignore())
                .ForMember(dest => dest.IdUfOrigem, opt => opt.Ignore())
                .ForMember(dest => dest.IdUfDestino, opt => opt.Ignore())
                .ForMember(dest => dest.IdPaisOrigem, opt => opt.Ignore())
                .ForMember(dest => dest.IdPaisDestino, opt => opt.Ignore())
                .ForMember(dest => dest.IdAgrupadorRegraPfj, opt => opt.Ignore())
                .ForMember(dest => dest.IdAgrupadorRegraFilial, opt => opt.Ignore())
                .ForMember(dest => dest.IdAgrupadorRegraPrd, opt => opt.Ignore())
                .ForMember(dest => dest.IdCfopObrigatorio, opt => opt.Ignore())
                .ForMember(dest => dest.IdMotivoDesoneracao, opt => opt.Ignore())
                .ForMember(dest => dest.ValorAliquota, opt => opt.Ignore())
                .ForMember(dest => dest.PorcMargemAgregada, opt => opt.Ignore())
                .ForMember(dest => dest.PorcPagamento, opt => opt.Ignore())
                .ForMember(dest => dest.LxFormulaImposto, opt => opt.Ignore())
                .ForMember(dest => dest.IdBeltaroLocal, opt => opt.Ignore())
                .ForMember(dest => dest.IndicaListaNcm, opt => opt.Ignore())
                .ForMember(dest => dest.IdCfopInterestadual, opt => opt.Ignore())
                .ForMember(dest => dest.IdCfopExterior, opt => opt.Ignore())
                .ForMember(dest => dest.IdNaturezaReceita, opt => opt.Ignore())
                .ForMember(dest => dest.LxIndicadorPresenca, opt => opt.Ignore())
                .ForMember(dest => dest.IdCodigoBeneficioFiscal, opt => opt.Ignore())
                .ForMember(dest => dest.IndicaCompartilhar, opt => opt.Ignore())
                .ForMember(dest => dest.IdImpostoRegraOrigem, opt => opt.Ignore())
                .ForMember(dest => dest.IdBeltaroLocalOrigem, opt => opt.Ignore())
                .ForMember(dest => dest.IdSistemaIntegracao, opt => opt.Ignore())
                .ForMember(dest => dest.IdAgrupadorRegraFilialNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdAgrupadorRegraPfjNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdAgrupadorRegraPrdNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdCfopExteriorNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdCfopInterestadualNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdCfopObrigatorioNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdClassifFiscalFinalNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdClassifFiscalInicialNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdCodOrigemMercadoriaNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdCodigoBeneficioFiscalNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdEnquadramentoLegalNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdFinalidadeItemFiscalNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdFinalidadeOperacaoNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdFinalidadeStkMovNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdFormulaNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdImpostoCstNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdImpostoModalidadeBaseNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdImpostoNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdIndicadorFiscalFilialNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdIndicadorFiscalPfjNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdMotivoDesoneracaoNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdOperacaoNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdRegimeTributarioFilialNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdRegimeTributarioPfjNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.LcfImpostoRegraNcms, opt => opt.Ignore())
                .ForMember(dest => dest.LcfImpostoRegraOperacaos, opt => opt.Ignore())
                .ForMember(dest => dest.LnfNotaFiscalItemEntradaImpostos, opt => opt.Ignore())
                .ForMember(dest => dest.LnfNotaFiscalItemSaidaImpostos, opt => opt.Ignore());

            // Applied to the rule's LcfImpostoRegraLocal member when the command's local data is
            // mapped. The Id, UID, Ex-prefixed and navigation members listed are ignored and keep
            // their defaults. Other same-named members are copied by convention.
            CreateMap<AddLcfImpostoRegraLocalCommand, LcfImpostoRegraLocal>(MemberList.None)
                .ForMember(dest => dest.IdFilialPfj, opt => opt.Ignore())
                .ForMember(dest => dest.IdPfj, opt => opt.Ignore())
                .ForMember(dest => dest.IdItemFiscal, opt => opt.Ignore())
                .ForMember(dest => dest.ExIdPfjFornecedor, opt => opt.Ignore())
                .ForMember(dest => dest.IdImpostoRegra, opt => opt.Ignore())
                .ForMember(dest => dest.UidImpostoRegra, opt => opt.Ignore())
                .ForMember(dest => dest.ExIdItemFiscal, opt => opt.Ignore())
                .ForMember(dest => dest.ExIdBandeiraRede, opt => opt.Ignore())
                .ForMember(dest => dest.IdFilialPfjNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdImpostoRegraNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdItemFiscalNavigation, opt => opt.Ignore())
                .ForMember(dest => dest.IdPfjNavigation, opt => opt.Ignore());

            // Maps an approval command on its own. It is not used when a whole rule is mapped from
            // a command. Its own key, the parent rule's Id and the parent navigation are ignored,
            // so only same-named data members are copied.
            CreateMap<AddLcfImpostoRegraAutorizaCommand, LcfImpostoRegraAutoriza>(MemberList.None)
                .ForMember(dest => dest.IdLcfImpostoRegraAutoriza, opt => opt.Ignore())
                .ForMember(dest => dest.IdImpostoRegra, opt => opt.Ignore())
                .ForMember(dest => dest.IdImpostoRegraNavigation, opt => opt.Ignore());

            // Reverse map: command from a stored rule. Only the first approval entry comes back,
            // so a rule holding several loses the rest; with none, FirstOrDefault gives null and
            // the command's approval member is left null. IdBeltaro on the command is never filled
            // from the rule.
            CreateMap<LcfImpostoRegra, AddExcecaoImpostoCommand>(MemberList.None)
                .ForMember(dest => dest.DescImpostoRegra, opt => opt.MapFrom(src => src.DescImpostoRegra))
                .ForMember(dest => dest.AddLcfImpostoRegraLocalCommand, opt => opt.MapFrom(src => src.LcfImpostoRegraLocal))
                .ForMember(dest => dest.AdLcfImpostoRegraAutorizaCommand, opt => opt.MapFrom(src => src.LcfImpostoRegraAutorizas.FirstOrDefault()))
                .ForMember(dest => dest.IdBeltaro, opt => opt.Ignore());

            // Reverse of the local map, used when a command is rebuilt from a stored rule.
            // CodFilial is ignored, so the rebuilt command's CodFilial keeps the default value of
            // its type. All other members are matched by name.
            CreateMap<LcfImpostoRegraLocal, AddLcfImpostoRegraLocalCommand>(MemberList.None)
                .ForMember(dest => dest.CodFilial, opt => opt.Ignore());

            // Reverse of the approval map with no overrides, so each command member is filled by
            // name from the entity. The reverse rule map's FirstOrDefault result is mapped through
            // this map when the command's approval member has the
            // AddLcfImpostoRegraAutorizaCommand type. A forward-then-reverse round trip therefore
            // returns the same three approval fields that were copied on the way in.
            CreateMap<LcfImpostoRegraAutoriza, AddLcfImpostoRegraAutorizaCommand>(MemberList.None);
        }
    }
}
