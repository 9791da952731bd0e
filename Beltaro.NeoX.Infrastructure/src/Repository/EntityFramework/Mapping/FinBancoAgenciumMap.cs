/*
 * Maps bank agencies to LX_FIN.FIN_BANCO_AGENCIA, linking each agency to its FinBanco through
 * IdBanco and listing it in that bank's FinBancoAgencia collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinBancoAgenciumMap : IEntityTypeConfiguration<FinBancoAgencium>
{
    public void Configure(EntityTypeBuilder<FinBancoAgencium> builder)
    {
        builder.HasKey(e => e.IdBancoAgencia).HasName("XPK_FIN_BANCO_AGENCIA");

        builder.ToTable("FIN_BANCO_AGENCIA", schema: "LX_FIN");

        builder.HasIndex(e => e.IdBanco, "IX_ID_BANCO");

        // Uniqueness is per bank: agency code "0001" can exist once under bank 1 and again under
        // bank 2, but a second "0001" under bank 1 fails on insert.
        builder.HasIndex(e => new { e.CodAgencia, e.IdBanco }, "XAKFIN_AGENCIA").IsUnique();

        builder.HasIndex(e => e.IdBanco, "XIE1_FIN_BANCO_AGENCIA");

        builder.Property(e => e.IdBancoAgencia).HasColumnName("ID_BANCO_AGENCIA");
        // IsUnicode(false) with max length 10 gives a required varchar(10) on SQL Server, so
        // longer codes are rejected by the column.
        builder.Property(e => e.CodAgencia)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_AGENCIA");
        builder.Property(e => e.DigitoAgencia)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("DIGITO_AGENCIA");
        builder.Property(e => e.IdBanco).HasColumnName("ID_BANCO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.NomeAgencia)
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("NOME_AGENCIA");

        // No OnDelete here, so the delete behavior comes from EF Core convention and the
        // nullability of IdBanco.
        builder.HasOne(d => d.IdBancoNavigation).WithMany(p => p.FinBancoAgencia)
            .HasForeignKey(d => d.IdBanco)
            .HasConstraintName("FK_FIN_BANCO_AGENCIA_27900809");
    }
}
