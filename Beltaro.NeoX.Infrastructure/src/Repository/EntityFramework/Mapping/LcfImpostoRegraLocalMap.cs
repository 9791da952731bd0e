/*
 * Maps the LcfImpostoRegraLocal entity onto table LCF_IMPOSTO_REGRA_LOCAL in schema LX_LCF for
 * Entity Framework Core, giving the key, index, column and constraint names explicitly. EF Core
 * calls Configure while building its model, and the primary key also serves as a one-to-one
 * foreign key to the parent rule.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfImpostoRegraLocalMap : IEntityTypeConfiguration<LcfImpostoRegraLocal>
{
    public void Configure(EntityTypeBuilder<LcfImpostoRegraLocal> builder)
    {
        builder.HasKey(e => e.IdImpostoRegra).HasName("XPK_LCF_IMPOSTO_REGRA_LOCAL");

        builder.ToTable("LCF_IMPOSTO_REGRA_LOCAL", "LX_LCF");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdImpostoRegra, "IX_ID_IMPOSTO_REGRA");

        builder.HasIndex(e => e.IdItemFiscal, "IX_ID_ITEM_FISCAL");

        builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

        // The key is never generated here because its value must equal the key of the related rule
        // set up below.
        builder.Property(e => e.IdImpostoRegra)
            .ValueGeneratedNever()
            .HasColumnName("ID_IMPOSTO_REGRA");
        builder.Property(e => e.ExIdBandeiraRede).HasColumnName("EX_ID_BANDEIRA_REDE");
        builder.Property(e => e.ExIdItemFiscal).HasColumnName("EX_ID_ITEM_FISCAL");
        builder.Property(e => e.ExIdPfjFornecedor).HasColumnName("EX_ID_PFJ_FORNECEDOR");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdItemFiscal).HasColumnName("ID_ITEM_FISCAL");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");
        builder.Property(e => e.PontuacaoComplementar).HasColumnName("PONTUACAO_COMPLEMENTAR");
        // When the property holds its CLR default, EF leaves it out of the INSERT and SQL Server's
        // newid() supplies the value.
        builder.Property(e => e.UidImpostoRegra)
            .HasDefaultValueSql("(newid())")
            .HasColumnName("UID_IMPOSTO_REGRA");

        // Many local rows can point to the same branch record through IdFilialPfj.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.LcfImpostoRegraLocals)
            .HasForeignKey(d => d.IdFilialPfj)
            .HasConstraintName("FK_LCF_IMPOSTO_REGRA__B1352AEA");

        // Because the foreign key is the primary key itself, each rule can have at most one local
        // row, and that row cannot exist without its rule.
        builder.HasOne(d => d.IdImpostoRegraNavigation).WithOne(p => p.LcfImpostoRegraLocal)
            .HasForeignKey<LcfImpostoRegraLocal>(d => d.IdImpostoRegra)
            .HasConstraintName("FK_LCF_IMPOSTO_REGRA__A1424C58");

        builder.HasOne(d => d.IdItemFiscalNavigation).WithMany(p => p.LcfImpostoRegraLocals)
            .HasForeignKey(d => d.IdItemFiscal)
            .HasConstraintName("FK_LCF_IMPOSTO_REGRA__B23FC1C1");

        builder.HasOne(d => d.IdPfjNavigation).WithMany(p => p.LcfImpostoRegraLocals)
            .HasForeignKey(d => d.IdPfj)
            .HasConstraintName("FK_LCF_IMPOSTO_REGRA__24595EB4");
    }
}
