/*
 * Maps the StkColetum entity onto table LX_STK.STK_COLETA for Entity Framework Core, naming its
 * key, indexes and columns and fixing its text and date column types. Each collection row links to
 * an inventory sector and to a romaneio. Deleting either parent affects the collection rows
 * differently, as set on each relationship.
 */
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using global::Beltaro.NeoX.Entity;

public class StkColetumMap : IEntityTypeConfiguration<StkColetum>
{
    public void Configure(EntityTypeBuilder<StkColetum> builder)
    {
        builder.HasKey(e => e.IdColeta).HasName("XPK_STK_COLETA");

        builder.ToTable("STK_COLETA", "LX_STK");

        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO");

        builder.HasIndex(e => e.IdInventarioSetor, "IX_ID_INVENTARIO_SETOR");

        builder.HasIndex(e => e.IdStkRomaneio, "IX_ID_STK_ROMANEIO");

        builder.Property(e => e.IdColeta)
            .HasColumnName("ID_COLETA");
        // SQL Server datetime rounds times to steps of about 3 ms and cannot hold dates before
        // 1753, so DateTime.MinValue fails on save.
        builder.Property(e => e.DataColeta)
            .HasColumnType("datetime")
            .HasColumnName("DATA_COLETA");
        builder.Property(e => e.DescColeta)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_COLETA");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdInventarioSetor).HasColumnName("ID_INVENTARIO_SETOR");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdStkRomaneio).HasColumnName("ID_STK_ROMANEIO");
        builder.Property(e => e.LxStatusColeta)
            .HasColumnName("LX_STATUS_COLETA");
        builder.Property(e => e.NomeResponsavel)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NOME_RESPONSAVEL");
        builder.Property(e => e.NumeroColeta).HasColumnName("NUMERO_COLETA");
        // With Unicode off and no maximum length, this column maps to varchar(max).
        builder.Property(e => e.ObsColeta)
            .IsUnicode(false)
            .HasColumnName("OBS_COLETA");

        // Cascade makes EF delete tracked collection rows together with a deleted inventory
        // sector.
        builder.HasOne(d => d.IdInventarioSetorNavigation).WithMany(p => p.StkColeta)
            .HasForeignKey(d => d.IdInventarioSetor)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_STK_COLETA_877C8001");

        // ClientSetNull instead only sets IdStkRomaneio to null on tracked collection rows, and
        // leaves rows that are not loaded to the database constraint.
        builder.HasOne(d => d.IdStkRomaneioNavigation).WithMany(p => p.StkColeta)
            .HasForeignKey(d => d.IdStkRomaneio)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_COLETA_042F4D55");
    }
}
