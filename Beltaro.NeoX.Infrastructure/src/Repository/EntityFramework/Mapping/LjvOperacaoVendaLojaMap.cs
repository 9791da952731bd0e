/*
 * Maps the LjvOperacaoVendaLoja entity onto table LJV_OPERACAO_VENDA_LOJA in schema LX_LJV. It
 * sets the named key, one index per foreign key column, and decimal columns that default to 0 in
 * the database. It also sets three foreign keys, for IdMelravia, IdLoja and IdOperacaoVenda, each
 * with a fixed constraint name that must match the database.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvOperacaoVendaLojaMap : IEntityTypeConfiguration<LjvOperacaoVendaLoja>
{
    public void Configure(EntityTypeBuilder<LjvOperacaoVendaLoja> builder)
    {
        builder.HasKey(e => e.IdOperacaoVendaLoja).HasName("XPK_LJV_OPERACAO_VENDA_LOJA");

        builder.ToTable("LJV_OPERACAO_VENDA_LOJA", "LX_LJV");

        // Each foreign key column gets its own named index, so lookups from any of the three
        // related tables can use an index.
        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA");

        builder.HasIndex(e => e.IdOperacaoVenda, "IX_ID_OPERACAO_VENDA");

        builder.Property(e => e.IdOperacaoVendaLoja).HasColumnName("ID_OPERACAO_VENDA_LOJA");
        // numeric(5, 2) caps the discount at 999.99 with two decimals; the SQL default of 0
        // applies when an insert omits the column.
        builder.Property(e => e.DescontoOperacao)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("DESCONTO_OPERACAO");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdOperacaoVenda).HasColumnName("ID_OPERACAO_VENDA");
        // Both limits use numeric(5, 3). They keep three decimals but top out at 99.999, less
        // range than DescontoOperacao, so a value such as 100.5 does not fit.
        builder.Property(e => e.LimiteDesconto)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 3)")
            .HasColumnName("LIMITE_DESCONTO");
        builder.Property(e => e.LimiteDescontoGerente)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(5, 3)")
            .HasColumnName("LIMITE_DESCONTO_GERENTE");

        // ClientSetNull clears IdMelravia only on tracked dependents when the referenced row is
        // deleted; the database itself does not cascade.
        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.LjvOperacaoVendaLojas)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_OPERACAO_VENDA_D31EA638");

        // This is the only relationship here without OnDelete, so EF Core picks the default from
        // the nullability of IdLoja.
        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvOperacaoVendaLojas)
            .HasForeignKey(d => d.IdLoja)
            .HasConstraintName("FK_LJV_OPERACAO_VENDA_4AC932A7");

        // The same client-side nulling applies to IdOperacaoVenda when the sale operation is
        // deleted.
        builder.HasOne(d => d.IdOperacaoVendaNavigation).WithMany(p => p.LjvOperacaoVendaLojas)
            .HasForeignKey(d => d.IdOperacaoVenda)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_OPERACAO_VENDA_786AE613");
    }
}
