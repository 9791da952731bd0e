/*
 * Maps PrdInstrucaoLavagem onto LX_PRD.PRD_INSTRUCAO_LAVAGEM for EF Core as a one-to-one extension
 * of an attribute row. Its primary key IdInstrucaoLavagemAtributo is also its foreign key, so each
 * attribute has at most one row here.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdInstrucaoLavagemMap : IEntityTypeConfiguration<PrdInstrucaoLavagem>
    {
        public void Configure(EntityTypeBuilder<PrdInstrucaoLavagem> builder)
        {
            builder.HasKey(e => e.IdInstrucaoLavagemAtributo)
            .HasName("XPK_PRD_INSTRUCAO_LAVAGEM");

            builder.ToTable("PRD_INSTRUCAO_LAVAGEM", "LX_PRD");

            builder.HasIndex(e => e.IdInstrucaoLavagemAtributo, "IX_ID_INSTRUCAO_LAVAGEM_ATRIBUTO");

            // The caller must supply this key, the id of the linked attribute, because EF Core is
            // told never to generate it.
            builder.Property(e => e.IdInstrucaoLavagemAtributo)
            .ValueGeneratedNever()
            .HasColumnName("ID_INSTRUCAO_LAVAGEM_ATRIBUTO");

            builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");

            builder.HasOne(d => d.IdInstrucaoLavagemAtributoNavigation)
            .WithOne(p => p.PrdInstrucaoLavagem)
            .HasForeignKey<PrdInstrucaoLavagem>(d => d.IdInstrucaoLavagemAtributo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_PRD_INSTRUCAO_LAVA_F9BF8423");
        }
    }
}
