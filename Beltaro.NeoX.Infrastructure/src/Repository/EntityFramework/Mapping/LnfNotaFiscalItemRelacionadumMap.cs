/*
 * Entity Framework Core mapping of LnfNotaFiscalItemRelacionado onto table
 * LX_LNF.LNF_NOTA_FISCAL_ITEM_RELACIONADA, linking an incoming or outgoing invoice item to a
 * related item, a related invoice and an invoice tracked through IdNotaFiscalSaldoRetornar.
 * Configure sets the key, column names, a database default and the column precision. It also adds
 * one plain index per foreign key and six relationships. Only three of these relationships set a
 * delete behaviour.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalItemRelacionadumMap : IEntityTypeConfiguration<LnfNotaFiscalItemRelacionado>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalItemRelacionado> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalItemRelacionada).HasName("XPK_LNF_NOTA_FISCAL_ITEM_RELACIONADA");

        builder.ToTable("LNF_NOTA_FISCAL_ITEM_RELACIONADA", "LX_LNF");

        // These six indexes give no fill factor, so SQL Server uses its server-wide default for
        // them.
        builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA");

        builder.HasIndex(e => e.IdNotaFiscalItemEntradaRelacionada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA_RELACIONADA");

        builder.HasIndex(e => e.IdNotaFiscalItemSaida, "IX_ID_NOTA_FISCAL_ITEM_SAIDA");

        builder.HasIndex(e => e.IdNotaFiscalItemSaidaRelacionada, "IX_ID_NOTA_FISCAL_ITEM_SAIDA_RELACIONADA");

        builder.HasIndex(e => e.IdNotaFiscalRelacionada, "IX_ID_NOTA_FISCAL_RELACIONADA");

        builder.HasIndex(e => e.IdNotaFiscalSaldoRetornar, "IX_ID_NOTA_FISCAL_SALDO_RETORNAR");

        builder.Property(e => e.IdNotaFiscalItemRelacionada)
            .HasColumnName("ID_NOTA_FISCAL_ITEM_RELACIONADA");
        builder.Property(e => e.ExIdSku).HasColumnName("EX_ID_SKU");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdNotaFiscalItemEntrada).HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");
        builder.Property(e => e.IdNotaFiscalItemEntradaRelacionada).HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA_RELACIONADA");
        builder.Property(e => e.IdNotaFiscalItemSaida).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA");
        builder.Property(e => e.IdNotaFiscalItemSaidaRelacionada).HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA_RELACIONADA");
        builder.Property(e => e.IdNotaFiscalRelacionada).HasColumnName("ID_NOTA_FISCAL_RELACIONADA");
        builder.Property(e => e.IdNotaFiscalSaldoRetornar).HasColumnName("ID_NOTA_FISCAL_SALDO_RETORNAR");
        builder.Property(e => e.LxDoctoRelacionado).HasColumnName("LX_DOCTO_RELACIONADO");
        // A database default only applies when EF Core leaves the column out of the INSERT. EF
        // does that when the property still holds its CLR default, so an unset value ends up as 0.
        builder.Property(e => e.LxTipoNfRelacao).HasDefaultValueSql("((0))").HasColumnName("LX_TIPO_NF_RELACAO");
        // numeric(15, 5) allows 10 digits before the point and 5 after, so a quantity of 1.23456
        // fits but 1.234567 cannot keep its sixth decimal.
        builder.Property(e => e.QtdeItemRelacionada).HasColumnType("numeric(15, 5)").HasColumnName("QTDE_ITEM_RELACIONADA");

        // Cascade deletes the relation rows together with their incoming item. The outgoing item
        // and the related invoice relationships below also cascade.
        builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation).WithMany(p => p.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradas)
            .HasForeignKey(d => d.IdNotaFiscalItemEntrada)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_4E833683");

        // An item can be both the source and the target of a relation, so each role has its own
        // inverse collection. No OnDelete is given here, so EF Core's default applies, and it
        // depends on whether the foreign key is nullable. The same holds for the other two
        // relationships set without OnDelete.
        builder.HasOne(d => d.IdNotaFiscalItemEntradaRelacionadaNavigation).WithMany(p => p.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradaRelacionadas)
            .HasForeignKey(d => d.IdNotaFiscalItemEntradaRelacionada)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_AC6F36B1");

        builder.HasOne(d => d.IdNotaFiscalItemSaidaNavigation).WithMany(p => p.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidas)
            .HasForeignKey(d => d.IdNotaFiscalItemSaida)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_C607357D");

        builder.HasOne(d => d.IdNotaFiscalItemSaidaRelacionadaNavigation).WithMany(p => p.LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas)
            .HasForeignKey(d => d.IdNotaFiscalItemSaidaRelacionada)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_EF0505AA");

        builder.HasOne(d => d.IdNotaFiscalRelacionadaNavigation).WithMany(p => p.LnfNotaFiscalItemRelacionada)
            .HasForeignKey(d => d.IdNotaFiscalRelacionada)
            .OnDelete(DeleteBehavior.Cascade)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_8E136BFF");

        builder.HasOne(d => d.IdNotaFiscalSaldoRetornarNavigation).WithMany(p => p.LnfNotaFiscalItemRelacionada)
            .HasForeignKey(d => d.IdNotaFiscalSaldoRetornar)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_64AAFFF7");
    }
}
