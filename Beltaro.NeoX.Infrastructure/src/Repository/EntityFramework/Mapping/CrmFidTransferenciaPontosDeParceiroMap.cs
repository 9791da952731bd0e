/*
 * Maps a record of points brought in from a partner program onto
 * LX_CRM.CRM_FID_TRANSFERENCIA_PONTOS_DE_PARCEIRO for EF Core. Configure declares a single-column
 * key, lookup indexes on each foreign key, a unique alternate key, and the column names and SQL
 * types. It also declares three foreign keys: to the loyalty customer, to the partner-side
 * customer and to the partner program. EF Core applies it once while the model is built.
 */
using System.Data.Common;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.SqlServer.Infrastructure;
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.NeoX.Entity;

#nullable disable
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidTransferenciaPontosDeParceiroMap : IEntityTypeConfiguration<CrmFidTransferenciaPontosDeParceiro>
    {
        public void Configure(EntityTypeBuilder<CrmFidTransferenciaPontosDeParceiro> builder)
        {
            builder.HasKey(e => e.IdTransferenciaDeParceiro).HasName("XPK_CRM_FID_TRANSFERENCIA_PONTOS_DE_PARCEIRO");

            builder.ToTable("CRM_FID_TRANSFERENCIA_PONTOS_DE_PARCEIRO", "LX_CRM");

            builder.HasIndex(e => e.IdClienteFidelidade, "IX_ID_CLIENTE_FIDELIDADE");

            builder.HasIndex(e => e.IdClienteParceiro, "IX_ID_CLIENTE_PARCEIRO");

            builder.HasIndex(e => e.IdParceiroPrograma, "IX_ID_PARCEIRO_PROGRAMA");

            // Unique per IdBeltaro, partner program and partner transaction number, so the same
            // partner transaction cannot be recorded twice; a repeat insert fails with a
            // unique-key violation.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdParceiroPrograma, e.NumeroTransacaoParceiro }, "XAK1_CRM_FID_TRANSFERENCIA_PONTOS_DE_PARCEIRO").IsUnique();

            builder.Property(e => e.IdTransferenciaDeParceiro).HasColumnName("ID_TRANSFERENCIA_DE_PARCEIRO");
            // SQL Server datetime keeps about 1/300 of a second and starts in 1753, so a DateTime
            // written here may read back slightly rounded, and earlier dates fail.
            builder.Property(e => e.DataLancamentoExtrato)
                .HasColumnType("datetime")
                .HasColumnName("DATA_LANCAMENTO_EXTRATO");
            builder.Property(e => e.DataMovimento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_MOVIMENTO");
            // No max length, so with IsUnicode(false) the column is varchar(max).
            builder.Property(e => e.DescricaoTransacaoParceiro)
                .IsUnicode(false)
                .HasColumnName("DESCRICAO_TRANSACAO_PARCEIRO");
            builder.Property(e => e.IdClienteFidelidade).HasColumnName("ID_CLIENTE_FIDELIDADE");
            builder.Property(e => e.IdClienteParceiro).HasColumnName("ID_CLIENTE_PARCEIRO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdParceiroPrograma).HasColumnName("ID_PARCEIRO_PROGRAMA");
            // varchar(50): a longer value makes SQL Server reject the save. The same limit applies
            // inside the unique alternate key declared above.
            builder.Property(e => e.NumeroTransacaoParceiro)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("NUMERO_TRANSACAO_PARCEIRO");
            builder.Property(e => e.Pontos).HasColumnName("PONTOS");

            // No OnDelete is set on this link or the next, so EF's convention chooses the
            // behaviour. Deletes cascade when the foreign key property is non-nullable and use
            // ClientSetNull when it is nullable.
            builder.HasOne(d => d.IdClienteFidelidadeNavigation).WithMany(p => p.CrmFidTransferenciaPontosDeParceiros)
                .HasForeignKey(d => d.IdClienteFidelidade)
                .HasConstraintName("FK_CRM_FID_TRANSFEREN_5B529B56");

            builder.HasOne(d => d.IdClienteParceiroNavigation).WithMany(p => p.CrmFidTransferenciaPontosDeParceiros)
                .HasForeignKey(d => d.IdClienteParceiro)
                .HasConstraintName("FK_CRM_FID_TRANSFEREN_87243866");

            // Unlike the two customer links, this one fixes ClientSetNull: deleting a tracked
            // partner program clears IdParceiroPrograma on loaded rows, and the database does no
            // cascade.
            builder.HasOne(d => d.IdParceiroProgramaNavigation).WithMany(p => p.CrmFidTransferenciaPontosDeParceiros)
                .HasForeignKey(d => d.IdParceiroPrograma)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_TRANSFEREN_B1C5C0A9");
        }
    }
}
