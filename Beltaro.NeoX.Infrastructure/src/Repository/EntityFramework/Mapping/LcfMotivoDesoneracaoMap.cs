/*
 * Maps LcfMotivoDesoneracao to LCF_MOTIVO_DESONERACAO in LX_LCF. Each reason belongs to the entity
 * behind IdImpostoNavigation, and a unique index keeps codes distinct per IdImposto.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfMotivoDesoneracaoMap : IEntityTypeConfiguration<LcfMotivoDesoneracao>
    {
        public void Configure(EntityTypeBuilder<LcfMotivoDesoneracao> builder)
        {
            builder.HasKey(e => e.IdMotivoDesoneracao)
                .HasName("XPK_LCF_MOTIVO_DESONERACAO");

            builder.ToTable("LCF_MOTIVO_DESONERACAO", "LX_LCF");

            builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO");

            // Codes repeat only across taxes. For example, code "1" may appear under IdImposto 3
            // and 4, but only once under each.
            builder.HasIndex(e => new { e.IdImposto, e.CodMotivoDesoneracao }, "XAK1_LCF_MOTIVO_DESONERACAO")
                .IsUnique();

            builder.HasIndex(e => e.IdImposto, "XIE1_LCF_MOTIVO_DESONERACAO");

            // Keys are set by the application, not generated, so inserts must carry an unused
            // value.
            builder.Property(e => e.IdMotivoDesoneracao)
                .ValueGeneratedNever()
                .HasColumnName("ID_MOTIVO_DESONERACAO");
            // Required, at most 5 non-Unicode characters.
            builder.Property(e => e.CodMotivoDesoneracao)
                .IsRequired()
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COD_MOTIVO_DESONERACAO");
            builder.Property(e => e.DescMotivoDesoneracao)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_MOTIVO_DESONERACAO");
            builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");

            // ClientSetNull makes EF null the foreign key on tracked reasons when their tax is
            // deleted. The database constraint does not cascade, so a delete fails while reason
            // rows still reference the tax in the database.
            builder.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LcfMotivoDesoneracaos)
                .HasForeignKey(d => d.IdImposto)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_MOTIVO_DESONER_2BF55B0A");
        }
    }
}
