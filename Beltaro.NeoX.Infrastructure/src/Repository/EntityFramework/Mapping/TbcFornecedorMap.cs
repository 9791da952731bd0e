/*
 * Maps the supplier entity onto table LX_TBC.TBC_FORNECEDOR with the EF Core fluent API. The key
 * is caller-assigned and doubles as the one-to-one foreign key to TbcPfj, so a supplier row takes
 * its identity from one person/company row. Three further many-to-one links point to payment
 * condition, currency indicator and price table.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TbcFornecedorMap : IEntityTypeConfiguration<TbcFornecedor>
{
    public void Configure(EntityTypeBuilder<TbcFornecedor> builder)
    {
        builder.HasKey(e => e.IdFornecedor).HasName("XPK_TBC_FORNECEDOR");

        builder.ToTable("TBC_FORNECEDOR", "LX_TBC");

        builder.HasIndex(e => e.IdCondicaoPagamento, "IX_ID_CONDICAO_PAGAMENTO");

        builder.HasIndex(e => e.IdDocumentoClasse, "IX_ID_DOCUMENTO_CLASSE");

        builder.HasIndex(e => e.IdFornecedor, "IX_ID_FORNECEDOR");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        builder.HasIndex(e => e.IdTabPreco, "IX_ID_TAB_PRECO");

        // Never generated, so the caller supplies the key, which must equal the key of the related
        // TbcPfj row.
        builder.Property(e => e.IdFornecedor)
            .ValueGeneratedNever()
            .HasColumnName("ID_FORNECEDOR");
        // Fixed-length non-Unicode char(18), padded with spaces. The ((0)) SQL default applies
        // only when EF omits the column on insert.
        builder.Property(e => e.CodigoFornecedor)
            .HasMaxLength(18)
            .IsUnicode(false)
            .IsFixedLength()
            .HasDefaultValueSql("((0))")
            .HasColumnName("CODIGO_FORNECEDOR");
        builder.Property(e => e.IdCondicaoPagamento).HasColumnName("ID_CONDICAO_PAGAMENTO");
        builder.Property(e => e.IdDocumentoClasse).HasColumnName("ID_DOCUMENTO_CLASSE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
        builder.Property(e => e.IdTabPreco).HasColumnName("ID_TAB_PRECO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaFornecedorProdutos).HasColumnName("INDICA_FORNECEDOR_PRODUTOS");
        builder.Property(e => e.IndicaLicenciado).HasColumnName("INDICA_LICENCIADO");
        // The database default of 100 is used only if the insert leaves this column out. EF does
        // that when the property holds its CLR default value.
        builder.Property(e => e.LxTipoFrete)
            .HasDefaultValueSql("((100))")
            .HasColumnName("LX_TIPO_FRETE");
        // Variable-length non-Unicode column of up to 60 characters, with no padding.
        builder.Property(e => e.NomeFornecedor)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NOME_FORNECEDOR");

        builder.HasOne(d => d.IdCondicaoPagamentoNavigation).WithMany(p => p.TbcFornecedors)
            .HasForeignKey(d => d.IdCondicaoPagamento)
            .HasConstraintName("FK_TBC_FORNECEDOR_47EA7547");

        // One-to-one on the shared key. With ClientSetNull, deleting the TbcPfj row sends no
        // cascade to the database, and EF only nulls the key on tracked suppliers.
        builder.HasOne(d => d.TbcPfj).WithOne(p => p.TbcFornecedor)
            .HasForeignKey<TbcFornecedor>(d => d.IdFornecedor)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TBC_FORNECEDOR_868E75C8");

        // A currency indicator can be referenced by many suppliers. The navigation is reached
        // through IdMoedaIndicadorNavigation, and no explicit delete behavior is set here.
        builder.HasOne(d => d.IdMoedaIndicadorNavigation).WithMany(p => p.TbcFornecedors)
            .HasForeignKey(d => d.IdMoedaIndicador)
            .HasConstraintName("FK_TBC_FORNECEDOR_37808830");

        builder.HasOne(d => d.IdTabPrecoNavigation).WithMany(p => p.TbcFornecedors)
            .HasForeignKey(d => d.IdTabPreco)
            .HasConstraintName("FK_TBC_FORNECEDOR_F2311338");
    }
}
