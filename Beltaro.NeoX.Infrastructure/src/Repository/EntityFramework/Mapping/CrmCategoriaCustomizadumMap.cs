/*
 * Maps CrmCategoriaCustomizadum onto LX_CRM.CRM_CATEGORIA_CUSTOMIZADA. Each row holds a short
 * category code, a description, a free-text note and three parameter values, all as non-Unicode
 * strings. Each row links to its chain entity through IdBandeiraRede. The database enforces the
 * length limits and the code uniqueness set here, not EF at save time.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Maps custom categories, one set per store chain (IdBandeiraRede) within an IdBeltaro.
    /// </summary>
    public class CrmCategoriaCustomizadumMap : IEntityTypeConfiguration<CrmCategoriaCustomizadum>
    {
        public void Configure(EntityTypeBuilder<CrmCategoriaCustomizadum> builder)
        {
            // The explicit key name keeps the generated constraint as
            // XPK_CRM_CATEGORIA_CUSTOMIZADA.
            builder.HasKey(e => e.IdCategoriaCustomizada).HasName("XPK_CRM_CATEGORIA_CUSTOMIZADA");

            builder.ToTable("CRM_CATEGORIA_CUSTOMIZADA", "LX_CRM");

            // The chain key has its own index because the unique index below leads with IdBeltaro
            // and cannot serve queries by chain alone.
            builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

            // The category code is unique per IdBeltaro and chain, so the same code can be reused
            // by different chains but not within one.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdBandeiraRede, e.CodCategoriaCustomizada }, "XAK1_CRM_CATEGORIA_CUSTOMIZADA")
                .IsUnique();

            builder.Property(e => e.IdCategoriaCustomizada)
                .HasColumnName("ID_CATEGORIA_CUSTOMIZADA");
            // The code is required and capped at 6 non-Unicode characters, so 'ABC123' fits. EF
            // does not check the length itself, so a seventh character fails in the database on
            // save.
            builder.Property(e => e.CodCategoriaCustomizada)
                .IsRequired()
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("COD_CATEGORIA_CUSTOMIZADA");
            // The description is required, with a 60-character non-Unicode cap enforced by the
            // column, not by EF.
            builder.Property(e => e.DescCategoriaCustomizada)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CATEGORIA_CUSTOMIZADA");
            builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            // Observacao, unlike the other strings, has no maximum length in the model, so the
            // note column is not length-limited here.
            builder.Property(e => e.Observacao)
                .IsUnicode(false)
                .HasColumnName("OBSERVACAO");
            // The three parameter columns share one shape: non-Unicode, up to 100 characters each.
            builder.Property(e => e.ValorParametro1)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("VALOR_PARAMETRO_1");
            builder.Property(e => e.ValorParametro2)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("VALOR_PARAMETRO_2");
            builder.Property(e => e.ValorParametro3)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("VALOR_PARAMETRO_3");

            // ClientSetNull leaves the database without cascade. Deleting a tracked chain nulls
            // IdBandeiraRede on loaded categories, and any category that is not loaded blocks the
            // delete in the database.
            builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmCategoriaCustomizada)
                .HasForeignKey(d => d.IdBandeiraRede)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_CATEGORIA_CUST_321A88C1");
        }
    }
}
