/*
 * Configures how Entity Framework Core maps the LcfImpostoTextoLegal entity to table
 * LCF_IMPOSTO_TEXTO_LEGAL in schema LX_LCF. Configure runs once while the model is built and sets
 * the key, secondary indexes, column names and store types. It also links the entity to five
 * lookup entities, and each of those exposes a LcfImpostoTextoLegals collection back to it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfImpostoTextoLegalMap : IEntityTypeConfiguration<LcfImpostoTextoLegal>
    {
        public void Configure(EntityTypeBuilder<LcfImpostoTextoLegal> builder)
        {
            builder.HasKey(e => e.IdImpostoTextoLegal)
                    .HasName("XPK_LCF_IMPOSTO_TEXTO_LEGAL");

            builder.ToTable("LCF_IMPOSTO_TEXTO_LEGAL", "LX_LCF");

                builder.HasIndex(e => e.IdFinalidade, "IX_ID_FINALIDADE");

                builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO");

                builder.HasIndex(e => e.IdImpostoCst, "IX_ID_IMPOSTO_CST");

                builder.HasIndex(e => e.IdImpostoModalidadeBase, "IX_ID_IMPOSTO_MODALIDADE_BASE");

                builder.HasIndex(e => e.IdOperacao, "IX_ID_OPERACAO");

                builder.HasIndex(e => e.IdUf, "IX_ID_UF");

                builder.HasIndex(e => e.IdImposto, "XIE_1_LCF_IMPOSTO_TEXTO_LEGAL");

                // Column order matters in this composite index: queries filtering on IdOperacao
                // alone can use it, while queries on IdFinalidade alone generally cannot.
                builder.HasIndex(e => new { e.IdOperacao, e.IdFinalidade }, "XIE_2_LCF_IMPOSTO_TEXTO_LEGAL");

                builder.HasIndex(e => e.IdImpostoModalidadeBase, "XIE_3_LCF_IMPOSTO_TEXTO_LEGAL");

                builder.HasIndex(e => e.IdImpostoCst, "XIE_4_LCF_IMPOSTO_TEXTO_LEGAL");

                builder.HasIndex(e => e.IdUf, "XIE_5_LCF_IMPOSTO_TEXTO_LEGAL");

                // Neither EF nor the database generates this key, so callers must assign a unique
                // IdImpostoTextoLegal before insert; an unset value stays at the type default.
                builder.Property(e => e.IdImpostoTextoLegal)
                    .ValueGeneratedNever()
                    .HasColumnName("ID_IMPOSTO_TEXTO_LEGAL");
                // The explicit store type replaces the provider's default mapping for date values,
                // for both validity dates.
                builder.Property(e => e.DataFinalVigencia)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_FINAL_VIGENCIA");
                builder.Property(e => e.DataInicioVigencia)
                    .HasColumnType("datetime")
                    .HasColumnName("DATA_INICIO_VIGENCIA");
                builder.Property(e => e.IdFinalidade).HasColumnName("ID_FINALIDADE");
                builder.Property(e => e.IdImposto).HasColumnName("ID_IMPOSTO");
                builder.Property(e => e.IdImpostoCst).HasColumnName("ID_IMPOSTO_CST");
                builder.Property(e => e.IdImpostoModalidadeBase).HasColumnName("ID_IMPOSTO_MODALIDADE_BASE");
                builder.Property(e => e.IdOperacao).HasColumnName("ID_OPERACAO");
                builder.Property(e => e.IdUf).HasColumnName("ID_UF");
                builder.Property(e => e.Inativo).HasColumnName("INATIVO");
                builder.Property(e => e.IndicaTextoItem).HasColumnName("INDICA_TEXTO_ITEM");
                // The model marks the legal text as required, non-Unicode and limited to 250
                // characters, which shapes the column produced by migrations.
                builder.Property(e => e.TextoLegal)
                    .IsRequired()
                    .HasMaxLength(250)
                    .IsUnicode(false)
                    .HasColumnName("TEXTO_LEGAL");

                builder.HasOne(d => d.IdFinalidadeNavigation).WithMany(p => p.LcfImpostoTextoLegals)
                    .HasForeignKey(d => d.IdFinalidade)
                    .HasConstraintName("FK_LCF_IMPOSTO_TEXTO__18C2D2DC");

                // With ClientSetNull, the database takes no action on delete, and EF clears
                // IdImposto only on tracked dependents when their Imposto is deleted.
                builder.HasOne(d => d.IdImpostoNavigation).WithMany(p => p.LcfImpostoTextoLegals)
                    .HasForeignKey(d => d.IdImposto)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_LCF_IMPOSTO_TEXTO__C3D30889");

                builder.HasOne(d => d.IdImpostoCstNavigation).WithMany(p => p.LcfImpostoTextoLegals)
                    .HasForeignKey(d => d.IdImpostoCst)
                    .HasConstraintName("FK_LCF_IMPOSTO_TEXTO__702F5AB5");

                builder.HasOne(d => d.IdImpostoModalidadeBaseNavigation).WithMany(p => p.LcfImpostoTextoLegals)
                    .HasForeignKey(d => d.IdImpostoModalidadeBase)
                    .HasConstraintName("FK_LCF_IMPOSTO_TEXTO__E18EB3CC");

                // Same delete rule as for Imposto: tracked dependents get IdOperacao cleared, and
                // untracked rows are left to the database constraint.
                builder.HasOne(d => d.IdOperacaoNavigation).WithMany(p => p.LcfImpostoTextoLegals)
                    .HasForeignKey(d => d.IdOperacao)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_LCF_IMPOSTO_TEXTO__6674D5B5");
        }
    }
}
