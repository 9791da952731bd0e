/*
 * Maps another table of old-to-new value pairs in LX_LJV, keyed by ValorNovo, which the caller
 * must supply because it is never generated.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvAtendimentoAtributoGuidMap : IEntityTypeConfiguration<LjvAtendimentoAtributoGuid>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoAtributoGuid> builder)
        {
            builder.HasKey(e => e.ValorNovo)
                    .HasName("PK__LJV_ATEN__F75ACE38DBFE5E7A");
            builder.ToTable("LJV_ATENDIMENTO_ATRIBUTO_GUID", "LX_LJV");

            builder.Property(e => e.ValorNovo)
                .ValueGeneratedNever()
                .HasColumnName("VALOR_NOVO");

            // Unlike the LjvAtendimentoAcaoPromocaoGuid mapping, this one declares no unique index
            // on ValorAntigo, so the model lets several rows share one old value.
            builder.Property(e => e.ValorAntigo).HasColumnName("VALOR_ANTIGO");
        }
    }
}
