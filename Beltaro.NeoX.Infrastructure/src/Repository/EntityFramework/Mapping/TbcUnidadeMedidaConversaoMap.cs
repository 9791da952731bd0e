/*
 * Maps unit conversions to LX_TBC.TBC_UNIDADE_MEDIDA_CONVERSAO for Entity Framework Core, which
 * calls Configure while building the model. Each row links a source unit to a target unit,
 * optionally for one SKU, with a factor.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TbcUnidadeMedidaConversaoMap
    : IEntityTypeConfiguration<TbcUnidadeMedidaConversao>
{
        public void Configure(EntityTypeBuilder<TbcUnidadeMedidaConversao> builder)
        {
            builder.HasKey(e => new { e.IdUnidadeDe, e.IdUnidadePara, e.IdUnidadeMedidaConversao })
                .HasName("XPK_TBC_UNIDADE_MEDIDA_CONVERSAO");

            builder.ToTable("TBC_UNIDADE_MEDIDA_CONVERSAO", "LX_TBC");

            builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

            builder.HasIndex(e => e.IdUnidadeDe, "IX_ID_UNIDADE_DE");

            builder.HasIndex(e => e.IdUnidadePara, "IX_ID_UNIDADE_PARA");

            // Unique over IdBeltaro, both units and IdSku: a second conversion for the same pair
            // and SKU under one IdBeltaro is rejected by the database on save.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdUnidadePara, e.IdUnidadeDe, e.IdSku }, "XAK1_TBC_UNIDADE_MEDIDA_CONVERSAO")
                .IsUnique();

            builder.Property(e => e.IdUnidadeDe).HasColumnName("ID_UNIDADE_DE");
            builder.Property(e => e.IdUnidadePara).HasColumnName("ID_UNIDADE_PARA");
            // Left to the database on insert while the property holds its CLR default, such as 0.
            builder.Property(e => e.IdUnidadeMedidaConversao)
                .ValueGeneratedOnAdd()
                .HasColumnName("ID_UNIDADE_MEDIDA_CONVERSAO");
            // If the factor holds its CLR default on insert (0 for a decimal, null for a nullable
            // one), EF Core omits the column and the database stores 1. The numeric(18, 6) type
            // keeps six decimals, so 0.0000005 cannot be stored exactly.
            builder.Property(e => e.FatorConversao)
                .HasDefaultValueSql("((1))")
                .HasColumnType("numeric(18, 6)")
                .HasColumnName("FATOR_CONVERSAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");
            builder.Property(e => e.IndicaPadrao).HasColumnName("INDICA_PADRAO");

            builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.TbcUnidadeMedidaConversaos)
                .HasForeignKey(d => d.IdSku)
                .HasConstraintName("FK_TBC_UNIDADE_MEDIDA_92484304");

            builder.HasOne(d => d.IdUnidadeDeNavigation).WithMany(p => p.TbcUnidadeMedidaConversaoUnidadeDe)
                .HasForeignKey(d => d.IdUnidadeDe)
                .HasConstraintName("FK_TBC_UNIDADE_MEDIDA_B50D204A");

            // EF Core does not cascade deleting a target unit to its conversions. The two
            // relationships above keep EF Core's default delete behavior, which depends on whether
            // their foreign key is nullable.
            builder.HasOne(d => d.IdUnidadeParaNavigation).WithMany(p => p.TbcUnidadeMedidaConversaoUnidadePara)
                .HasForeignKey(d => d.IdUnidadePara)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_TBC_UNIDADE_MEDIDA_19914FDB");
        }
}
