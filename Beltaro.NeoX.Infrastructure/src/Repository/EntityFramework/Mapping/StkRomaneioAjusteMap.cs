/*
 * Maps adjustment headers onto LX_STK.STK_ROMANEIO_AJUSTE. The key IdStkRomaneio is also the
 * foreign key of a one-to-one link, so each row shares its key with one related record. Each row
 * also references a deposit, plus separate entry and exit records, and each of those relationships
 * has its own inverse collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkRomaneioAjusteMap : IEntityTypeConfiguration<StkRomaneioAjuste>
{
    public void Configure(EntityTypeBuilder<StkRomaneioAjuste> builder)
    {
        builder.HasKey(e => e.IdStkRomaneio).HasName("XPK_STK_ROMANEIO_AJUSTE");

        builder.ToTable("STK_ROMANEIO_AJUSTE", "LX_STK");

        builder.HasIndex(e => e.IdStkDeposito, "IX_ID_STK_DEPOSITO");

        builder.HasIndex(e => e.IdStkRomaneio, "IX_ID_STK_ROMANEIO");

        // A fill factor of 80 leaves about 20% of each leaf page free at build or rebuild time,
        // which is more room than the 95 used on IX_ID_SKU.
        builder.HasIndex(e => e.IdStkRomaneioEntrada, "IX_ID_STK_ROMANEIO_ENTRADA").HasFillFactor(80);

        builder.HasIndex(e => e.IdStkRomaneioSaida, "IX_ID_STK_ROMANEIO_SAIDA").HasFillFactor(80);

        // With ValueGeneratedNever, EF sends the IdStkRomaneio already set on the entity instead
        // of waiting for the database to generate one. Because that value is also the one-to-one
        // foreign key, it must equal the related record's key before saving.
        builder.Property(e => e.IdStkRomaneio)
            .ValueGeneratedNever()
            .HasColumnName("ID_STK_ROMANEIO");
        // HasMaxLength(60) combined with IsUnicode(false) maps to varchar(60) on SQL Server.
        builder.Property(e => e.DescInventario)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_INVENTARIO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdStkDeposito).HasColumnName("ID_STK_DEPOSITO");
        builder.Property(e => e.IdStkRomaneioEntrada).HasColumnName("ID_STK_ROMANEIO_ENTRADA");
        builder.Property(e => e.IdStkRomaneioSaida).HasColumnName("ID_STK_ROMANEIO_SAIDA");
        builder.Property(e => e.IndicaInventarioInicial).HasColumnName("INDICA_INVENTARIO_INICIAL");
        builder.Property(e => e.IndicaSkuVenda).HasColumnName("INDICA_SKU_VENDA");
        builder.Property(e => e.LxMetodoRecontagem).HasColumnName("LX_METODO_RECONTAGEM");
        builder.Property(e => e.LxStatusInventario).HasColumnName("LX_STATUS_INVENTARIO");
        builder.Property(e => e.LxTipoAjuste).HasColumnName("LX_TIPO_AJUSTE");
        builder.Property(e => e.NomeResponsavel)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NOME_RESPONSAVEL");
        builder.Property(e => e.NumeroContagens).HasColumnName("NUMERO_CONTAGENS");
        // With no maximum length given, this non-Unicode column maps to varchar(max).
        builder.Property(e => e.ObsInventario)
            .IsUnicode(false)
            .HasColumnName("OBS_INVENTARIO");
        builder.Property(e => e.ResponsavelAjuste)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("RESPONSAVEL_AJUSTE");

        builder.HasOne(d => d.IdStkDepositoNavigation).WithMany(p => p.StkRomaneioAjustes)
            .HasForeignKey(d => d.IdStkDeposito)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_82087948");

        // The generic HasForeignKey<StkRomaneioAjuste> marks this entity as the dependent side of
        // the one-to-one link. In a one-to-one relationship, EF cannot infer which end holds the
        // key without it.
        builder.HasOne(d => d.IdStkRomaneioNavigation).WithOne(p => p.StkRomaneioAjusteIdStkRomaneioNavigation)
            .HasForeignKey<StkRomaneioAjuste>(d => d.IdStkRomaneio)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_52B046B0");

        // The entry and exit links each name a distinct inverse collection. This lets EF keep the
        // two foreign keys separate rather than pairing navigations by convention.
        builder.HasOne(d => d.IdStkRomaneioEntradaNavigation).WithMany(p => p.StkRomaneioAjusteIdStkRomaneioEntradaNavigations)
            .HasForeignKey(d => d.IdStkRomaneioEntrada)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_DCEA5BB5");

        builder.HasOne(d => d.IdStkRomaneioSaidaNavigation).WithMany(p => p.StkRomaneioAjusteIdStkRomaneioSaidaNavigations)
            .HasForeignKey(d => d.IdStkRomaneioSaida)
            .HasConstraintName("FK_STK_ROMANEIO_AJUST_7BFE9618");
    }
}
