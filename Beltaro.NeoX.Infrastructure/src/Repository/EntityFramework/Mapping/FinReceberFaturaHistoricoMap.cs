/*
 * Maps fatura history entries onto LX_FIN.FIN_RECEBER_FATURA_HISTORICO. Each row has a timestamp,
 * an Anotacao text, a Responsavel name and the ids of the fatura and user. Only the fatura link is
 * configured as a relationship.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinReceberFaturaHistoricoMap : IEntityTypeConfiguration<FinReceberFaturaHistorico>
{
    public void Configure(EntityTypeBuilder<FinReceberFaturaHistorico> builder)
    {
        builder.HasKey(e => e.IdFinReceberFaturaHistorico).HasName("PK_LX_FIN.FIN_RECEBER_FATURA_HISTORICO");

        builder.ToTable("FIN_RECEBER_FATURA_HISTORICO", "LX_FIN");

        builder.HasIndex(e => e.IdReceberFatura, "IX_ID_RECEBER_FATURA").HasFillFactor(80);

        // IdUsuario is indexed for lookups but has no relationship or constraint configured here.
        builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO").HasFillFactor(80);

        builder.Property(e => e.IdFinReceberFaturaHistorico).HasColumnName("ID_FIN_RECEBER_FATURA_HISTORICO");
        // Non-Unicode with max length 80 gives varchar(80), so longer notes fail on save;
        // Responsavel is limited the same way to 60.
        builder.Property(e => e.Anotacao)
            .HasMaxLength(80)
            .IsUnicode(false)
            .HasColumnName("ANOTACAO");
        builder.Property(e => e.Data)
            .HasColumnType("datetime")
            .HasColumnName("DATA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReceberFatura).HasColumnName("ID_RECEBER_FATURA");
        builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
        builder.Property(e => e.Responsavel)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("RESPONSAVEL");

        // Without OnDelete, deleting a fatura follows EF's default behaviour, which depends on
        // whether IdReceberFatura is nullable.
        builder.HasOne(d => d.IdReceberFaturaNavigation).WithMany(p => p.FinReceberFaturaHistoricos)
            .HasForeignKey(d => d.IdReceberFatura)
            .HasConstraintName("FK_FIN_RECEBER_FATURA_FB684D72");
    }
}
