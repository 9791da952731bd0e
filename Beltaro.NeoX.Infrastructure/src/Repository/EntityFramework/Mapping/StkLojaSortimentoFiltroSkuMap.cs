/*
 * Maps StkLojaSortimentoFiltroSku onto table LX_STK.STK_LOJA_SORTIMENTO_FILTRO_SKU for EF Core. It
 * sets the key, the column names, the decimal types, the indexes and four many-to-one links keyed
 * by IdArtigo, IdAtributo, IdLojaSortimento and IdSku. EF Core calls Configure while it builds the
 * model. The SQL it generates for queries and saves uses these table, column and constraint names,
 * so they must match the database.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkLojaSortimentoFiltroSkuMap : IEntityTypeConfiguration<StkLojaSortimentoFiltroSku>
    {
        public void Configure(EntityTypeBuilder<StkLojaSortimentoFiltroSku> builder)
        {
            // The primary key is a single column. HasName only names the key constraint, which
            // matters when EF Core creates or migrates the schema.
            builder.HasKey(e => e.IdLojaSortimentoFiltroSku)
                .HasName("XPK_STK_LOJA_SORTIMENTO_FILTRO_SKU");

            builder.ToTable("STK_LOJA_SORTIMENTO_FILTRO_SKU", "LX_STK");

            // Each foreign key column gets its own named index, so finding the filter rows of one
            // parent row goes through an index.
            builder.HasIndex(e => e.IdArtigo, "IX_ID_ARTIGO");

            builder.HasIndex(e => e.IdAtributo, "IX_ID_ATRIBUTO");

            builder.HasIndex(e => e.IdLojaSortimento, "IX_ID_LOJA_SORTIMENTO");

            builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

            builder.Property(e => e.IdLojaSortimentoFiltroSku).HasColumnName("ID_LOJA_SORTIMENTO_FILTRO_SKU");

            builder.Property(e => e.IdArtigo).HasColumnName("ID_ARTIGO");

            builder.Property(e => e.IdAtributo).HasColumnName("ID_ATRIBUTO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLojaSortimento).HasColumnName("ID_LOJA_SORTIMENTO");

            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

            builder.Property(e => e.IndicaExclusao).HasColumnName("INDICA_EXCLUSAO");

            builder.Property(e => e.LxOperador).HasColumnName("LX_OPERADOR");

            // Because of the default SQL, EF Core leaves this column out of the INSERT when the
            // property holds its CLR default, and the database fills in 0.
            builder.Property(e => e.OrdemFiltro)
                .HasColumnName("ORDEM_FILTRO")
                .HasDefaultValueSql("((0))");

            // numeric(15, 5) keeps ten digits before the point and five after, so the largest
            // value it can store is 9999999999.99999.
            builder.Property(e => e.QtdeIdeal).HasColumnName("QTDE_IDEAL").HasColumnType("numeric(15, 5)");

            builder.Property(e => e.QtdeMaximo).HasColumnName("QTDE_MAXIMO").HasColumnType("numeric(15, 5)");

            builder.Property(e => e.QtdeMinimo).HasColumnName("QTDE_MINIMO").HasColumnType("numeric(15, 5)");

            builder.HasOne(d => d.IdArtigoNavigation).WithMany(p => p.StkLojaSortimentoFiltroSkus)
                .HasForeignKey(d => d.IdArtigo)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_77E77C05");

            builder.HasOne(d => d.IdAtributoNavigation).WithMany(p => p.StkLojaSortimentoFiltroSkus)
                .HasForeignKey(d => d.IdAtributo)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_DCC67ACE");

            builder.HasOne(d => d.IdLojaSortimentoNavigation).WithMany(p => p.StkLojaSortimentoFiltroSkus)
                .HasForeignKey(d => d.IdLojaSortimento)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_09DBBEFD");

            // Only the SKU link cascades. Deleting a SKU also deletes its tracked filter rows, and
            // a generated constraint uses ON DELETE CASCADE. The other three links take EF Core's
            // default delete rule from their nullability.
            builder.HasOne(d => d.IdSkuNavigation).WithMany(p => p.StkLojaSortimentoFiltroSkus)
                .HasForeignKey(d => d.IdSku)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_DE69D47B");
        }
    }
}
