/*
 * Maps LnfNotaFiscalAtendimento to table LNF_NOTA_FISCAL_ATENDIMENTO in schema LX_LNF. Each row
 * links, through three foreign keys, the entities behind IdNotaFiscalEntrada, IdNotaFiscalSaida
 * and ExIdAtendimento.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalAtendimentoMap : IEntityTypeConfiguration<LnfNotaFiscalAtendimento>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalAtendimento> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalAtendimento).HasName("XPK_LNF_NOTA_FISCAL_ATENDIMENTO");

        builder.ToTable("LNF_NOTA_FISCAL_ATENDIMENTO", "LX_LNF");

        // A fill factor of 95 leaves about 5% free space in each index leaf page when the index is
        // built or rebuilt.
        builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA").HasFillFactor(95);

        builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA").HasFillFactor(95);

        builder.Property(e => e.IdNotaFiscalAtendimento).HasColumnName("ID_NOTA_FISCAL_ATENDIMENTO");
        builder.Property(e => e.ExIdAtendimento).HasColumnName("EX_ID_ATENDIMENTO");
        builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");
        builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");

        // Unlike the relations in the other maps, these two cascade, so deleting either note also
        // deletes its linking rows in this table.
        builder.HasOne(d => d.LnfNotaFiscalEntrada).WithMany(p => p.LnfNotaFiscalAtendimentos)
            .HasForeignKey(d => d.IdNotaFiscalEntrada)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_AT_F80F6739");

        builder.HasOne(d => d.LnfNotaFiscalSaida).WithMany(p => p.LnfNotaFiscalAtendimentos)
            .HasForeignKey(d => d.IdNotaFiscalSaida)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_AT_7679E3E3");

        // No delete behavior or constraint name is given, so both follow EF Core conventions:
        // cascade if the foreign key is required, client set-null if it is optional, and a
        // generated constraint name.
        builder.HasOne(d => d.ExIdAtendimentoNavigation).WithMany(p => p.LnfNotaFiscalAtendimentos)
            .HasForeignKey(d => d.ExIdAtendimento);
    }
}
