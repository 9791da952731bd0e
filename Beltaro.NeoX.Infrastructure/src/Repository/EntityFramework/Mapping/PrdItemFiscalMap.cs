/*
 * Maps the PrdItemFiscal entity onto the PRD_ITEM_FISCAL table in the LX_PRD schema for Entity
 * Framework Core. Configure declares, in turn, the primary key, the indexes on each foreign-key
 * column, the unique alternate key, the column names and limits for each property, and six
 * optional-looking references to lookup entities. Explicit key, index and constraint names tie the
 * model to fixed database object names instead of EF's generated ones.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdItemFiscalMap : IEntityTypeConfiguration<PrdItemFiscal>
    {
        public void Configure(EntityTypeBuilder<PrdItemFiscal> builder)
        {
            // The key and its constraint name are fixed here, so migrations keep
            // XPK_PRD_ITEM_FISCAL rather than EF's conventional PK_ name.
            builder.HasKey(e => e.IdItemFiscal)
                    .HasName("XPK_PRD_ITEM_FISCAL");

            builder.ToTable("PRD_ITEM_FISCAL", "LX_PRD");

            // Each foreign-key column below gets its own named index; without the name argument EF
            // would create indexes with generated names.
            builder.HasIndex(e => e.IdCest, "IX_ID_CEST");

            builder.HasIndex(e => e.IdClassifFiscal, "IX_ID_CLASSIF_FISCAL");

            builder.HasIndex(e => e.IdClassifFiscalServico, "IX_ID_CLASSIF_FISCAL_SERVICO");

            builder.HasIndex(e => e.IdFinalidade, "IX_ID_FINALIDADE");

            builder.HasIndex(e => e.IdOrigemMercadoria, "IX_ID_ORIGEM_MERCADORIA");

            builder.HasIndex(e => e.IdUnidadeMedida, "IX_ID_UNIDADE_MEDIDA");

            // The alternate key spans IdBeltaro, CodItemFiscal and LxTipoItemFiscal, so a
            // duplicate of all three fails on save with a unique constraint violation rather than
            // being merged.
            builder.HasIndex(e => new { e.IdBeltaro, e.CodItemFiscal, e.LxTipoItemFiscal }, "XAK1_PRD_ITEM_FISCAL")
                    .IsUnique();

            builder.Property(e => e.IdItemFiscal)
                    .HasColumnName("ID_ITEM_FISCAL");

            // IsUnicode(false) makes this a non-Unicode column; EF does not check the 60-character
            // limit on save, so a longer value fails in the database, not in the model.
            builder.Property(e => e.CodItemFiscal)
                    .IsRequired()
                    .HasMaxLength(60)
                    .IsUnicode(false)
                    .HasColumnName("COD_ITEM_FISCAL");

            // Optional, unlike the code and description, so a null barcode is accepted.
            builder.Property(e => e.CodigoBarraGtin)
                    .HasMaxLength(25)
                    .IsUnicode(false)
                    .HasColumnName("CODIGO_BARRA_GTIN");

            builder.Property(e => e.DescItemFiscal)
                    .IsRequired()
                    .HasMaxLength(120)
                    .IsUnicode(false)
                    .HasColumnName("DESC_ITEM_FISCAL");

            builder.Property(e => e.ExIdArtigo)
                    .HasColumnName("EX_ID_ARTIGO");

            builder.Property(e => e.ExIdBeltaroOrigem)
                    .HasColumnName("EX_ID_BELTARO_ORIGEM");

            builder.Property(e => e.IdCest)
                    .HasColumnName("ID_CEST");

            builder.Property(e => e.IdClassifFiscal)
                    .HasColumnName("ID_CLASSIF_FISCAL");

            builder.Property(e => e.IdClassifFiscalServico)
                    .HasColumnName("ID_CLASSIF_FISCAL_SERVICO");

            builder.Property(e => e.IdFinalidade)
                    .HasColumnName("ID_FINALIDADE");

            builder.Property(e => e.IdBeltaro)
                    .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdOrigemMercadoria)
                    .HasColumnName("ID_ORIGEM_MERCADORIA");

            builder.Property(e => e.IdUnidadeMedida)
                    .HasColumnName("ID_UNIDADE_MEDIDA");

            builder.Property(e => e.IndicaItemEstoque)
                    .HasColumnName("INDICA_ITEM_ESTOQUE");

            builder.Property(e => e.IndicaNumeroSerie)
                    .HasColumnName("INDICA_NUMERO_SERIE");

            // Required single fixed-length character; together, IsFixedLength and HasMaxLength(1)
            // give a one-character fixed column.
            builder.Property(e => e.LxIndicadorMercadoria)
                    .IsRequired()
                    .IsFixedLength()
                    .HasMaxLength(1)
                    .IsUnicode(false)
                    .HasColumnName("LX_INDICADOR_MERCADORIA");

            // Rows inserted without a value for LX_TIPO_ITEM_FISCAL get 1 from the database
            // default; because this column is part of the XAK1 unique key, two items with the same
            // IdBeltaro and code can coexist only when their type differs.
            builder.Property(e => e.LxTipoItemFiscal)
                    .HasDefaultValueSql("((1))")
                    .HasColumnName("LX_TIPO_ITEM_FISCAL");

            // No OnDelete is given here, so EF's convention picks the delete behavior from whether
            // IdCest is nullable on the entity.
            builder.HasOne(d => d.LcfCodEspecificadrSt)
                    .WithMany(p => p.PrdItemFiscals)
                    .HasForeignKey(d => d.IdCest)
                    .HasConstraintName("FK_PRD_ITEM_FISCAL_6EBA93F7");

            // This reference and the next each name their own inverse collection, so EF pairs
            // IdClassifFiscal and IdClassifFiscalServico with separate relationships.
            builder.HasOne(d => d.LcfClassifFiscal)
                    .WithMany(p => p.PrdItemFiscalIdClassifFiscalNavigations)
                    .HasForeignKey(d => d.IdClassifFiscal)
                    .HasConstraintName("FK_PRD_ITEM_FISCAL_73C6DB52");

            builder.HasOne(d => d.LcfClassifFiscalServico)
                    .WithMany(p => p.PrdItemFiscalIdClassifFiscalServicoNavigations)
                    .HasForeignKey(d => d.IdClassifFiscalServico)
                    .HasConstraintName("FK_PRD_ITEM_FISCAL_6D3FC502");

            // With ClientSetNull, deleting a tracked LcfFinalidade makes EF null IdFinalidade on
            // loaded dependents, but the database constraint takes no action, so deleting it while
            // untracked rows still refer to it fails on save.
            builder.HasOne(d => d.LcfFinalidade)
                    .WithMany(p => p.PrdItemFiscals)
                    .HasForeignKey(d => d.IdFinalidade)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_PRD_ITEM_FISCAL_92569318");

            // Same ClientSetNull rule as above, for the origin reference through
            // IdOrigemMercadoria.
            builder.HasOne(d => d.LcfOrigemMercadori)
                    .WithMany(p => p.PrdItemFiscals)
                    .HasForeignKey(d => d.IdOrigemMercadoria)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_PRD_ITEM_FISCAL_A2DC5C73");

            // Same ClientSetNull rule again, for the unit-of-measure reference through
            // IdUnidadeMedida.
            builder.HasOne(d => d.TbcUnidadeMedida)
                    .WithMany(p => p.PrdItemFiscals)
                    .HasForeignKey(d => d.IdUnidadeMedida)
                    .OnDelete(DeleteBehavior.ClientSetNull)
                    .HasConstraintName("FK_PRD_ITEM_FISCAL_ECCDDE09");
        }
    }
}
