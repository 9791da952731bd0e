/*
 * Configures how Entity Framework Core maps PrdSkuNve onto table PRD_SKU_NVE in schema LX_PRD: its
 * key, indexes, column names and relationships. Eight attribute slots and eight specification
 * slots each hold a foreign key to a principal entity, and each principal exposes a separate
 * collection of the SKU rows that reference it through that slot. IdSku is both the primary key
 * and a one-to-one foreign key to the SKU entity, so each SKU has at most one row here. EF Core
 * calls Configure while building the model, and each statement only adds metadata to the builder.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Mapeamento Fluente: EntityTypeConfiguration: Class PRD_SKU_NVE
    /// </summary>
    public class PrdSkuNveMap : IEntityTypeConfiguration<PrdSkuNve>
    {
        /// <summary>
        /// Mapeamento Fluente
        /// </summary>
        /// <param name="builder">Configurations Entity Framework</param>
        public void Configure(EntityTypeBuilder<PrdSkuNve> builder)
        {
            // The key is given an explicit constraint name, so migrations emit XPK_PRD_SKU_NVE
            // instead of a convention-generated name.
            builder.HasKey(e => e.IdSku)
                .HasName("XPK_PRD_SKU_NVE");

            // The schema argument matters because the table lives in LX_PRD, not the default
            // schema.
            builder.ToTable("PRD_SKU_NVE", "LX_PRD");

            // Each index has an explicit database name and no IsUnique call, so all of them are
            // non-unique and renaming one changes the migration DDL.
            builder.HasIndex(e => e.IdNveAtributo1, "IX_ID_NVE_ATRIBUTO_1");

            builder.HasIndex(e => e.IdNveAtributo2, "IX_ID_NVE_ATRIBUTO_2");

            builder.HasIndex(e => e.IdNveAtributo3, "IX_ID_NVE_ATRIBUTO_3");

            builder.HasIndex(e => e.IdNveAtributo4, "IX_ID_NVE_ATRIBUTO_4");

            builder.HasIndex(e => e.IdNveAtributo5, "IX_ID_NVE_ATRIBUTO_5");

            builder.HasIndex(e => e.IdNveAtributo6, "IX_ID_NVE_ATRIBUTO_6");

            builder.HasIndex(e => e.IdNveAtributo7, "IX_ID_NVE_ATRIBUTO_7");

            builder.HasIndex(e => e.IdNveAtributo8, "IX_ID_NVE_ATRIBUTO_8");

            builder.HasIndex(e => e.IdNveEspecificacao1, "IX_ID_NVE_ESPECIFICACAO_1");

            builder.HasIndex(e => e.IdNveEspecificacao2, "IX_ID_NVE_ESPECIFICACAO_2");

            builder.HasIndex(e => e.IdNveEspecificacao3, "IX_ID_NVE_ESPECIFICACAO_3");

            builder.HasIndex(e => e.IdNveEspecificacao4, "IX_ID_NVE_ESPECIFICACAO_4");

            builder.HasIndex(e => e.IdNveEspecificacao5, "IX_ID_NVE_ESPECIFICACAO_5");

            builder.HasIndex(e => e.IdNveEspecificacao6, "IX_ID_NVE_ESPECIFICACAO_6");

            builder.HasIndex(e => e.IdNveEspecificacao7, "IX_ID_NVE_ESPECIFICACAO_7");

            builder.HasIndex(e => e.IdNveEspecificacao8, "IX_ID_NVE_ESPECIFICACAO_8");

            // This index is declared in addition to the primary key on the same column, so a
            // generated migration creates it as a separate index.
            builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

            // ValueGeneratedNever means the database does not supply IdSku; the caller must set it
            // to the owning SKU's id before insert, for example 42 for the SKU whose id is 42.
            builder.Property(e => e.IdSku)
                .ValueGeneratedNever()
                .HasColumnName("ID_SKU");

            // IdBeltaro is only renamed; no index or relationship is configured for it here.
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // Slot numbers in property names match the numeric suffix in column names, from 1 to
            // 8, for both attribute and specification columns.
            builder.Property(e => e.IdNveAtributo1).HasColumnName("ID_NVE_ATRIBUTO_1");

            builder.Property(e => e.IdNveAtributo2).HasColumnName("ID_NVE_ATRIBUTO_2");

            builder.Property(e => e.IdNveAtributo3).HasColumnName("ID_NVE_ATRIBUTO_3");

            builder.Property(e => e.IdNveAtributo4).HasColumnName("ID_NVE_ATRIBUTO_4");

            builder.Property(e => e.IdNveAtributo5).HasColumnName("ID_NVE_ATRIBUTO_5");

            builder.Property(e => e.IdNveAtributo6).HasColumnName("ID_NVE_ATRIBUTO_6");

            builder.Property(e => e.IdNveAtributo7).HasColumnName("ID_NVE_ATRIBUTO_7");

            builder.Property(e => e.IdNveAtributo8).HasColumnName("ID_NVE_ATRIBUTO_8");

            builder.Property(e => e.IdNveEspecificacao1).HasColumnName("ID_NVE_ESPECIFICACAO_1");

            builder.Property(e => e.IdNveEspecificacao2).HasColumnName("ID_NVE_ESPECIFICACAO_2");

            builder.Property(e => e.IdNveEspecificacao3).HasColumnName("ID_NVE_ESPECIFICACAO_3");

            builder.Property(e => e.IdNveEspecificacao4).HasColumnName("ID_NVE_ESPECIFICACAO_4");

            builder.Property(e => e.IdNveEspecificacao5).HasColumnName("ID_NVE_ESPECIFICACAO_5");

            builder.Property(e => e.IdNveEspecificacao6).HasColumnName("ID_NVE_ESPECIFICACAO_6");

            builder.Property(e => e.IdNveEspecificacao7).HasColumnName("ID_NVE_ESPECIFICACAO_7");

            builder.Property(e => e.IdNveEspecificacao8).HasColumnName("ID_NVE_ESPECIFICACAO_8");

            // ClientSetNull makes EF null IdNveAtributo1 on tracked dependents when the principal
            // is deleted, without adding a cascade action to the database constraint.
            builder.HasOne(d => d.IdNveAtributo1Navigation)
                .WithMany(p => p.PrdSkuNveIdNveAtributo1Navigations)
                .HasForeignKey(d => d.IdNveAtributo1)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_NVE_879F3FB3");

            // This slot and the later ones set no OnDelete, so their delete behavior falls to the
            // EF Core default, which depends on whether the foreign key property is nullable.
            builder.HasOne(d => d.IdNveAtributo2Navigation)
                .WithMany(p => p.PrdSkuNveIdNveAtributo2Navigations)
                .HasForeignKey(d => d.IdNveAtributo2)
                .HasConstraintName("FK_PRD_SKU_NVE_4319A06E");

            // Every slot needs its own collection navigation on the principal; with one shared
            // collection EF could not tell which of the eight foreign keys a row belongs to.
            builder.HasOne(d => d.IdNveAtributo3Navigation)
                .WithMany(p => p.PrdSkuNveIdNveAtributo3Navigations)
                .HasForeignKey(d => d.IdNveAtributo3)
                .HasConstraintName("FK_PRD_SKU_NVE_65D02303");

            builder.HasOne(d => d.IdNveAtributo4Navigation)
                .WithMany(p => p.PrdSkuNveIdNveAtributo4Navigations)
                .HasForeignKey(d => d.IdNveAtributo4)
                .HasConstraintName("FK_PRD_SKU_NVE_9CFB7F27");

            builder.HasOne(d => d.IdNveAtributo5Navigation)
                .WithMany(p => p.PrdSkuNveIdNveAtributo5Navigations)
                .HasForeignKey(d => d.IdNveAtributo5)
                .HasConstraintName("FK_PRD_SKU_NVE_2399A730");

            builder.HasOne(d => d.IdNveAtributo6Navigation)
                .WithMany(p => p.PrdSkuNveIdNveAtributo6Navigations)
                .HasForeignKey(d => d.IdNveAtributo6)
                .HasConstraintName("FK_PRD_SKU_NVE_4FFC204D");

            builder.HasOne(d => d.IdNveAtributo7Navigation)
                .WithMany(p => p.PrdSkuNveIdNveAtributo7Navigations)
                .HasForeignKey(d => d.IdNveAtributo7)
                .HasConstraintName("FK_PRD_SKU_NVE_AAD0D00F");

            builder.HasOne(d => d.IdNveAtributo8Navigation)
                .WithMany(p => p.PrdSkuNveIdNveAtributo8Navigations)
                .HasForeignKey(d => d.IdNveAtributo8)
                .HasConstraintName("FK_PRD_SKU_NVE_7015FA9D");

            // The specification slots repeat the attribute pattern, and only slot 1 sets
            // ClientSetNull explicitly.
            builder.HasOne(d => d.IdNveEspecificacao1Navigation)
                .WithMany(p => p.PrdSkuNveIdNveEspecificacao1Navigations)
                .HasForeignKey(d => d.IdNveEspecificacao1)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_NVE_064B1482");

            builder.HasOne(d => d.IdNveEspecificacao2Navigation)
                .WithMany(p => p.PrdSkuNveIdNveEspecificacao2Navigations)
                .HasForeignKey(d => d.IdNveEspecificacao2)
                .HasConstraintName("FK_PRD_SKU_NVE_2996F816");

            builder.HasOne(d => d.IdNveEspecificacao3Navigation)
                .WithMany(p => p.PrdSkuNveIdNveEspecificacao3Navigations)
                .HasForeignKey(d => d.IdNveEspecificacao3)
                .HasConstraintName("FK_PRD_SKU_NVE_5F22FE3C");

            builder.HasOne(d => d.IdNveEspecificacao4Navigation)
                .WithMany(p => p.PrdSkuNveIdNveEspecificacao4Navigations)
                .HasForeignKey(d => d.IdNveEspecificacao4)
                .HasConstraintName("FK_PRD_SKU_NVE_DD4689F3");

            builder.HasOne(d => d.IdNveEspecificacao5Navigation)
                .WithMany(p => p.PrdSkuNveIdNveEspecificacao5Navigations)
                .HasForeignKey(d => d.IdNveEspecificacao5)
                .HasConstraintName("FK_PRD_SKU_NVE_08241E44");

            builder.HasOne(d => d.IdNveEspecificacao6Navigation)
                .WithMany(p => p.PrdSkuNveIdNveEspecificacao6Navigations)
                .HasForeignKey(d => d.IdNveEspecificacao6)
                .HasConstraintName("FK_PRD_SKU_NVE_5B23FB11");

            builder.HasOne(d => d.IdNveEspecificacao7Navigation)
                .WithMany(p => p.PrdSkuNveIdNveEspecificacao7Navigations)
                .HasForeignKey(d => d.IdNveEspecificacao7)
                .HasConstraintName("FK_PRD_SKU_NVE_7C0AD3F2");

            builder.HasOne(d => d.IdNveEspecificacao8Navigation)
                .WithMany(p => p.PrdSkuNveIdNveEspecificacao8Navigations)
                .HasForeignKey(d => d.IdNveEspecificacao8)
                .HasConstraintName("FK_PRD_SKU_NVE_6AE2347F");

            // In a one-to-one relationship EF cannot infer the dependent side, so the generic
            // HasForeignKey<PrdSkuNve> makes this table the dependent and turns its primary key
            // IdSku into the foreign key as well.
            builder.HasOne(d => d.IdSkuNavigation)
                .WithOne(p => p.PrdSkuNve)
                .HasForeignKey<PrdSkuNve>(d => d.IdSku)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_NVE_BA64DD19");
        }
    }
}
