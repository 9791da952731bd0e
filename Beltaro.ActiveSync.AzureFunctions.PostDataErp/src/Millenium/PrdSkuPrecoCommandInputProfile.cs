/*
 * Turns a price query item into an add-price command input that holds exactly one price entry. The
 * member map sets the promotional table, the fallback table and a false no-registration flag.
 * AfterMapPrecos then builds the price entry once AutoMapper has filled the other members.
 * TabelaPor and PrecoPor apply the same test, so the promotional table and the promotional price
 * are either both set or both null.
 */
using AutoMapper;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Millenium.Command;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Converter.Profiles.Millenium
{
    public class PrdSkuPrecoCommandInputProfile : Profile
    {
        public PrdSkuPrecoCommandInputProfile()
        {
            AllowNullCollections = true;

            PrdSkuPrecoViewMap();
        }

        private void PrdSkuPrecoViewMap()
        {
            CreateMap<PrdSkuPrecoRequestQuery.Item, AddPrdSkuPrecoCommandInput>()
                // Filled by the AfterMap steps.
                .ForMember(d => d.Precos, opt => opt.Ignore())
                .ForMember(d => d.IgnoraSemCadastro, opt => opt.MapFrom(s => false))
                .ForMember(d => d.Tabela1, opt => opt.MapFrom(s => TabelaPor(s)))
                .ForMember(d => d.Tabela2, opt => opt.MapFrom(s => s.idTabPrecoNavigation.IdTabPrecoExterno))
                .ForMember(d => d.Vitrine, opt => opt.Ignore())
                .AfterMap(AfterMapPrecos);
        }

        private void AfterMapPrecos(PrdSkuPrecoRequestQuery.Item src, AddPrdSkuPrecoCommandInput dest)
        {
            dest.Precos = new List<AddPrecoCommand>();
            // Each mapped item gets a single price entry. CodProduto uses the SKU id when the SKU
            // navigation is present, and otherwise falls back to the trimmed, uppercased article
            // code.
            dest.Precos.Add(new AddPrecoCommand
            {
                Barra = src.idSkuNavigation?.prdSkuCodigoBarras.FirstOrDefault()?.codigoBarra.ToUpper().Trim(),
                CodProduto = src.idSkuNavigation == null ? src.idArtigoNavigation.codArtigo.ToUpper().Trim() : src.idSkuNavigation.idSku.ToString(),
                Preco1 = PrecoPor(src),
                Preco2 = src.precoOriginal,
                ValidadeInicial = src.dataIniVigencia,
                ValidadeFinal = GetVigenciaFinal(src),
            });
        }


        private int? TabelaPor(PrdSkuPrecoRequestQuery.Item src)
        {
            int? tabela1 = null;

            // A null precoOriginal makes this lifted comparison false. Example: preco 80 with
            // precoOriginal 100 returns the external table id, while preco 100 with precoOriginal
            // 100 returns null.
            if (src.preco != null && src.preco < src.precoOriginal)
            {
                tabela1 = src.idTabPrecoNavigation.IdTabPrecoExterno;
            }

            return tabela1;
        }

        private float? PrecoPor(PrdSkuPrecoRequestQuery.Item src)
        {
            float? precoPor = null;

            if (src.preco != null && src.preco < src.precoOriginal)
            {
                precoPor = src.preco;
            }

            return precoPor;
        }

        /// <summary>
        /// Supplies a fixed far-future date when the item has no end of validity, so ValidadeFinal
        /// is never left unset.
        /// </summary>
        private DateTime GetVigenciaFinal(PrdSkuPrecoRequestQuery.Item src)
        {
            if (src.dataFimVigencia == null)
            {
                return new DateTime(3000, 12, 31);
            }

            return src.dataFimVigencia.Value;
        }
    }
} 
