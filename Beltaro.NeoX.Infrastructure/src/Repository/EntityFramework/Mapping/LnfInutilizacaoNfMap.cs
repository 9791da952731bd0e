/*
 * Maps LnfInutilizacaoNf to table LX_LNF.LNF_INUTILIZACAO_NF for Entity Framework Core, setting
 * its key, column names, indexes, a status default and its parent link.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfInutilizacaoNfMap : IEntityTypeConfiguration<LnfInutilizacaoNf>
    {
        public void Configure(EntityTypeBuilder<LnfInutilizacaoNf> builder)
        {
            builder.HasKey(e => e.IdInutilizacaoNf)
                .HasName("XPK_LNF_INUTILIZACAO_NF");

            builder.ToTable("LNF_INUTILIZACAO_NF", "LX_LNF");

            builder.HasIndex(e => e.IdInutilizacao, "IX_ID_INUTILIZACAO");

            // The database rejects a second row with the same IdBeltaro, IdInutilizacao and
            // NfNumero when it is saved.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdInutilizacao, e.NfNumero }, "XAK1_LNF_INUTILIZACAO_NF")
                .IsUnique();

            builder.Property(e => e.IdInutilizacaoNf)
                .HasColumnName("ID_INUTILIZACAO_NF");
            builder.Property(e => e.IdInutilizacao).HasColumnName("ID_INUTILIZACAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            // With ValueGeneratedNever, EF writes this property on every insert, so the default of
            // 1 applies only to inserts that omit the column.
            builder.Property(e => e.LxStatusIntegracaoFiscal)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_STATUS_INTEGRACAO_FISCAL")
                .ValueGeneratedNever();
            builder.Property(e => e.NfNumero).HasColumnName("NF_NUMERO");

            // Each row points to one parent through IdInutilizacao, and the parent lists its rows
            // in LnfInutilizacaoNfs.
            builder.HasOne(d => d.IdInutilizacaoNavigation).WithMany(p => p.LnfInutilizacaoNfs)
                .HasForeignKey(d => d.IdInutilizacao)
                .HasConstraintName("FK_LNF_INUTILIZACAO_N_7E731C2F");
        }
    }
}
