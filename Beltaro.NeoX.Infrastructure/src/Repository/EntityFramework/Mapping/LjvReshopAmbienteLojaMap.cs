/*
 * Maps LjvReshopAmbienteLoja as a keyless entity over LJV_RESHOP_AMBIENTE_LOJA in schema LX_LJV,
 * giving each property an explicit column name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// 
    /// Product                  NeoX
    /// NomeTabela               LJV_RESHOP_AMBIENTE_LOJA
    /// NomeEntidade             LJVRESHOPAMBIENTELOJA
    /// Schema                   LX_LJV
    /// 
    /// </summary>
    public class LjvReshopAmbienteLojaMap : IEntityTypeConfiguration<LjvReshopAmbienteLoja>
    {
		public void Configure(EntityTypeBuilder<LjvReshopAmbienteLoja> builder)
        {
		    // Without a key, EF never tracks these rows, so they can be queried but not inserted,
		    // updated or deleted through the context. IdReshopAmbienteLoja below is an ordinary
		    // column, not a key.
		    builder.HasNoKey();

            builder.ToTable("LJV_RESHOP_AMBIENTE_LOJA", "LX_LJV");

            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
            builder.Property(e => e.IdReshopAmbienteLoja).HasColumnName("ID_RESHOP_AMBIENTE_LOJA");
         }
    }
}
