/*
 * Registers a two-way AutoMapper map between AddProdutoCommand and PrdArtigo, matching members by
 * name in both directions.
 */
using AutoMapper;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Profiles
{
    public class ProdutoProfile : Profile
    {
        public ProdutoProfile()
        {
            ProdutoMap();
        }

        private void ProdutoMap()
        {
            CreateMap<AddProdutoCommand, PrdArtigo>().ReverseMap();
        }
    }
}
