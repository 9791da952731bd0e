/*
 * Configures, through EF Core's fluent API, how LjvAtendimentoItemTrocaDevolucao rows are stored
 * in LX_LJV.LJV_ATENDIMENTO_ITEM_TROCA_DEVOLUCAO. It sets the primary key, two named indexes, the
 * column names, lengths and numeric types, and the many-to-one link reached through
 * IdAtendimentoVendaNavigation. EF Core applies Configure while it builds the model, so these
 * settings shape the schema and the mapping, not individual queries.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvAtendimentoItemTrocaDevolucaoMap : IEntityTypeConfiguration<LjvAtendimentoItemTrocaDevolucao>
{
    public void Configure(EntityTypeBuilder<LjvAtendimentoItemTrocaDevolucao> builder)
    {
        // EF uses these explicit key, index and constraint names in the DDL and migrations it
        // generates, so changing a name renames that database object.
        builder.HasKey(e => e.IdAtendimentoItemTrocaDev).HasName("XPK_LJV_ATENDIMENTO_ITEM_TROCA_DEVOLUCAO");

        builder.ToTable("LJV_ATENDIMENTO_ITEM_TROCA_DEVOLUCAO", "LX_LJV");

        // Neither index is unique, so many rows may share an IdTransacao or an IdAtendimentoVenda.
        builder.HasIndex(e => e.IdTransacao, "IX1001_ID_TRANSACAO");

        builder.HasIndex(e => e.IdAtendimentoVenda, "IX_FK__FK_LJV_ATENDIMENTO_IT_6DDDE608");

        builder.Property(e => e.IdAtendimentoItemTrocaDev)
            .HasColumnName("ID_ATENDIMENTO_ITEM_TROCA_DEV");
        // IsUnicode(false) with a max length maps to varchar(19) on SQL Server rather than
        // nvarchar, so longer values are rejected by the database on save.
        builder.Property(e => e.CnpjLoja)
            .HasMaxLength(19)
            .IsUnicode(false)
            .HasColumnName("CNPJ_LOJA");
        // CodSku is the only string marked required, so a null COD_SKU fails on save, while the
        // other string columns accept null.
        builder.Property(e => e.CodSku)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("COD_SKU");
        builder.Property(e => e.CpfCnpj)
            .HasMaxLength(19)
            .IsUnicode(false)
            .HasColumnName("CPF_CNPJ");
        builder.Property(e => e.IdAtendimentoItemVenda).HasColumnName("ID_ATENDIMENTO_ITEM_VENDA");
        builder.Property(e => e.IdAtendimentoTroca).HasColumnName("ID_ATENDIMENTO_TROCA");
        builder.Property(e => e.IdAtendimentoVenda).HasColumnName("ID_ATENDIMENTO_VENDA");
        builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");
        // numeric(10, 3) allows 7 digits before the point and 3 after, so 1234567.125 fits and
        // 12345678 overflows.
        builder.Property(e => e.QtdeItem)
            .HasColumnType("numeric(10, 3)")
            .HasColumnName("QTDE_ITEM");
        builder.Property(e => e.TransacaoCancelada).HasColumnName("TRANSACAO_CANCELADA");
        // numeric(14, 2) allows 12 integer digits and 2 decimals, which is enough for
        // 999999999999.99.
        builder.Property(e => e.ValorItem)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ITEM");

        // With ClientSetNull, EF nulls IdAtendimentoVenda only on tracked dependents when the
        // parent is deleted. The database constraint has no cascade, so untracked rows that still
        // point at the parent block its delete.
        builder.HasOne(d => d.IdAtendimentoVendaNavigation).WithMany(p => p.LjvAtendimentoItemTrocaDevolucaos)
            .HasForeignKey(d => d.IdAtendimentoVenda)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_ATENDIMENTO_IT_6DDDE608");
    }
}
