/*
 * Registers an AutoMapper map that turns an entry item command into an EntradasItem entity,
 * filling fixed codes and a false NaoSomaValor, trimming identifiers and deriving the print
 * sequence and line total, plus a reverse map back to the command.
 */
using AutoMapper;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Profiles;

public class EntradasItemProfile : Profile
{
	public EntradasItemProfile()
	{
		// ItemImpressao left-pads ItemNfe to four digits, so 7 becomes "0007"; ValorItem is unit
		// price times quantity minus discount, so 10 × 3 − 5 gives 25, while CodigoItem and
		// CodigoFiscalOperacao lose surrounding spaces.
		CreateMap<EntradasItemCommand, EntradasItem>()
			.ForMember(x => x.CodTabelaFilha, o => o.MapFrom(x => "C"))
			.ForMember(x => x.OrigemItem, o => o.MapFrom(x => "I"))
			.ForMember(x => x.CodigoFiscalOperacao, o => o.MapFrom(x => x.CodigoFiscalOperacao.Trim()))
			.ForMember(x => x.CodigoItem, o => o.MapFrom(x => x.CodigoItem.Trim()))
			.ForMember(x => x.DescontoItem, o => o.MapFrom(x => x.DescontoItem))
			.ForMember(x => x.DescricaoItem, o => o.MapFrom(x => x.DescricaoItem))
			.ForMember(x => x.ItemImpressao, o => o.MapFrom(x => x.ItemNfe.Value.ToString().PadLeft(4, '0')))
			.ForMember(x => x.Peso, o => o.MapFrom(x => x.Peso))
			.ForMember(x => x.PrecoUnitario, o => o.MapFrom(x => x.PrecoUnitario))
			.ForMember(x => x.QtdeDevolvida, o => o.MapFrom(x => x.QtdeDevolvida))
			.ForMember(x => x.QtdeItem, o => o.MapFrom(x => x.QtdeItem))
			.ForMember(x => x.ValorEncargos, o => o.MapFrom(x => x.ValorEncargos))
			.ForMember(x => x.NaoSomaValor, o => o.MapFrom(x => false))
			.ForMember(x => x.ItemNfe, o => o.MapFrom(x => x.ItemNfe))
			.ForMember(x => x.Faixa, o => o.MapFrom(x => "1"))
			.ForMember(x => x.ValorItem, o => o.MapFrom(x => (x.PrecoUnitario * x.QtdeItem) - x.DescontoItem))
			.ForMember(x => x.IdCestNcm, o => o.MapFrom(x => x.IdCestNcm))
			.ReverseMap();
	}
}
