/*
 * Maps card fee settings onto LX_LJV.LJV_ADM_CARTAO_TARIFA. Each row points at a card
 * administrator, a Melravia row and a Loja row through three foreign keys, and each of those keys
 * has its own index. The alternate key over IdBeltaro, IdMelravia, IdAdmCartao and IdLoja allows
 * only one fee row per combination, so code that adds fees has to look for an existing row first.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvAdmCartaoTarifaMap : IEntityTypeConfiguration<LjvAdmCartaoTarifa>
    {
        public void Configure(EntityTypeBuilder<LjvAdmCartaoTarifa> builder)
        {
            builder.HasKey(e => e.IdTarifa)
                    .HasName("XPK_LJV_ADM_CARTAO_TARIFA");
            builder.ToTable("LJV_ADM_CARTAO_TARIFA", "LX_LJV");

            builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

            builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            // A second row repeating all four values of IdBeltaro, IdMelravia, IdAdmCartao and
            // IdLoja is rejected by the database on save.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdMelravia, e.IdAdmCartao, e.IdLoja }, "XAK1_LJV_ADM_CARTAO_TARIFA")
                .IsUnique();

            builder.Property(e => e.IdTarifa).HasColumnName("ID_TARIFA");

            builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");

            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            // The two installment columns get only names here, with no type or range, so any limit
            // on them comes from the entity type or the table.
            builder.Property(e => e.ParcelasJurosAdmCartao).HasColumnName("PARCELAS_JUROS_ADM_CARTAO");

            builder.Property(e => e.ParcelasJurosLoja).HasColumnName("PARCELAS_JUROS_LOJA");

            // numeric(8, 3) holds five digits before the decimal point and three after, for
            // example 12345.678. A rate of 100000 or more overflows on save, and extra decimals
            // are rounded to three places.
            builder.Property(e => e.TaxaJurosParcelamento)
                .HasColumnType("numeric(8, 3)")
                .HasColumnName("TAXA_JUROS_PARCELAMENTO");

            builder.HasOne(d => d.IdAdmCartaoNavigation)
                .WithMany(p => p.LjvAdmCartaoTarifas)
                .HasForeignKey(d => d.IdAdmCartao)
                .HasConstraintName("FK_LJV_ADM_CARTAO_TAR_4F803D33");

            // ClientSetNull makes EF Core null out IdMelravia on tracked fee rows when the group is
            // deleted, but no cascade is set up in the database.
            builder.HasOne(d => d.IdMelraviaNavigation)
                .WithMany(p => p.LjvAdmCartaoTarifas)
                .HasForeignKey(d => d.IdMelravia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_ADM_CARTAO_TAR_0A85C37A");

            // Like the IdAdmCartao link above, this relationship sets no OnDelete, so it takes EF
            // Core's default for the nullability of IdLoja.
            builder.HasOne(d => d.IdLojaNavigation)
                .WithMany(p => p.LjvAdmCartaoTarifas)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK_LJV_ADM_CARTAO_TAR_DDCB5CFC");
        }
    }
}
