/*
 * Maps the LjvPedidoPgtoDetalhe entity onto table LX_LJV.LJV_PEDIDO_PGTO_DETALHE for EF Core. It
 * sets the key, the column names and varchar lengths, and a one-to-one link back to LjvPedidoPgto.
 * EF Core runs Configure while it builds the model, so these settings shape both the generated SQL
 * and any migrations.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoPgtoDetalheMap : IEntityTypeConfiguration<LjvPedidoPgtoDetalhe>
{
    public void Configure(EntityTypeBuilder<LjvPedidoPgtoDetalhe> builder)
    {
        builder.HasKey(e => e.IdPedidoPgto).HasName("XPK_LJV_PEDIDO_PGTO_DETALHE");

        builder.ToTable("LJV_PEDIDO_PGTO_DETALHE", "LX_LJV");

        builder.HasIndex(e => e.IdPedidoPgto, "IX_ID_PEDIDO_PGTO");

        // The application assigns this key instead of the database because it must equal the ID of
        // the owning LjvPedidoPgto row.
        builder.Property(e => e.IdPedidoPgto)
                .ValueGeneratedNever()
                .HasColumnName("ID_PEDIDO_PGTO");
            builder.Property(e => e.CodSeguranca)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COD_SEGURANCA");
            builder.Property(e => e.DocumentoCartao)
                .HasMaxLength(19)
                .IsUnicode(false)
                .HasColumnName("DOCUMENTO_CARTAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.MascaraCartao)
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("MASCARA_CARTAO");
            builder.Property(e => e.NomeCartao)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("NOME_CARTAO");
            builder.Property(e => e.Validade)
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasColumnName("VALIDADE");

        // The foreign key is also the primary key, so each detail row shares its ID with one
        // payment row. ClientSetNull puts no cascade in the database and only clears the key on
        // tracked dependents.
        builder.HasOne(d => d.IdPedidoPgtoNavigation).WithOne(p => p.LjvPedidoPgtoDetalhe)
            .HasForeignKey<LjvPedidoPgtoDetalhe>(d => d.IdPedidoPgto)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_PGTO_DE_82B3F443");
    }
}
