/*
 * Maps StkLojaSortimentoFiltroLoja onto LX_STK.STK_LOJA_SORTIMENTO_FILTRO_LOJA. Each row carries
 * six foreign keys: IdLoja, IdLojaEspelho and four sortimento keys (plain, Ideal, Maximo, Minimo).
 * Every key gets its own single-column index and its own relationship, and each relationship is
 * paired with a separately named collection on the principal side. Only the two loja relationships
 * set a delete rule explicitly.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkLojaSortimentoFiltroLojaMap : IEntityTypeConfiguration<StkLojaSortimentoFiltroLoja>
    {
        public void Configure(EntityTypeBuilder<StkLojaSortimentoFiltroLoja> builder)
        {
            builder.HasKey(e => e.IdLojaSortimentoFiltroLoja)
                .HasName("XPK_STK_LOJA_SORTIMENTO_FILTRO_LOJA");

            builder.ToTable("STK_LOJA_SORTIMENTO_FILTRO_LOJA", "LX_STK");

            // There is one index per foreign key, so a lookup or join from any of the six
            // principals can seek on its own column instead of scanning the table.
            builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

            builder.HasIndex(e => e.IdLojaEspelho, "IX_ID_LOJA_ESPELHO");

            builder.HasIndex(e => e.IdLojaSortimento, "IX_ID_LOJA_SORTIMENTO");

            builder.HasIndex(e => e.IdLojaSortimentoIdeal, "IX_ID_LOJA_SORTIMENTO_IDEAL");

            builder.HasIndex(e => e.IdLojaSortimentoMaximo, "IX_ID_LOJA_SORTIMENTO_MAXIMO");

            builder.HasIndex(e => e.IdLojaSortimentoMinimo, "IX_ID_LOJA_SORTIMENTO_MINIMO");

            builder.Property(e => e.IdLojaSortimentoFiltroLoja).HasColumnName("ID_LOJA_SORTIMENTO_FILTRO_LOJA");

            builder.Property(e => e.CoberturaEmDiasLoja).HasColumnName("COBERTURA_EM_DIAS_LOJA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

            builder.Property(e => e.IdLojaEspelho).HasColumnName("ID_LOJA_ESPELHO");

            builder.Property(e => e.IdLojaSortimento).HasColumnName("ID_LOJA_SORTIMENTO");

            builder.Property(e => e.IdLojaSortimentoIdeal).HasColumnName("ID_LOJA_SORTIMENTO_IDEAL");

            builder.Property(e => e.IdLojaSortimentoMaximo).HasColumnName("ID_LOJA_SORTIMENTO_MAXIMO");

            builder.Property(e => e.IdLojaSortimentoMinimo).HasColumnName("ID_LOJA_SORTIMENTO_MINIMO");

            // ClientSetNull: deleting a tracked principal sets IdLoja to null on the tracked
            // dependents in memory, and the database does not cascade. Any untracked row that
            // still references the principal makes the delete fail on this foreign key.
            builder.HasOne(d => d.IdLojaNavigation)
                .WithMany(p => p.StkLojaSortimentoFiltroLojaIdLojaNavigations)
                .HasForeignKey(d => d.IdLoja)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_BFF65092")
                .OnDelete(DeleteBehavior.ClientSetNull);

            // IdLojaEspelho follows the same delete rule, but independently. Deleting the
            // principal behind IdLoja leaves IdLojaEspelho untouched, even when both keys hold the
            // same value.
            builder.HasOne(d => d.IdLojaEspelhoNavigation)
                .WithMany(p => p.StkLojaSortimentoFiltroLojaIdLojaEspelhoNavigations)
                .HasForeignKey(d => d.IdLojaEspelho)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_9ED7ED33")
                .OnDelete(DeleteBehavior.ClientSetNull);

            // Each relationship names its own inverse collection, because with several foreign
            // keys on one dependent EF cannot tell on its own which navigation pairs with which
            // key. The four sortimento relationships leave OnDelete at EF's default, which depends
            // on whether each key is nullable.
            builder.HasOne(d => d.IdLojaSortimentoNavigation)
                .WithMany(p => p.StkLojaSortimentoFiltroLojaIdLojaSortimentoNavigations)
                .HasForeignKey(d => d.IdLojaSortimento)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_3D0A466F");

            builder.HasOne(d => d.IdLojaSortimentoIdealNavigation)
                .WithMany(p => p.StkLojaSortimentoFiltroLojaIdLojaSortimentoIdealNavigations)
                .HasForeignKey(d => d.IdLojaSortimentoIdeal)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_B287CD3A");

            builder.HasOne(d => d.IdLojaSortimentoMaximoNavigation)
                .WithMany(p => p.StkLojaSortimentoFiltroLojaIdLojaSortimentoMaximoNavigations)
                .HasForeignKey(d => d.IdLojaSortimentoMaximo)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_D1B76484");

            builder.HasOne(d => d.IdLojaSortimentoMinimoNavigation)
                .WithMany(p => p.StkLojaSortimentoFiltroLojaIdLojaSortimentoMinimoNavigations)
                .HasForeignKey(d => d.IdLojaSortimentoMinimo)
                .HasConstraintName("FK_STK_LOJA_SORTIMENT_7D443D0D");
        }
    }
}
