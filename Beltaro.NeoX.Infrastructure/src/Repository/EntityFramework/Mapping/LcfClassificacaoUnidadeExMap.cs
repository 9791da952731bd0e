/*
 * Tells Entity Framework Core how the LcfClassificacaoUnidadeEx entity maps onto table
 * LX_LCF.LCF_CLASSIFICACAO_UNIDADE_EX, covering its key, two indexed foreign-key columns and the
 * two parent relationships they carry. EF Core calls Configure while it builds the model, so the
 * names given here must match the existing schema.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LcfClassificacaoUnidadeExMap : IEntityTypeConfiguration<LcfClassificacaoUnidadeEx>
    {
        public void Configure(EntityTypeBuilder<LcfClassificacaoUnidadeEx> builder)
        {
            builder.HasKey(e => e.IdClassificacaoUnidadeEx)
                .HasName("XPK_LX_LCF.LCF_CLASSIFICACAO_UNIDADE_EX");

            builder.ToTable("LCF_CLASSIFICACAO_UNIDADE_EX", "LX_LCF");

            // Fill factor 80 asks SQL Server to leave about 20 percent of each leaf page free when
            // the index is built, which cuts down page splits as new rows arrive.
            builder.HasIndex(e => e.IdClassifFiscal, "IX_ID_CLASSIF_FISCAL")
                .HasFillFactor(80);

            builder.HasIndex(e => e.IdUnidadeMedidaEx, "IX_ID_UNIDADE_MEDIDA_EX")
                .HasFillFactor(80);

            // ValueGeneratedNever means the application must set this key before an insert,
            // because EF will not expect the database to produce it.
            builder.Property(e => e.IdClassificacaoUnidadeEx)
                .ValueGeneratedNever()
                .HasColumnName("ID_CLASSIFICACAO_UNIDADE_EX");

            builder.Property(e => e.IdClassifFiscal).HasColumnName("ID_CLASSIF_FISCAL");

            builder.Property(e => e.IdUnidadeMedidaEx).HasColumnName("ID_UNIDADE_MEDIDA_EX");

            // ClientSetNull means that deleting a tracked parent makes EF null this foreign key on
            // loaded children, while the database constraint itself is not told to take any delete
            // action.
            builder.HasOne(d => d.IdClassifFiscalNavigation)
                .WithMany(p => p.LcfClassificacaoUnidadeices)
                .HasForeignKey(d => d.IdClassifFiscal)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_CLASSIFICACAO__DA3542FD");

            builder.HasOne(d => d.IdUnidadeMedidaExNavigation)
                .WithMany(p => p.LcfClassificacaoUnidadeices)
                .HasForeignKey(d => d.IdUnidadeMedidaEx)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LCF_CLASSIFICACAO__5F0583B1");
        }
    }
}
