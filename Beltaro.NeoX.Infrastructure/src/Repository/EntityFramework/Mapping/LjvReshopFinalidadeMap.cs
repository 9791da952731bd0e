/*
 * Binds the keyless LjvReshopFinalidade entity to LX_LJV.LJV_RESHOP_FINALIDADE, so its rows can be
 * queried but not saved. Configure runs during model building and sets only column names, types,
 * lengths and nullability. It declares no keys or relationships, so IdAmbiente is a plain column
 * that EF Core does not join on.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvReshopFinalidadeMap : IEntityTypeConfiguration<LjvReshopFinalidade>
{
    public void Configure(EntityTypeBuilder<LjvReshopFinalidade> builder)
    {
        builder.HasNoKey();

        builder.ToTable("LJV_RESHOP_FINALIDADE", "LX_LJV");

        builder.Property(e => e.Codigo)
            .IsRequired()
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("CODIGO");

        // Pinned to datetime instead of EF Core's default datetime2 on SQL Server, so stored times
        // are rounded to .000, .003 or .007 seconds.
        builder.Property(e => e.DataParaTransferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PARA_TRANSFERENCIA");

        builder.Property(e => e.Descricao)
            .IsRequired()
            .HasMaxLength(256)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO");

        builder.Property(e => e.IdAmbiente).HasColumnName("ID_AMBIENTE");

        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");

        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdReshopFinalidade).HasColumnName("ID_RESHOP_FINALIDADE");

        builder.Property(e => e.IdServer)
            .IsRequired()
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("ID_SERVER");
    }
}
