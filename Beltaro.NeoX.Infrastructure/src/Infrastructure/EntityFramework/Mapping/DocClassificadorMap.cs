/*
 * Maps the DocClassificador entity to table DOC_CLASSIFICADOR in schema LX_DOC, names its primary
 * key constraint and gives each property an upper-case column name, all through the builder passed
 * to Configure.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    public class DocClassificadorMap : IEntityTypeConfiguration<DocClassificador>
    {
        public void Configure(EntityTypeBuilder<DocClassificador> builder)
        {
            builder.HasKey(e => e.IdDocClassificador)
                .HasName("XPK_DOC_CLASSIFICADOR");

            builder.ToTable("DOC_CLASSIFICADOR", "LX_DOC");

            builder.Property(e => e.IdDocClassificador).HasColumnName("ID_DOC_CLASSIFICADOR");
            // The description is capped at 60 characters and mapped as non-Unicode, which on SQL
            // Server means varchar(60) instead of nvarchar.
            builder.Property(e => e.DescDocClassificador)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_DOC_CLASSIFICADOR");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.LxAcessoControle).HasColumnName("LX_ACESSO_CONTROLE");
            builder.Property(e => e.UidTabela).HasColumnName("UID_TABELA");
        }
    }
}
