/*
 * Maps the FinBordero entity onto the LX_FIN.FIN_BORDERO table for Entity Framework Core. It sets
 * upper-case column names, SQL types for the two datetime columns and the varchar file name, and a
 * required link to the entity behind IdContaFinanceiraNavigation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinBorderoMap : IEntityTypeConfiguration<FinBordero>
{
    public void Configure(EntityTypeBuilder<FinBordero> builder)
    {
        // Naming the key constraint makes generated schema use XPK_FIN_BORDERO instead of EF
        // Core's default PK_ name.
        builder.HasKey(e => e.IdBordero).HasName("XPK_FIN_BORDERO");

        builder.ToTable("FIN_BORDERO", "LX_FIN");

        builder.Property(e => e.IdBordero).HasColumnName("ID_BORDERO");
        builder.Property(e => e.DataCriacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CRIACAO");
        builder.Property(e => e.DataProcessamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PROCESSAMENTO");
        builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.LxTipoBordero).HasColumnName("LX_TIPO_BORDERO");
        // With IsUnicode(false) this column becomes varchar(250), so characters outside its code
        // page cannot be stored.
        builder.Property(e => e.NomeArquivo)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("NOME_ARQUIVO");
        builder.Property(e => e.Processado).HasColumnName("PROCESSADO");

        // With ClientSetNull, deleting the referenced account nulls IdContaFinanceira only on
        // tracked borderos. The database constraint does not cascade, so untracked rows that still
        // point at the account make the delete fail.
        builder.HasOne(d => d.IdContaFinanceiraNavigation)
            .WithMany(p => p.FinBorderos)
            .HasForeignKey(d => d.IdContaFinanceira)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_BORDERO_D173CF9E");
    }
}
