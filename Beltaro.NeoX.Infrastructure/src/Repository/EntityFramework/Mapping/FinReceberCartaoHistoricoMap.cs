/*
 * Configures how EF Core maps FinReceberCartaoHistorico onto table
 * LX_FIN.FIN_RECEBER_CARTAO_HISTORICO. Configure sets a named key, two indexes, each column's
 * name, type and length, and a many-to-one link through IdReceberCartao to FinReceberCartao. On
 * that side, the FinReceberCartaoHistoricos collection holds the history rows that point at it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinReceberCartaoHistoricoMap : IEntityTypeConfiguration<FinReceberCartaoHistorico>
    {
        public void Configure(EntityTypeBuilder<FinReceberCartaoHistorico> builder)
        {
            builder.HasKey(e => e.IdFinReceberCartaoHistorico)
                .HasName("PK_LX_FIN.FIN_RECEBER_CARTAO_HISTORICO");

            builder.ToTable("FIN_RECEBER_CARTAO_HISTORICO", "LX_FIN");

            // Fill factor 80 tells SQL Server to fill index leaf pages only to 80 percent when the
            // index is built, leaving room for later inserts.
            builder.HasIndex(e => e.IdReceberCartao, "IX_ID_RECEBER_CARTAO")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO")
                .HasFillFactor(80);

            builder.Property(e => e.IdFinReceberCartaoHistorico).HasColumnName("ID_FIN_RECEBER_CARTAO_HISTORICO");

            // Non-Unicode with length 80 maps to varchar(80), so SQL Server rejects longer text on
            // save instead of storing it.
            builder.Property(e => e.Anotacao)
                .HasMaxLength(80)
                .IsUnicode(false)
                .HasColumnName("ANOTACAO");

            builder.Property(e => e.Data)
                .HasColumnType("datetime")
                .HasColumnName("DATA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdReceberCartao).HasColumnName("ID_RECEBER_CARTAO");

            builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");

            builder.Property(e => e.Responsavel)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("RESPONSAVEL");

            builder.HasOne(d => d.IdReceberCartaoNavigation).WithMany(p => p.FinReceberCartaoHistoricos)
                .HasForeignKey(d => d.IdReceberCartao)
                .HasConstraintName("FK_FIN_RECEBER_CARTAO_1E5940D4");
        }
    }
}
