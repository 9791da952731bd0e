/*
 * Registers AutoMapper conversions from one set of enums (issue purpose, buyer presence, freight
 * mode, invoice status) into the ERP enums, each through an explicit table of value pairs. The
 * constructor runs when the profile is loaded into a mapper configuration. After that, mapping a
 * source enum to one of these destination types looks its value up in the matching table. Several
 * source values share one destination value, so the tables cannot be read backwards to recover the
 * source.
 */
using AutoMapper;
using AutoMapper.Extensions.EnumMapping;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;
namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles;

/// <summary>
/// Holds no state of its own; all behaviour comes from the map registrations made in the
/// constructor.
/// </summary>
public class EnumProfile : Profile
{
    public EnumProfile()
    {
        // Each MapValue pair replaces the library's default conversion for that source member. A
        // source member left out of a table falls back to that default rather than to any pair
        // here.
        CreateMap<FinalidadeEmissaoNf, FinEmissaoNfe>().ConvertUsingEnumMapping(opt =>
        {
            opt.MapValue(FinalidadeEmissaoNf.Normal, FinEmissaoNfe.NfeNormal)
                .MapValue(FinalidadeEmissaoNf.Complementar, FinEmissaoNfe.NfeComplementar)
                .MapValue(FinalidadeEmissaoNf.Ajuste, FinEmissaoNfe.NfeAjuste)
                .MapValue(FinalidadeEmissaoNf.Devolucao, FinEmissaoNfe.NfeDevolucao);
        });

        CreateMap<IndicadorPresenca, IndicaPresencaComprador>().ConvertUsingEnumMapping(opt =>
        {
            // Outros maps to NaoSeAplica, while OutrosNfce and OutrosNfe both map to Outros. So
            // mapping OutrosNfe gives Outros, not NaoSeAplica.
            opt.MapValue(IndicadorPresenca.Outros, IndicaPresencaComprador.NaoSeAplica)
                .MapValue(IndicadorPresenca.OutrosNfce, IndicaPresencaComprador.Outros)
                .MapValue(IndicadorPresenca.OutrosNfe, IndicaPresencaComprador.Outros)
                .MapValue(IndicadorPresenca.PresencialForaAreaEst, IndicaPresencaComprador.PresencialNaoAreaEstb)
                .MapValue(IndicadorPresenca.PresencialDentroAreaEst, IndicaPresencaComprador.PresencialAreaEstb)
                .MapValue(IndicadorPresenca.NaoPresencial, IndicaPresencaComprador.NaoPresencial)
                .MapValue(IndicadorPresenca.NaoPresencialNfce, IndicaPresencaComprador.NaoPresencialNfce);
        });

        CreateMap<ModalidadeFrete, FretePagoAPagar>().ConvertUsingEnumMapping(opt =>
        {
            // CobrancaNaNota and CobrancaNaNotaPorContaTerceiro both become PorContaDoEmitente.
            // Both SemCobrancaPorContaDeTerceiros variants become SemCobrancaPorContaDeTerceiros.
            opt.MapValue(ModalidadeFrete.SemCobrancaPorContaDeTerceiros, FretePagoAPagar.SemCobrancaPorContaDeTerceiros)
                .MapValue(ModalidadeFrete.CobrancaNaNota, FretePagoAPagar.PorContaDoEmitente)
                .MapValue(ModalidadeFrete.CobrancaNaNotaPorContaTerceiro, FretePagoAPagar.PorContaDoEmitente)
                .MapValue(ModalidadeFrete.SemCobranca, FretePagoAPagar.PorContaDoDestinatario)
                .MapValue(ModalidadeFrete.SemCobrancaPorContaDeTerceirosNotaRodape,
                    FretePagoAPagar.SemCobrancaPorContaDeTerceiros);
            // This second statement adds to the same options object, so the two FOB pairs join the
            // table above rather than replacing it.
            opt.MapValue(ModalidadeFrete.FobEstabelecimento, FretePagoAPagar.PorContaDoTerceiro)
                .MapValue(ModalidadeFrete.FobEstabelecimentoNotaRodape, FretePagoAPagar.PorContaDoTerceiro);
        });

        // StatusNf has two maps, and the destination type requested from the mapper decides which
        // one runs. In this table, NotaCancelada and Imitado both end up as Pendente.
        CreateMap<StatusNf, StatusNfeEnum>().ConvertUsingEnumMapping(opt =>
        {
            opt.MapValue(StatusNf.NotaGravada, StatusNfeEnum.Regularizado)
                .MapValue(StatusNf.NotaLiberada, StatusNfeEnum.EmitidaWs)
                .MapValue(StatusNf.NotaCancelada, StatusNfeEnum.Pendente)
                .MapValue(StatusNf.NotaIntegrada, StatusNfeEnum.InvalidoAI)
                .MapValue(StatusNf.Pendente, StatusNfeEnum.EmitidaDanfe)
                .MapValue(StatusNf.DanfeImpresso, StatusNfeEnum.AssinaturaPendente)
                .MapValue(StatusNf.Imitado, StatusNfeEnum.Pendente);
        });

        // Only NotaLiberada and NotaGravada are paired for this target. Any other StatusNf value
        // is left to the library's default conversion.
        CreateMap<StatusNf, StatusCfeEnun>().ConvertUsingEnumMapping(opt =>
        {
            opt.MapValue(StatusNf.NotaLiberada, StatusCfeEnun.EmitidaWs)
                .MapValue(StatusNf.NotaGravada, StatusCfeEnun.AssinaturaPendente);
        });

        CreateMap<StatusNfe, StatusNfeEnum>().ConvertUsingEnumMapping(opt =>
        {
            // Several codes converge here. ErroNfInexistente, ErroSchema and ErroValidacao give
            // Rejeitado, ErroEnvioServicoPrincipal and ErroComunicacao give ErroEnvio, and
            // EmitidoDanfe, DanfeGerado and ErroTotalItens give Pendente.
            opt.MapValue(StatusNfe.CancelamentoRejeitado, StatusNfeEnum.RejeitadoCancelamento)
                .MapValue(StatusNfe.Imitado, StatusNfeEnum.EmitidaDanfe)
                .MapValue(StatusNfe.Regularizado, StatusNfeEnum.Regularizado)
                .MapValue(StatusNfe.AdvertenciaCancelamento, StatusNfeEnum.EmitidaWs)
                .MapValue(StatusNfe.EmAssinatura, StatusNfeEnum.EmitidaDanfe)
                .MapValue(StatusNfe.AdvertenciaInutilizacao, StatusNfeEnum.InvalidoAI)
                .MapValue(StatusNfe.ErroNfInexistente, StatusNfeEnum.Rejeitado)
                .MapValue(StatusNfe.ErroSchema, StatusNfeEnum.Rejeitado)
                .MapValue(StatusNfe.EmitidoDanfe, StatusNfeEnum.Pendente)
                .MapValue(StatusNfe.DanfeGerado, StatusNfeEnum.Pendente)
                .MapValue(StatusNfe.ErroAssinatura, StatusNfeEnum.AssinaturaPendente)
                .MapValue(StatusNfe.ErroTotalItens, StatusNfeEnum.Pendente)
                .MapValue(StatusNfe.Pendente, StatusNfeEnum.Pendente)
                .MapValue(StatusNfe.EmitidaDanfe, StatusNfeEnum.EmitidaDanfe)
                .MapValue(StatusNfe.ErroStream, StatusNfeEnum.EmitidaDanfe)
                .MapValue(StatusNfe.ErroEmailNfe, StatusNfeEnum.Regularizado)
                .MapValue(StatusNfe.ErroEnvioServicoPrincipal, StatusNfeEnum.ErroEnvio)
                .MapValue(StatusNfe.ErroComunicacao, StatusNfeEnum.ErroEnvio)
                .MapValue(StatusNfe.ErroValidacao, StatusNfeEnum.Rejeitado);
        });
    }
}
