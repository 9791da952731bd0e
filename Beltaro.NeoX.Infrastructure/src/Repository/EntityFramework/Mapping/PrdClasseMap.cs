/*
 * Maps PrdClasse to table PRD_CLASSE in schema LX_PRD, with IdClasse as its single key. Configure
 * names every column and bounds the two text columns. It also indexes each of the four foreign-key
 * columns and wires four relationships: one to a class group and three to mercadologico group
 * records. The key, index and constraint names set here replace the ones EF Core would generate.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Beltaro.NeoX.Domain.Abstraction.Enum;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdClasseMap : IEntityTypeConfiguration<PrdClasse>
    {
        public void Configure(EntityTypeBuilder<PrdClasse> builder)
        {
            builder.HasKey(e => e.IdClasse)
                .HasName("XPK_PRD_CLASSE");

            builder.ToTable("PRD_CLASSE", "LX_PRD");

            builder.HasIndex(e => e.IdGrupoClasse, "IX_ID_GRUPO_CLASSE");

            builder.HasIndex(e => e.IdPrdGrupoMercadologico, "IX_ID_PRD_GRUPO_MERCADOLOGICO");

            builder.HasIndex(e => e.IdPrdGrupoMercadologicoAux1, "IX_ID_PRD_GRUPO_MERCADOLOGICO_AUX1");

            builder.HasIndex(e => e.IdPrdGrupoMercadologicoAux2, "IX_ID_PRD_GRUPO_MERCADOLOGICO_AUX2");

            builder.Property(e => e.IdClasse)
                .HasColumnName("ID_CLASSE");

            builder.Property(e => e.CtrlEstoque)
                .HasColumnName("CTRL_ESTOQUE");

            // Required, non-Unicode and limited to 60 characters, so the description must be set
            // and must fit that length in a non-Unicode column.
            builder.Property(e => e.DescClasse)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CLASSE");

            builder.Property(e => e.IdGrupoClasse)
                .HasColumnName("ID_GRUPO_CLASSE");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdPrdGrupoMercadologico)
                .HasColumnName("ID_PRD_GRUPO_MERCADOLOGICO");

            builder.Property(e => e.IdPrdGrupoMercadologicoAux1)
                .HasColumnName("ID_PRD_GRUPO_MERCADOLOGICO_AUX1");

            builder.Property(e => e.IdPrdGrupoMercadologicoAux2)
                .HasColumnName("ID_PRD_GRUPO_MERCADOLOGICO_AUX2");

            builder.Property(e => e.Inativo).HasColumnName("INATIVO");

            // Fixed length with a maximum of 1 makes this a single-character, non-Unicode column
            // that must be set, and nothing here restricts which character it holds.
            builder.Property(e => e.LxIndicadorMercadoria)
                .IsRequired()
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("LX_INDICADOR_MERCADORIA");

            builder.Property(e => e.NumeroDecimais)
                .HasColumnName("NUMERO_DECIMAIS");

            builder.Property(e => e.SugestaoBeltaro)
                .HasColumnName("SUGESTAO_BELTARO");

            // The class-group link has no OnDelete, and neither do the two auxiliary links below,
            // so EF Core's default applies to each: cascade for a required foreign key, or
            // client-side set-null for an optional one.
            builder.HasOne(d => d.IdGrupoClasseNavigation)
                .WithMany(p => p.PrdClasses)
                .HasForeignKey(d => d.IdGrupoClasse)
                .HasConstraintName("FK_PRD_CLASSE_58234C30");

            // With ClientSetNull, deleting a tracked group record makes EF set
            // IdPrdGrupoMercadologico to null on the loaded classes, while the database constraint
            // gets no cascade.
            builder.HasOne(d => d.IdPrdGrupoMercadologicoNavigation)
                .WithMany(p => p.PrdClasseIdPrdGrupoMercadologicoNavigations)
                .HasForeignKey(d => d.IdPrdGrupoMercadologico)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_CLASSE_CBE5F3CF");

            // Each mercadologico link names its own inverse collection, which keeps the three
            // foreign keys apart as separate relationships on the principal side.
            builder.HasOne(d => d.IdPrdGrupoMercadologicoAux1Navigation)
                .WithMany(p => p.PrdClasseIdPrdGrupoMercadologicoAux1Navigations)
                .HasForeignKey(d => d.IdPrdGrupoMercadologicoAux1)
                .HasConstraintName("FK_PRD_CLASSE_9218B3B4");

            builder.HasOne(d => d.IdPrdGrupoMercadologicoAux2Navigation)
                .WithMany(p => p.PrdClasseIdPrdGrupoMercadologicoAux2Navigations)
                .HasForeignKey(d => d.IdPrdGrupoMercadologicoAux2)
                .HasConstraintName("FK_PRD_CLASSE_1B15F42E");
        }
    }
}
