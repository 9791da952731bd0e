/*
 * An AutoMapper profile that turns one ProdutoDefinicao into two entity rows, a
 * TcsAtributoDefinicao and a TcsAtributo. The constructor registers both maps through
 * ProdutoMercadologicoMap, so they are available once the profile is added to a mapper
 * configuration. Both targets keep the source IdBeltaro and are always created with Inativo false,
 * so every mapped row starts active.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class ProdutoMercadologicoProfile : Profile
    {
        public ProdutoMercadologicoProfile()
        {
            ProdutoMercadologicoMap();
        }

        private void ProdutoMercadologicoMap()
        {
            // Both description fields take the same Definicao text. The type, validation,
            // specialist, display-order and table fields get fixed constants whatever the source
            // holds, so every mapped definition gets identical settings, and changing a constant
            // here changes it for all of them.
            CreateMap<ProdutoDefinicao, TcsAtributoDefinicao>()
                .ForMember(d => d.IdBeltaro,
                    opt => opt.MapFrom(s => s.IdBeltaro)
                )
                .ForMember(d => d.DescAtributoDefinicao,
                    opt => opt.MapFrom(s => s.Definicao)
                )
                .ForMember(d => d.DescResumidaAtributo,
                    opt => opt.MapFrom(s => s.Definicao)
                )
                .ForMember(d => d.IdAtributoTipo,
                    opt => opt.MapFrom(s => 7)
                )
                .ForMember(d => d.LxTipoValidacao,
                    opt => opt.MapFrom(s => 1)
                )
                .ForMember(d => d.LxAtributoEspecialista,
                    opt => opt.MapFrom(s => 1)
                )
                .ForMember(d => d.LxOrdemVisualizacao,
                    opt => opt.MapFrom(s => 2)
                )
                .ForMember(d => d.LxTabelaAtributo,
                    opt => opt.MapFrom(s => 1)
                )
                .ForMember(d => d.Inativo,
                    opt => opt.MapFrom(s => false)
                );

            // DescAtributo fills both the full and the short description, so the two always start
            // out equal.
            CreateMap<ProdutoDefinicao, TcsAtributo>()
                .ForMember(d => d.IdBeltaro,
                    opt => opt.MapFrom(s => s.IdBeltaro)
                )
                .ForMember(d => d.CodAtributo,
                    opt => opt.MapFrom(s => s.CodAtributo)
                )
                .ForMember(d => d.DescAtributo,
                    opt => opt.MapFrom(s => s.DescAtributo)
                )
                .ForMember(d => d.DescAtributoResumido,
                    opt => opt.MapFrom(s => s.DescAtributo)
                )
                .ForMember(d => d.Inativo,
                    opt => opt.MapFrom(s => false)
                );
        }
    }
}
