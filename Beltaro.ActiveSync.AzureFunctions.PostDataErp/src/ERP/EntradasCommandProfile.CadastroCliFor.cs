/*
 * Registers AutoMapper maps that turn a TbcPfjView record into the ERP customer/supplier
 * registration command, CadastroCliForCommand, and into its address part, EnderecoCliFor. The
 * command map fills EnderecoCliFor and DadosCadastroCliFor by calling back into the running
 * mapper, so a map from TbcPfjView to each of those types must exist in the same configuration.
 * The two private methods only register maps, so they take effect only when called while the
 * profile is being built.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;
using Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

public partial class EntradasCommandProfile : Profile
{
    /// <summary>
    /// Prefers the linked supplier's name. If TbcFornecedor is null, or its NomeFornecedor is null,
    /// it returns NomeFantasiaApelido instead.
    /// </summary>
    private static string GetFornecedorNome(TbcPfjView tbcPfjView) =>
        tbcPfjView.TbcFornecedor?.NomeFornecedor ?? tbcPfjView.NomeFantasiaApelido;

    /// <summary>
    /// Prefers the supplier's CodigoFornecedor. If TbcFornecedor or that code is null, it returns
    /// CodigoPfj.
    /// </summary>
    private static string GetCodFornecedor(TbcPfjView tbcPfjView) =>
        tbcPfjView.TbcFornecedor?.CodigoFornecedor ?? tbcPfjView.CodigoPfj;

    private void TbcPfjViewToCadastroCliForCommandMap()
    {
        // Contato, Cnae and Iest are ignored, so they keep whatever value the command object
        // starts with.
        CreateMap<TbcPfjView, CadastroCliForCommand>()
            .ForMember(
                d => d.RazaoSocial,
                opt => opt.MapFrom(s => s.RazaoSocialNomeCompleto)
            )
            .ForMember(
                d => d.RgIe,
                opt => opt.MapFrom(s => s.InscrEstadual)
            )
            .ForMember(
                d => d.Contato,
                opt => opt.Ignore()
            )
            .ForMember(
            d => d.Im,
                opt => opt.MapFrom(s => s.InscrMunicipal)
            )
            .ForMember(
                d => d.InscricaoSuframa,
                opt => opt.MapFrom(s => s.InscricaoSuframa)
            )
            .ForMember(
                d => d.Cnae,
                opt => opt.Ignore()
            )
            .ForMember(
                d => d.Iest,
                opt => opt.Ignore()
            )
            .ForMember(
                d => d.IndicadorFiscalTerceiro,
                opt => opt.MapFrom(s => s.IdIndicadorFiscalPfj)
            )
            .ForMember(
                d => d.EnderecoCliFor,
                opt => opt.MapFrom((src, dest, i, context) =>
                {
                    // Going through context.Mapper keeps the nested map inside the current mapping
                    // operation. It relies on the TbcPfjView-to-EnderecoCliFor map registered
                    // below.
                    return context.Mapper.Map<EnderecoCliFor>(src);
                })
            )
            .ForMember(
                d => d.DadosCadastroCliFor,
                opt => opt.MapFrom((src, dest, i, context) =>
                {
                    // Needs a TbcPfjView-to-DadosCadastroCliFor map in the same configuration, or
                    // mapping fails at runtime.
                    return context.Mapper.Map<DadosCadastroCliFor>(src);
                })
            )
            .ForMember(
                d => d.RefAnterior,
                opt => opt.MapFrom(s => s.TbcFornecedor.CodigoFornecedor.TrimEndIfNotNull())
            );
    }


    /// <summary>
    /// One resolver instance per field is created here, once, when the map is registered. That same
    /// instance then serves every later mapping.
    /// </summary>
    private void TbcPjfViewToEnderecoCliforMap()
    {
        CreateMap<TbcPfjView, EnderecoCliFor>()
            .ForMember(
                d => d.Cep,
                opt => opt.MapFrom(new CepEntregaToEnderecoResolver().Resolve)
            )
            .ForMember(
                d => d.Endereco,
                opt => opt.MapFrom(new EnderecoEntregaToEnderecoResolver().Resolve)
            )
            .ForMember(
                d => d.Numero,
                opt => opt.MapFrom(new NumeroEntregaToEnderecoResolver().Resolve)
            )
            .ForMember(
                d => d.Complemento,
                opt => opt.MapFrom(new ComplementoEntregaToEnderecoResolver().Resolve)
            )
            .ForMember(
                d => d.Bairro,
                opt => opt.MapFrom(new BairroEntregaToEnderecoResolver().Resolve)
            )
            .ForMember(
                d => d.Cidade,
                opt => opt.MapFrom(new CidadeEntregaToEnderecoResolver().Resolve)
            )
            .ForMember(
                d => d.CodMunicipioIbge,
                opt => opt.MapFrom(new CodMunicipioIbgeEntregaToEnderecoResolver().Resolve)
            )
            .ForMember(
                d => d.Uf,
                opt => opt.MapFrom(new UfEntregaToEnderecoResolver().Resolve)
            )
            .ForMember(
                d => d.Pais,
                opt => opt.MapFrom(new PaisEntregaToEnderecoResolver().Resolve)
            );
    }
}
