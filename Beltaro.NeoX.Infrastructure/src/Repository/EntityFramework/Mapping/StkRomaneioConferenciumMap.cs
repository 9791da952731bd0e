/*
 * Maps the conference record entity onto table LX_STK.STK_ROMANEIO_CONFERENCIA for EF Core. One
 * Configure call sets the key and constraint names, the SQL Server column types, three indexes and
 * three many-to-one links.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkRomaneioConferenciumMap : IEntityTypeConfiguration<StkRomaneioConferencium>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Beltaro.NeoX.Entity.StkRomaneioConferencium> builder)
        {
            builder.HasKey(e => e.IdStkRomaneioConferencia)
                    .HasName("XPK_STK_ROMANEIO_CONFERENCIA");

            builder.ToTable("STK_ROMANEIO_CONFERENCIA", "LX_STK");

            // Fill factor 95 is a SQL Server index option: leaf pages are filled to 95 percent,
            // leaving 5 percent free for inserts before pages split. All three indexes use it.
            builder.HasIndex(e => e.IdSku, "IX_ID_SKU")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdStkRomaneio, "IX_ID_STK_ROMANEIO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdStkRomaneioCorrecao, "IX_ID_STK_ROMANEIO_CORRECAO")
                .HasFillFactor(95);

            builder.Property(e => e.IdStkRomaneioConferencia)
                .HasColumnName("ID_STK_ROMANEIO_CONFERENCIA");

            // Uses SQL Server datetime instead of the provider's default date type.
            builder.Property(e => e.DataConferencia)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CONFERENCIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

            builder.Property(e => e.IdStkRomaneio).HasColumnName("ID_STK_ROMANEIO");

            builder.Property(e => e.IdStkRomaneioCorrecao).HasColumnName("ID_STK_ROMANEIO_CORRECAO");

            builder.Property(e => e.LxStatusConferencia).HasColumnName("LX_STATUS_CONFERENCIA");

            builder.Property(e => e.LxStatusConfronto).HasColumnName("LX_STATUS_CONFRONTO");

            builder.Property(e => e.NomeConferente)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("NOME_CONFERENTE");

            // numeric(15, 5) holds up to 10 digits before the point and 5 after, for example
            // 1234567890.12345.
            builder.Property(e => e.QtdeConferencia)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_CONFERENCIA");

            // With ClientSetNull, deleting a tracked SKU makes EF Core null IdSku on loaded
            // conference rows instead of deleting them. The database constraint itself gets no
            // cascade.
            builder.HasOne(d => d.IdSkuNavigation)
                .WithMany(p => p.StkRomaneioConferencia)
                .HasForeignKey(d => d.IdSku)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_STK_ROMANEIO_CONFE_2D9B8B14");

            // IdStkRomaneio and IdStkRomaneioCorrecao each pair with their own inverse collection,
            // so EF Core keeps them as two separate relationships. Neither sets OnDelete, so each
            // follows EF Core's default for its foreign key's nullability.
            builder.HasOne(d => d.IdStkRomaneioNavigation)
                .WithMany(p => p.StkRomaneioConferenciumIdStkRomaneioNavigations)
                .HasForeignKey(d => d.IdStkRomaneio)
                .HasConstraintName("FK_STK_ROMANEIO_CONFE_ABCDDCC3");

            builder.HasOne(d => d.IdStkRomaneioCorrecaoNavigation)
                .WithMany(p => p.StkRomaneioConferenciumIdStkRomaneioCorrecaoNavigations)
                .HasForeignKey(d => d.IdStkRomaneioCorrecao)
                .HasConstraintName("FK_STK_ROMANEIO_CONFE_5BF7586F");
        }
    }
}
