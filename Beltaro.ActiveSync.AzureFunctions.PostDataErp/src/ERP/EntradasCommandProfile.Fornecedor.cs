/*
 * Builds the AutoMapper mapping that turns a TbcPfjView record into a FornecedorCommand, as one
 * part of a partial Profile. Some destination members are copied from the view or its nested
 * TbcFornecedor, some get fixed values, and most are explicitly ignored. CadastroCliFor is
 * produced by a nested mapping through the running mapper, so the same configuration must also
 * register a TbcPfjView to CadastroCliForCommand map.
 */
using System;
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP;

public partial class EntradasCommandProfile : Profile
{
    /// <summary>
    /// Registers the map only when called while the profile is being constructed, since CreateMap
    /// has no effect after configuration is built.
    /// </summary>
    private void TbcPfjViewToFornecedorCommandMap()
    {
        // Ignored members keep their type defaults, and marking them lets configuration validation
        // pass without unmapped-member errors. DataParaTransferencia takes the local clock at each
        // Map call, not at registration. For the TbcFornecedor paths, AutoMapper's expression
        // MapFrom gives defaults instead of throwing when TbcFornecedor is null.
        CreateMap<TbcPfjView, FornecedorCommand>()
            .ForMember(d => d.FornecedorNome, opt => opt.MapFrom(s => GetFornecedorNome(s)))
            .ForMember(d => d.CentroCusto, opt => opt.Ignore())
            .ForMember(d => d.Tipo, opt => opt.Ignore())
            .ForMember(d => d.SubtipoFornecedor, opt => opt.Ignore())
            .ForMember(d => d.CodFornecedor, opt => opt.MapFrom(s => GetCodFornecedor(s)))
            .ForMember(d => d.CondicaoPgto, opt => opt.Ignore())
            .ForMember(d => d.CgcCpf, opt => opt.MapFrom(s => s.CnpjCpf))
            .ForMember(d => d.ForneceMateriais, opt => opt.Ignore())
            .ForMember(d => d.ForneceProdAcab, opt => opt.MapFrom(s => s.TbcFornecedor.IndicaFornecedorProdutos))
            .ForMember(d => d.ForneceMatConsumo, opt => opt.MapFrom(s => true))
            .ForMember(d => d.Beneficiador, opt => opt.Ignore())
            .ForMember(d => d.ForneceOutros, opt => opt.Ignore())
            .ForMember(d => d.Moeda, opt => opt.MapFrom(s => "R$"))
            .ForMember(d => d.Inativo, opt => opt.MapFrom(s => s.TbcFornecedor.Inativo))
            .ForMember(d => d.DataParaTransferencia, opt => opt.MapFrom(d => DateTime.Now))
            .ForMember(d => d.Licenciado, opt => opt.Ignore())
            .ForMember(d => d.LicenciadoRoyalties, opt => opt.Ignore())
            .ForMember(d => d.ContaContabil, opt => opt.Ignore())
            .ForMember(d => d.CtbContaContabil, opt => opt.Ignore())
            .ForMember(d => d.LicendiadoRoyalties, opt => opt.Ignore())
            .ForMember(d => d.CqforClassificacao, opt => opt.Ignore())
            .ForMember(d => d.IndicaCqfor, opt => opt.Ignore())
            .ForMember(d => d.DiasDescontoVencimento, opt => opt.Ignore())
            .ForMember(d => d.DescontoVencimento, opt => opt.Ignore())
            .ForMember(d => d.ValorMinimoPedido, opt => opt.Ignore())
            .ForMember(d => d.IndicaTransportadora, opt => opt.MapFrom(s => s.IndicaTransportadora))
            .ForMember(d => d.IndicaMarkdown, opt => opt.Ignore())
            .ForMember(d => d.CadastroCliFor, opt => opt.MapFrom((src, dest, i, context) => context.Mapper.Map<TbcPfjView, CadastroCliForCommand>(src)));
    }
}
