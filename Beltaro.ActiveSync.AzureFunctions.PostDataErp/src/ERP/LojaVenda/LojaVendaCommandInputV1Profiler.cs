/*
 * Registers AutoMapper maps that turn a sale input and its nested commands into their V1 command
 * types, and turn view rows into payment-change log entries and referenced invoice item commands.
 * Most members are matched by name. Several string fields are converted with Enum.Parse, so a
 * value that matches no enum name or number makes the mapping throw. Members marked Ignore are
 * left at their default and are not filled by these maps.
 */
using AutoMapper;
using static Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.ERP.LojaVenda;

/// <summary>
/// Profile whose constructor registers all of its maps, so nothing else has to be called to set
/// them up.
/// </summary>
public class LojaVendaCommandInputV1Profiler : Profile
{
    public LojaVendaCommandInputV1Profiler()
    {
        // A null source collection maps to null rather than to an empty collection, so code
        // reading the V1 objects must check for null.
        AllowNullCollections = true;

        // Apart from the two ignored collections, members are copied by name, and AutoMapper uses
        // the maps below wherever a member's source and destination types match one of them.
        CreateMap<Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInput.InputData, Models.Models.ERP.CommandInput.LojaVenda.AddLojaVendaCommandInputV1>()
            // No source in the sale input; not filled by this map.
            .ForMember(d => d.LojaVendaParcelasLogCommand, opt => opt.Ignore())
            .ForMember(d => d.AddLojaNotaFiscalReferenciadaItemsCommand, opt => opt.Ignore());

        // Product commands have no custom rules: every member is copied by name.
        CreateMap<Models.Models.ERP.Command.AddLojaVendaProdutoCommand, Models.Models.ERP.Command.AddLojaVendaProdutoCommandV1>();

        // The third-party type is parsed into the TipoTerceiro enum, and the helper methods
        // convert sex, marital status and phone type. Address fields are read from the source
        // properties with the V1 suffix instead of the same-named ones.
        CreateMap<Models.Models.ERP.Command.AddClientesVarejoCommand, Models.Models.ERP.Command.AddClientesVarejoCommandV1>()
            .ForMember(d => d.TipoTerceiro, opt => opt.MapFrom(s => Enum.Parse<Models.Models.ERP.Enum.TipoTerceiro>(s.TipoTerceiro)))
            .ForMember(d => d.DataCadastro, opt => opt.MapFrom(s => s.DataCadastro))
            .ForMember(d => d.LxSexo, opt => opt.MapFrom(s => Helper.ClientesVarejoHelper.GetTipoSexo(s.LxSexo)))
            .ForMember(d => d.LxEstadoCivil, opt => opt.MapFrom(s => Helper.ClientesVarejoHelper.GetEstadoCivil(s.LxEstadoCivil)))
            .ForMember(d => d.LxTipoTelefone, opt => opt.MapFrom(s => Helper.ClientesVarejoHelper.GetTipoTelefone(s.LxTipoTelefone)))
            .ForMember(d => d.LxTipoLogradouro, opt => opt.MapFrom(s => s.LxTipoLogradouroV1))
            .ForMember(d => d.Endereco, opt => opt.MapFrom(s => s.EnderecoV1))
            .ForMember(d => d.Uf, opt => opt.MapFrom(s => s.UfV1))
            .ForMember(d => d.Cidade, opt => opt.MapFrom(s => s.CidadeV1))
            .ForMember(d => d.Complemento, opt => opt.MapFrom(s => s.ComplementoV1))
            .ForMember(d => d.Cep, opt => opt.MapFrom(s => s.CepV1))
            .ForMember(d => d.Bairro, opt => opt.MapFrom(s => s.BairroV1))
            .ForMember(d => d.Pais, opt => opt.MapFrom(s => s.PaisV1))
            .ForMember(d => d.Numero, opt => opt.MapFrom(s => s.NumeroV1));


        // Seven string fields are parsed into their enum types. By default Enum.Parse is
        // case-sensitive and accepts a member name or a numeric string, so "1" becomes the member
        // whose value is 1.
        CreateMap<Models.Models.ERP.Command.AddLojaNotaFiscalCommand, Models.Models.ERP.Command.AddLojaNotaFiscalCommandV1>()
           .ForMember(d => d.TipoTerceiro, opt => opt.MapFrom(s => Enum.Parse<Models.Models.ERP.Enum.TipoTerceiro>(s.TipoTerceiro)))
           .ForMember(d => d.FreteAPagar, opt => opt.MapFrom(s => Enum.Parse<Models.Models.ERP.Enum.FretePagoAPagar>(s.FreteAPagar)))
           .ForMember(d => d.TipoOrigem, opt => opt.MapFrom(s => Enum.Parse<Models.Models.ERP.Enum.TipoOrigemLoja>(s.TipoOrigem)))
           .ForMember(d => d.StatusNfe, opt => opt.MapFrom(s => Enum.Parse<Models.Models.ERP.Enum.StatusNfeEnum>(s.StatusNfe)))
           .ForMember(d => d.TipoEmissaoNfe, opt => opt.MapFrom(s => Enum.Parse<Models.Models.ERP.Enum.TipoEmissaoNfe>(s.TipoEmissaoNfe)))
           .ForMember(d => d.FinEmissaoNfe, opt => opt.MapFrom(s => Enum.Parse<Models.Models.ERP.Enum.FinEmissaoNfe>(s.FinEmissaoNfe)))
           .ForMember(d => d.IndicaPresencaComprador, opt => opt.MapFrom(s => Enum.Parse<Models.Models.ERP.Enum.IndicaPresencaComprador>(s.IndicaPresencaComprador)));

        // Only the CF-e status needs parsing. All other members are copied by name.
        CreateMap<Models.Models.ERP.Command.AddLojaCFSatCommand, Models.Models.ERP.Command.AddLojaCFSatCommandV1>()
           .ForMember(d => d.StatusCfe, opt => opt.MapFrom(s => Enum.Parse<Models.Models.ERP.Enum.StatusCfeEnun>(s.StatusCfe)));


        // The destination payment id is taken from the source's origin id, not from a member with
        // the same name.
        CreateMap<Models.Models.ERP.Command.AddVendaParcelasCommand, Models.Models.ERP.Command.AddVendaParcelasCommandV1>()
           .ForMember(dest => dest.IdAtendimentoPgto, opt => opt.MapFrom(src => src.IdAtendimentoPgtoOrigem));

        // Each change row becomes a log entry with fixed values: type "Alteracao-Ux", user
        // "Integracao", and zero for both cancelled amounts. The old and new NSU values are copied
        // into the card approval numbers. For example, a row with Parcela 3 gives Parcela "3".
        CreateMap<Models.Models.NeoX.LjvAtendimentoPgtoAlteracaoView, Models.Models.ERP.Command.AddLojaVendaParcelasLogCommand>()
            // Sale fields the change row does not carry; not filled by this map.
            .ForMember(d => d.CodigoFilial, opt => opt.Ignore())
            .ForMember(d => d.LancamentoCaixa, opt => opt.Ignore())
            .ForMember(d => d.Terminal, opt => opt.Ignore())
            .ForMember(d => d.Ticket, opt => opt.Ignore())
            .ForMember(d => d.DataVenda, opt => opt.Ignore())
            .ForMember(d => d.DataLog, opt => opt.Ignore())
            .ForMember(d => d.Parcela, opt => opt.MapFrom(s => s.Parcela.ToString()))
            .ForMember(d => d.Tipo, opt => opt.MapFrom(s => "Alteracao-Ux"))
            .ForMember(d => d.Usuario, opt => opt.MapFrom(s => "Integracao"))
            .ForMember(d => d.MotivoAlteracao, opt => opt.MapFrom(s => s.MotivoAlteracao))
            .ForMember(d => d.ValorCancelado, opt => opt.MapFrom(s => 0))
            .ForMember(d => d.ValorCanceladoNovo, opt => opt.MapFrom(s => 0))
            .ForMember(d => d.NumeroAprovacaoCartao, opt => opt.MapFrom(s => s.NsuTef))
            .ForMember(d => d.NumeroAprovacaoCartaoNovo, opt => opt.MapFrom(s => s.NsuTefNovo));

        // Note number, series, origin and keys are read from the nested referenced-item object.
        // ItemImpressao takes the item sequence number.
        CreateMap<Models.Models.NeoX.LnfNotaFiscalItemEntradaView, Models.Models.ERP.Command.AddLojaNotaFiscalReferenciadaItemCommandV1>()
            .ForMember(d => d.CodigoFilial, o => o.MapFrom(s => s.LojaNotaFiscalReferenciadaItem.CodigoFilial))
            .ForMember(d => d.NfNumero, o => o.MapFrom(s => s.LojaNotaFiscalReferenciadaItem.NfNumero))
            .ForMember(d => d.SerieNf, o => o.MapFrom(s => s.LojaNotaFiscalReferenciadaItem.SerieNf))
            .ForMember(d => d.TipoOrigem, o => o.MapFrom(s => s.LojaNotaFiscalReferenciadaItem.TipoOrigem))
            .ForMember(d => d.IdAtedimentoDevolucao, o => o.MapFrom(s => s.LojaNotaFiscalReferenciadaItem.IdAtedimentoDevolucao))
            .ForMember(d => d.ChaveNfeRef, o => o.MapFrom(s => s.LojaNotaFiscalReferenciadaItem.ChaveNfeRef))
            .ForMember(d => d.ChaveacessoRef, o => o.MapFrom(s => s.LojaNotaFiscalReferenciadaItem.ChaveacessoRef))
             .ForMember(d => d.ItemImpressao, o => o.MapFrom(s => s.ItemSequencia))
            .ForMember(d => d.IdNotaFiscalItemEntrada, o => o.MapFrom(s => s.IdNotaFiscalItemEntrada))
            .ForMember(d => d.CodItemFiscal, o => o.MapFrom(s => s.CodItemFiscal));


		// Date, branch and item are read from the source properties with the V1 suffix.
		CreateMap<Models.Models.ERP.Command.VendaTrocaOrigemCommand, Models.Models.ERP.Command.VendaTrocaOrigemCommandV1>()
			.ForMember(d => d.DataVenda, o => o.MapFrom(s => s.DataVendaV1))
			.ForMember(d => d.CodigoFilial, o => o.MapFrom(s => s.CodigoFilialV1))
			.ForMember(d => d.Item, o => o.MapFrom(s => s.ItemV1));
	}
}
