/*
 * Maps LjvVendedorLoja, a row that links one IdVendedor to one IdLoja, onto LJV_VENDEDOR_LOJA in
 * schema LX_LJV. Both foreign keys are indexed, and each one feeds a navigation whose other side
 * lists the rows in its LjvVendedorLojas collection. Two columns carry database defaults, so the
 * server fills them in when EF leaves them out of an insert.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvVendedorLojaMap : IEntityTypeConfiguration<LjvVendedorLoja>
{
    public void Configure(EntityTypeBuilder<LjvVendedorLoja> builder)
    {
        builder.HasKey(e => e.IdVendedorLoja).HasName("XPK_LJV_VENDEDOR_LOJA");

        builder.ToTable("LJV_VENDEDOR_LOJA", "LX_LJV");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR");

        builder.Property(e => e.IdVendedorLoja).HasColumnName("ID_VENDEDOR_LOJA");
        // getdate() sets DataAtivacao to the server's current date and time when an insert omits
        // it; EF omits the column when the property still holds its CLR default, so a new row left
        // unset gets its insert time.
        builder.Property(e => e.DataAtivacao)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATIVACAO");
        builder.Property(e => e.DataDesativacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_DESATIVACAO");
        builder.Property(e => e.DescCargo)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("DESC_CARGO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdVendedor).HasColumnName("ID_VENDEDOR");
        builder.Property(e => e.IndicaAcessoGerencial).HasColumnName("INDICA_ACESSO_GERENCIAL");
        builder.Property(e => e.IndicaGerente).HasColumnName("INDICA_GERENTE");
        builder.Property(e => e.IndicaOperadorCaixa).HasColumnName("INDICA_OPERADOR_CAIXA");
        builder.Property(e => e.PesoMetaVenda).HasColumnName("PESO_META_VENDA");
        // numeric(5, 2) holds values up to 999.99 with two decimals, so 12.5 is stored as 12.50;
        // the default of 0 applies when EF leaves the value out of the insert.
        builder.Property(e => e.PorcentagemComissao)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PORCENTAGEM_COMISSAO");

        // Both relationships use ClientSetNull, so only tracked link rows are nulled on a delete,
        // and link rows that are not loaded block deleting the store or the vendedor.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvVendedorLojas)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_VENDEDOR_LOJA_50D5AF5F");

        builder.HasOne(d => d.IdVendedorNavigation).WithMany(p => p.LjvVendedorLojas)
            .HasForeignKey(d => d.IdVendedor)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_VENDEDOR_LOJA_8D66908B");
    }
}
