/*
 * Maps the filial entity onto table LX_TBC.TBC_FILIAL through the EF Core fluent API, and EF Core
 * calls Configure once while it builds the model. Configure sets the key, the indexes, the column
 * names and sizes, and four relationships. The key column also serves as the foreign key to
 * TbcFilialPfj, so each filial row shares its identity with one TbcFilialPfj row.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TbcFilialMap : IEntityTypeConfiguration<TbcFilial>
{
    public void Configure(EntityTypeBuilder<TbcFilial> builder)
    {
        // HasName gives the primary-key constraint a fixed name. Schema that EF generates
        // therefore matches the existing constraint name.
        builder.HasKey(e => e.IdFilialPfj).HasName("XPK_TBC_FILIAL");

        builder.ToTable("TBC_FILIAL", "LX_TBC");

        builder.HasIndex(e => e.IdAgrupadorRegraFilial, "IX_ID_AGRUPADOR_REGRA_FILIAL");

        // This is a SQL Server index option. Index pages are filled to 80% when built, which
        // leaves 20% free for later inserts.
        builder.HasIndex(e => e.IdCentroResultado, "IX_ID_CENTRO_RESULTADO").HasFillFactor(80);

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdMatrizContabilPfj, "IX_ID_MATRIZ_CONTABIL_PFJ");

        // ValueGeneratedNever makes the caller set the key before insert. The value must match an
        // existing TbcFilialPfj key, because this column is also the one-to-one foreign key.
        builder.Property(e => e.IdFilialPfj)
            .ValueGeneratedNever()
            .HasColumnName("ID_FILIAL_PFJ");
        // This is a non-Unicode fixed char(18), and the database pads shorter codes with spaces.
        // The SQL default takes effect only when EF leaves the column out of the insert, as it
        // does for a null string.
        builder.Property(e => e.CodigoFilial)
            .HasMaxLength(18)
            .IsUnicode(false)
            .IsFixedLength()
            .HasDefaultValueSql("((0))")
            .HasColumnName("CODIGO_FILIAL");
        builder.Property(e => e.IdAgrupadorRegraFilial).HasColumnName("ID_AGRUPADOR_REGRA_FILIAL");
        builder.Property(e => e.IdCentroResultado).HasColumnName("ID_CENTRO_RESULTADO");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMatrizContabilPfj).HasColumnName("ID_MATRIZ_CONTABIL_PFJ");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaHubfiscal).HasColumnName("INDICA_HUBFISCAL");
        builder.Property(e => e.IndicaHubfiscalAtualizado).HasColumnName("INDICA_HUBFISCAL_ATUALIZADO");
        builder.Property(e => e.IndicaLoja).HasColumnName("INDICA_LOJA");
        builder.Property(e => e.IndicaMatrizContabil).HasColumnName("INDICA_MATRIZ_CONTABIL");
        builder.Property(e => e.NomeFilial)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NOME_FILIAL");

        builder.HasOne(d => d.LcfAgrupadorRegraFilial).WithMany(p => p.TbcFilials)
            .HasForeignKey(d => d.IdAgrupadorRegraFilial)
            .HasConstraintName("FK_TBC_FILIAL_C8261B03");

        // Shared-primary-key one-to-one: the dependent's key column is the foreign key, so no
        // separate column links the two.
        builder.HasOne(d => d.TbcFilialPfj).WithOne(p => p.TbcFilial)
            .HasForeignKey<TbcFilial>(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TBC_FILIAL_AB8CEA6B");

        // With ClientSetNull the database gets no cascade action. Deleting the principal only
        // nulls this foreign key on filials that the context is tracking.
        builder.HasOne(d => d.TbcMelravia).WithMany(p => p.TbcFilials)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TBC_FILIAL_E81A3D2A");

        builder.HasOne(d => d.TbcMatrizContabilPfj).WithMany(p => p.TbcMatrizContabilPfjs)
            .HasForeignKey(d => d.IdMatrizContabilPfj)
            .HasConstraintName("FK_TBC_FILIAL_6A017D1D");
    }
}
