/*
 * Maps the stock control entity onto table STK_PAF_ECF_ESTOQUE_CONTROLE in schema LX_STK. It gives
 * explicit key, index, column and constraint names so the model lines up with the existing
 * database. Quantities and money values get fixed numeric precision. Both foreign keys use
 * ClientSetNull deletes, and EF Core runs Configure when this configuration is applied to the
 * model builder.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkPafEcfEstoqueControleMap : IEntityTypeConfiguration<StkPafEcfEstoqueControle>
{
    public void Configure(EntityTypeBuilder<StkPafEcfEstoqueControle> builder)
    {
        // No ValueGeneratedNever is set here, so EF Core's conventions decide whether the database
        // generates this key.
        builder.HasKey(e => e.IdStkPafEcfEstoqueControle).HasName("XPK_STK_PAF_ECF_ESTOQUE_CONTROLE");

        builder.ToTable("STK_PAF_ECF_ESTOQUE_CONTROLE", "LX_STK");

        // Each index name matches the foreign key constraint declared further down for the same
        // column.
        builder.HasIndex(e => e.IdMelravia, "IX_FK__FK_STK_PAF_ECF_ESTOQU_D07D2B5A");

        builder.HasIndex(e => e.IdFilialPfj, "IX_FK__FK_STK_PAF_ECF_ESTOQU_DE2E9306");

        builder.Property(e => e.IdStkPafEcfEstoqueControle).HasColumnName("ID_STK_PAF_ECF_ESTOQUE_CONTROLE");
        builder.Property(e => e.DataReferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REFERENCIA");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IndicaEstoqueVazio).HasColumnName("INDICA_ESTOQUE_VAZIO");
        builder.Property(e => e.LxStatusControle).HasColumnName("LX_STATUS_CONTROLE");
        // numeric(15, 5) allows 10 integer digits and 5 decimals, so the largest quantity is
        // 9999999999.99999 and anything larger is rejected by the database.
        builder.Property(e => e.QtdeEstoque)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_ESTOQUE");
        builder.Property(e => e.QtdeEstoqueAdquirido)
            .HasColumnType("numeric(15, 5)")
            .HasColumnName("QTDE_ESTOQUE_ADQUIRIDO");
        // Money values use numeric(15, 3), which allows 12 integer digits and 3 decimals, so
        // 1234.5678 is stored with only three places.
        builder.Property(e => e.ValorAquisicoes)
            .HasColumnType("numeric(15, 3)")
            .HasColumnName("VALOR_AQUISICOES");
        builder.Property(e => e.ValorBaseIcmsst)
            .HasColumnType("numeric(15, 3)")
            .HasColumnName("VALOR_BASE_ICMSST");
        builder.Property(e => e.ValorIcms)
            .HasColumnType("numeric(15, 3)")
            .HasColumnName("VALOR_ICMS");
        builder.Property(e => e.ValorIcmsst)
            .HasColumnType("numeric(15, 3)")
            .HasColumnName("VALOR_ICMSST");

        // ClientSetNull puts no cascade on the database constraint. When the principal is deleted,
        // EF Core only nulls IdFilialPfj on tracked dependents, and SaveChanges throws if that
        // property can't hold null.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.StkPafEcfEstoqueControles)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_PAF_ECF_ESTOQU_DE2E9306");

        // The same delete rule applies here to IdMelravia.
        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.StkPafEcfEstoqueControles)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_PAF_ECF_ESTOQU_D07D2B5A");
    }
}
