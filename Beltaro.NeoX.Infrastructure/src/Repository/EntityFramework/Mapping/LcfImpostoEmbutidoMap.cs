/*
 * Maps LcfImpostoEmbutido onto LX_LCF.LCF_IMPOSTO_EMBUTIDO. The table holds state, municipal,
 * national-origin and imported-origin rates for a combination of classification, service
 * classification, UF and start date. Each row links to its principals through two foreign keys,
 * and each key has its own inverse collection. Every index declared here is built with a fill
 * factor of 95.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfImpostoEmbutidoMap : IEntityTypeConfiguration<LcfImpostoEmbutido>
{
    public void Configure(EntityTypeBuilder<LcfImpostoEmbutido> builder)
    {
        builder.HasKey(e => e.IdImpostoEmbutido).HasName("XPK_LCF_IMPOSTO_EMBUTIDO");

        builder.ToTable("LCF_IMPOSTO_EMBUTIDO", "LX_LCF");

        // A fill factor of 95 leaves about 5% free space in each leaf page when the index is built
        // or rebuilt, which reduces page splits as rows are added.
        builder.HasIndex(e => e.IdClassifFiscal, "IX_ID_CLASSIF_FISCAL")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdClassifFiscalServico, "IX_ID_CLASSIF_FISCAL_SERVICO")
            .HasFillFactor(95);

        builder.HasIndex(e => e.IdUf, "IX_ID_UF")
            .HasFillFactor(95);

        // Only one row may exist for each combination of classification, service classification,
        // UF and start date. A new rate period therefore needs a different DataInicioVigencia, not
        // a second row for the same date.
        builder.HasIndex(e => new { e.IdClassifFiscal, e.IdClassifFiscalServico, e.IdUf, e.DataInicioVigencia }, "XAK1_LCF_IMPOSTO_EMBUTIDO")
            .IsUnique()
            .HasFillFactor(95);

        builder.Property(e => e.IdImpostoEmbutido)
            .ValueGeneratedNever()
            .HasColumnName("ID_IMPOSTO_EMBUTIDO");
        // numeric(10, 2) allows eight integer digits and two decimals, so any value with more than
        // two decimal places is not stored exactly.
        builder.Property(e => e.AliquotaEstadual)
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("ALIQUOTA_ESTADUAL");
        builder.Property(e => e.AliquotaMunicipal)
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("ALIQUOTA_MUNICIPAL");
        builder.Property(e => e.AliquotaOrigemImportado)
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("ALIQUOTA_ORIGEM_IMPORTADO");
        builder.Property(e => e.AliquotaOrigemNacional)
            .HasColumnType("numeric(10, 2)")
            .HasColumnName("ALIQUOTA_ORIGEM_NACIONAL");
        // Because the column is required, varchar(10) and non-Unicode, the key must be set on
        // every insert and must fit in ten single-byte characters.
        builder.Property(e => e.ChaveIbpt)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("CHAVE_IBPT");
        builder.Property(e => e.DataInicioVigencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_INICIO_VIGENCIA");
        builder.Property(e => e.DataUltimaAtualizacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ULTIMA_ATUALIZACAO");
        builder.Property(e => e.Fonte)
            .IsRequired()
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("FONTE");
        builder.Property(e => e.IdClassifFiscal).HasColumnName("ID_CLASSIF_FISCAL");
        builder.Property(e => e.IdClassifFiscalServico).HasColumnName("ID_CLASSIF_FISCAL_SERVICO");
        builder.Property(e => e.IdUf).HasColumnName("ID_UF");
        builder.Property(e => e.Versao)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("VERSAO");

        // No OnDelete is set on either relationship, so what happens on delete follows EF Core's
        // convention for whether the foreign key is required or optional.
        builder.HasOne(d => d.IdClassifFiscalNavigation).WithMany(p => p.LcfImpostoEmbutidoIdClassifFiscalNavigations)
            .HasForeignKey(d => d.IdClassifFiscal)
            .HasConstraintName("FK_LCF_IMPOSTO_EMBUTI_65B9F017");

        builder.HasOne(d => d.IdClassifFiscalServicoNavigation).WithMany(p => p.LcfImpostoEmbutidoIdClassifFiscalServicoNavigations)
            .HasForeignKey(d => d.IdClassifFiscalServico)
            .HasConstraintName("FK_LCF_IMPOSTO_EMBUTI_ED6764AB");
    }
}
