/*
 * Maps the credit-notice history entity onto LX_FIN.FIN_AVISO_CREDITO_HISTORICO and links each
 * history row to one credit notice, whose FinAvisoCreditoHistoricos collection holds those rows.
 * Two named indexes support lookups by notice and by user.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinAvisoCreditoHistoricoMap : IEntityTypeConfiguration<FinAvisoCreditoHistorico>
    {
        public void Configure(EntityTypeBuilder<FinAvisoCreditoHistorico> builder)
        {
            builder.HasKey(e => e.IdFinAvisoCreditoHistorico).HasName("PK_LX_FIN.FIN_AVISO_CREDITO_HISTORICO");

            builder.ToTable("FIN_AVISO_CREDITO_HISTORICO", "LX_FIN");

            // A fill factor of 80 leaves about a fifth of each index leaf page free when the index
            // is built, which reduces page splits as history rows are inserted.
            builder.HasIndex(e => e.IdAvisoCredito, "IX_ID_AVISO_CREDITO").HasFillFactor(80);

            builder.HasIndex(e => e.IdUsuario, "IX_ID_USUARIO").HasFillFactor(80);

            builder.Property(e => e.IdFinAvisoCreditoHistorico).HasColumnName("ID_FIN_AVISO_CREDITO_HISTORICO");
            builder.Property(e => e.Anotacao)
                .HasMaxLength(80)
                .IsUnicode(false)
                .HasColumnName("ANOTACAO");
            // Unlike the smalldatetime columns in the transaction map, datetime keeps sub-second
            // precision to roughly three milliseconds.
            builder.Property(e => e.Data)
                .HasColumnType("datetime")
                .HasColumnName("DATA");
            builder.Property(e => e.IdAvisoCredito).HasColumnName("ID_AVISO_CREDITO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdUsuario).HasColumnName("ID_USUARIO");
            builder.Property(e => e.Responsavel)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("RESPONSAVEL");

            // IdAvisoCredito is both this foreign key and the column of IX_ID_AVISO_CREDITO, so
            // loading a notice's history can use that index.
            builder.HasOne(d => d.IdAvisoCreditoNavigation)
                .WithMany(p => p.FinAvisoCreditoHistoricos)
                .HasForeignKey(d => d.IdAvisoCredito)
                .HasConstraintName("FK_FIN_AVISO_CREDITO__0512ECD3");
        }
    }
}
