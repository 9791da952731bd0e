/*
 * Maps StkPafEcfEstoqueControleIten onto LX_STK.STK_PAF_ECF_ESTOQUE_CONTROLE_ITENS for Entity
 * Framework Core. Each row is an item under a StkPafEcfEstoqueControle parent and carries SKU code
 * and description, fiscal classification, unit, tax situation, quantities and tax amounts.
 * Configure sets the key, the parent index and the column types, then the single link back to the
 * parent's StkPafEcfEstoqueControleItens collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkPafEcfEstoqueControleItenMap : IEntityTypeConfiguration<StkPafEcfEstoqueControleIten>
    {
        public void Configure(EntityTypeBuilder<StkPafEcfEstoqueControleIten> builder)
        {
            builder.HasKey(e => e.IdStkPafEcfEstoqueControleItens).HasName("XPK_STK_PAF_ECF_ESTOQUE_CONTROLE_ITENS");

            builder.ToTable("STK_PAF_ECF_ESTOQUE_CONTROLE_ITENS", "LX_STK");

            builder.HasIndex(e => e.IdStkPafEcfEstoqueControle, "IX_FK__FK_STK_PAF_ECF_ESTOQU_BB3FE8BD");

            builder.Property(e => e.IdStkPafEcfEstoqueControleItens)
                .HasColumnName("ID_STK_PAF_ECF_ESTOQUE_CONTROLE_ITENS");
            // Because of the SQL default, EF leaves ALIQUOTA out of the INSERT when the property
            // holds its CLR default, so the database fills in 0. numeric(8, 5) allows 3 digits
            // before the point and 5 after, e.g. 18.00000, up to 999.99999.
            builder.Property(e => e.Aliquota)
                .HasDefaultValueSql("((0))")
                .HasColumnType("numeric(8, 5)")
                .HasColumnName("ALIQUOTA");
            builder.Property(e => e.CodCest)
                .IsUnicode(false)
                .HasMaxLength(20)
                .HasColumnName("COD_CEST");
            // IsRequired maps these string columns as NOT NULL, while CodCest above and Gtin below
            // stay nullable.
            builder.Property(e => e.CodClassifFiscal)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(20)
                .HasColumnName("COD_CLASSIF_FISCAL");
            builder.Property(e => e.CodSku)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(25)
                .HasColumnName("COD_SKU");
            builder.Property(e => e.DescSku)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(120)
                .HasColumnName("DESC_SKU");
            builder.Property(e => e.Gtin)
                .IsUnicode(false)
                .HasMaxLength(20)
                .HasColumnName("GTIN");
            builder.Property(e => e.IdStkPafEcfEstoqueControle)
                .HasColumnName("ID_STK_PAF_ECF_ESTOQUE_CONTROLE");
            builder.Property(e => e.IndicaArredondamentoValorUnitario)
                .HasColumnName("INDICA_ARREDONDAMENTO_VALOR_UNITARIO");
            builder.Property(e => e.IndicaMarcaPropria)
                .HasColumnName("INDICA_MARCA_PROPRIA");
            // Quantities keep five decimals, but the amount columns from ValorAquisicoesItem on
            // keep only three. So a quantity of 2.12345 is stored exactly, while an amount of
            // 10.12345 is not.
            builder.Property(e => e.QtdeEstoqueAdquiridoItem)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_ESTOQUE_ADQUIRIDO_ITEM");
            builder.Property(e => e.QtdeEstoqueItem)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_ESTOQUE_ITEM");
            // A non-Unicode, fixed-length column of length 6 is char(6), so a unit of "UN" comes
            // back padded to six characters with trailing spaces.
            builder.Property(e => e.SimboloUnidade)
                .IsRequired()
                .IsUnicode(false)
                .IsFixedLength()
                .HasMaxLength(6)
                .HasColumnName("SIMBOLO_UNIDADE");
            builder.Property(e => e.SituacaoTributaria)
                .IsRequired()
                .IsUnicode(false)
                .HasMaxLength(5)
                .HasColumnName("SITUACAO_TRIBUTARIA");
            builder.Property(e => e.ValorAquisicoesItem)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("VALOR_AQUISICOES_ITEM");
            builder.Property(e => e.ValorBaseIcmsstItem)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("VALOR_BASE_ICMSST_ITEM");
            builder.Property(e => e.ValorIcmsItem)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("VALOR_ICMS_ITEM");
            builder.Property(e => e.ValorIcmsstItem)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("VALOR_ICMSST_ITEM");
            builder.Property(e => e.ValorUnitario)
                .HasColumnType("numeric(15, 3)")
                .HasColumnName("VALOR_UNITARIO");

            // No OnDelete is given, so EF's convention decides what deleting a parent does. It
            // cascades if IdStkPafEcfEstoqueControle is non-nullable and uses ClientSetNull
            // otherwise.
            builder.HasOne(d => d.IdStkPafEcfEstoqueControleNavigation).WithMany(p => p.StkPafEcfEstoqueControleItens)
                .HasForeignKey(d => d.IdStkPafEcfEstoqueControle)
                .HasConstraintName("FK_STK_PAF_ECF_ESTOQU_BB3FE8BD");
        }
    }
}
