/*
 * Configures how EF Core stores LjvEcfOperacao in LX_LJV.LJV_ECF_OPERACAO: column names, a
 * caller-assigned key, two SQL Server indexes, a database default for LxStatusRegistro, and
 * foreign keys to the IdCaixaCtrlNavigation principal through IdCaixaCtrl and to LjvEcf through
 * IdEcf.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvEcfOperacaoMap : IEntityTypeConfiguration<LjvEcfOperacao>
{
    public void Configure(EntityTypeBuilder<LjvEcfOperacao> builder)
    {
        builder.HasKey(e => e.IdEcfOperacao).HasName("XPK_LJV_ECF_OPERACAO");

        builder.ToTable("LJV_ECF_OPERACAO", "LX_LJV");

        builder.HasIndex(e => e.IdCaixaCtrl, "IX_ID_CAIXA_CTRL");

        // Fill factor 95 leaves about 5% of each index page free when SQL Server builds the index.
        builder.HasIndex(e => e.IdEcf, "IX_ID_ECF").HasFillFactor(95);

        builder.Property(e => e.IdEcfOperacao)
            .ValueGeneratedNever()
            .HasColumnName("ID_ECF_OPERACAO");
        builder.Property(e => e.Cancelado).HasColumnName("CANCELADO");
        builder.Property(e => e.Ccf).HasColumnName("CCF");
        builder.Property(e => e.Cdc).HasColumnName("CDC");
        builder.Property(e => e.Coo).HasColumnName("COO");
        builder.Property(e => e.Crz).HasColumnName("CRZ");
        builder.Property(e => e.DataHoraEmissao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_EMISSAO");
        // Required, non-Unicode and fixed at 2 characters, so the column is char(2) on SQL Server
        // and shorter values come back space-padded.
        builder.Property(e => e.DenominacaoDocumento)
            .IsRequired()
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("DENOMINACAO_DOCUMENTO");
        builder.Property(e => e.Ecf).HasColumnName("ECF");
        builder.Property(e => e.Gnf).HasColumnName("GNF");
        builder.Property(e => e.Grg).HasColumnName("GRG");
        builder.Property(e => e.IdCaixaCtrl).HasColumnName("ID_CAIXA_CTRL");
        builder.Property(e => e.IdEcf).HasColumnName("ID_ECF");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // When the property still holds its CLR default on insert, EF leaves the column out and
        // the database stores 1.
        builder.Property(e => e.LxStatusRegistro)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_STATUS_REGISTRO");

        builder.HasOne(d => d.IdCaixaCtrlNavigation).WithMany(p => p.LjvEcfOperacaos)
            .HasForeignKey(d => d.IdCaixaCtrl)
            .HasConstraintName("FK_LJV_ECF_OPERACAO_D741DAF8");

        // ClientSetNull sets IdEcf to null only on tracked dependents when an LjvEcf is deleted;
        // the database constraint itself takes no action.
        builder.HasOne(d => d.LjvEcf).WithMany(p => p.LjvEcfOperacaos)
            .HasForeignKey(d => d.IdEcf)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_ECF_OPERACAO_B77435A3");
    }
}
