/*
 * Maps the FinTefRedeBandeira entity onto table LX_FIN.FIN_TEF_REDE_BANDEIRA and names its key,
 * indexes and columns. It also ties each row to a brand entity through IdCodTefBandeira. EF Core
 * runs Configure once while it builds the model, so every rule here affects queries, saves and any
 * schema EF generates.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinTefRedeBandeiraMap : IEntityTypeConfiguration<FinTefRedeBandeira>
    {
        public void Configure(EntityTypeBuilder<FinTefRedeBandeira> builder)
        {
            builder.HasKey(e => e.IdTefRedeBandeira)
                .HasName("XPK_FIN_TEF_REDE_BANDEIRA");

            builder.ToTable("FIN_TEF_REDE_BANDEIRA", "LX_FIN");

            builder.HasIndex(e => e.IdCodTefBandeira, "IX_ID_COD_TEF_BANDEIRA");

            builder.HasIndex(e => e.LxCodTefRede, "IX_LX_COD_TEF_REDE");

            // Unique on network code, brand code and card type together, so one network can list
            // the same brand twice only when the card type differs.
            builder.HasIndex(e => new { e.LxCodTefRede, e.IdCodTefBandeira, e.LxTipoCartao }, "XAK1_FIN_TEF_REDE_BANDEIRA")
                .IsUnique();

            // EF never generates this key, so the application must assign IdTefRedeBandeira before
            // an insert.
            builder.Property(e => e.IdTefRedeBandeira)
                .ValueGeneratedNever()
                .HasColumnName("ID_TEF_REDE_BANDEIRA");

            builder.Property(e => e.DescBandeiraPersonalizada)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_BANDEIRA_PERSONALIZADA");

            // Required, non-Unicode and fixed at length 5, so SQL Server stores it as char(5) and
            // pads shorter codes with spaces; "12" reads back as "12   ".
            builder.Property(e => e.IdCodTefBandeira)
                .IsRequired()
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("ID_COD_TEF_BANDEIRA");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            builder.Property(e => e.LxCodTefRede)
                .IsRequired()
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("LX_COD_TEF_REDE");

            builder.Property(e => e.LxTipoCartao).HasColumnName("LX_TIPO_CARTAO");

            // The database does not cascade deletes of a brand to these rows; with ClientSetNull,
            // EF only acts on the foreign keys of dependents it is tracking.
            builder.HasOne(d => d.IdCodTefBandeiraNavigation)
                .WithMany(p => p.FinTefRedeBandeiras)
                .HasForeignKey(d => d.IdCodTefBandeira)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_TEF_REDE_BANDE_F768A69C");
        }
    }
}
