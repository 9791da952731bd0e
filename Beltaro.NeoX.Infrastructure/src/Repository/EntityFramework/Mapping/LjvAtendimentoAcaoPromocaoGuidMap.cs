/*
 * Stores pairs of old and new values in LX_LJV, keyed by ValorNovo with a unique index on
 * ValorAntigo, so each old value maps to at most one new value and each new value to at most one
 * old one.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvAtendimentoAcaoPromocaoGuidMap : IEntityTypeConfiguration<LjvAtendimentoAcaoPromocaoGuid>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoAcaoPromocaoGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo)
                    .HasName("PK__LJV_ATEN__F75ACE38965AB642");
            builder.ToTable("LJV_ATENDIMENTO_ACAO_PROMOCAO_GUID", "LX_LJV");

            builder.HasIndex(e => e.ValorAntigo, "XAK_LJV_ATENDIMENTO_ACAO_PROMOCAO_GUID")
                .IsUnique()
                .HasFillFactor(80);

            // The database never generates ValorNovo, so each row must be inserted with it already
            // set.
            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");

            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
