/*
 * Stores PrdSkuFornecedor in LX_PRD.PRD_SKU_FORNECEDOR under its own IdSkuFornecedor key. It sets
 * column names, sizes and database defaults, and links each row to TbcFornecedor, PrdSkuProduto
 * and TbcUnidadeMedida through indexed foreign key columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class PrdSkuFornecedorMap : IEntityTypeConfiguration<PrdSkuFornecedor>
    {
        public void Configure(EntityTypeBuilder<PrdSkuFornecedor> builder)
        {
            builder.HasKey(e => e.IdSkuFornecedor)
                .HasName("XPK_PRD_SKU_FORNECEDOR");

            builder.ToTable("PRD_SKU_FORNECEDOR", "LX_PRD");

            builder.HasIndex(e => e.IdFornecedor, "IX_ID_FORNECEDOR");

            builder.HasIndex(e => e.IdSku, "IX_ID_SKU");

            builder.HasIndex(e => e.IdUnidadeMedida, "IX_ID_UNIDADE_MEDIDA");

            builder.Property(e => e.IdSkuFornecedor).HasColumnName("ID_SKU_FORNECEDOR");

            builder.Property(e => e.IdSku).HasColumnName("ID_SKU");

            builder.Property(e => e.IdFornecedor).HasColumnName("ID_FORNECEDOR");

            // EF Core does not check the 60-character limit itself, so the database decides what
            // happens to longer values, while a null DescFornecedor fails at save.
            builder.Property(e => e.DescFornecedor)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_FORNECEDOR");

            // EF Core omits the column on insert when DiasEntrega holds its CLR default, so the
            // database default applies and an unset value ends up as 0.
            builder.Property(e => e.DiasEntrega)
                .HasDefaultValueSql("((0))")
                .HasColumnName("DIAS_ENTREGA");

            // With numeric(10, 5), five digits go before the point and five after it, so the
            // largest factor is 99999.99999.
            builder.Property(e => e.FatorConversaoFornecedor)
                .HasColumnType("numeric(10, 5)")
                .HasColumnName("FATOR_CONVERSAO_FORNECEDOR");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdUnidadeMedida).HasColumnName("ID_UNIDADE_MEDIDA");

            builder.Property(e => e.IndicaFabricante).HasColumnName("INDICA_FABRICANTE");

            builder.Property(e => e.IndicaFornecedorPrincipal).HasColumnName("INDICA_FORNECEDOR_PRINCIPAL");

            builder.Property(e => e.ObsFornecedor)
                .IsUnicode(false)
                .HasColumnName("OBS_FORNECEDOR");

            builder.Property(e => e.QtdeMinCompra)
                .HasColumnType("numeric(15, 5)")
                .HasColumnName("QTDE_MIN_COMPRA");

            // The fixed-length 25-character column pads stored values with trailing spaces, and a
            // null on insert becomes a blank through the database default.
            builder.Property(e => e.RefFornecedor)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasDefaultValueSql("(' ')")
                .IsFixedLength()
                .HasColumnName("REF_FORNECEDOR");

            builder.HasOne(d => d.TbcFornecedor).WithMany(p => p.PrdSkuFornecedors)
                .HasForeignKey(d => d.IdFornecedor)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_FORNECEDOR_A4C503E3");

            // This relationship sets no OnDelete, unlike the other two, so EF Core's default
            // delete behavior applies, depending on whether IdSku is required.
            builder.HasOne(d => d.PrdSkuProduto).WithMany(p => p.PrdSkuFornecedores)
                .HasForeignKey(d => d.IdSku)
                .HasConstraintName("FK_PRD_SKU_FORNECEDOR_458D5216");

            builder.HasOne(d => d.TbcUnidadeMedida).WithMany(p => p.PrdSkuFornecedors)
                .HasForeignKey(d => d.IdUnidadeMedida)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_PRD_SKU_FORNECEDOR_19DA4512");
        }
    }
}
