/*
 * Maps TbcUnidadeExConversao onto LX_TBC.TBC_UNIDADE_EX_CONVERSAO. Each row links one unit of
 * measure, through IdUnidadeMedida, to a second unit, through IdUnidadeMedidaEx, and stores a
 * conversion factor between them. Both foreign keys use ClientSetNull, and each foreign key column
 * has its own index.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TbcUnidadeExConversaoMap : IEntityTypeConfiguration<TbcUnidadeExConversao>
{
    public void Configure(EntityTypeBuilder<TbcUnidadeExConversao> builder)
    {
        builder.HasKey(e => e.IdUnidadeExConversao).HasName("XPK_LX_LCF.LCF_UNIDADE_MEDIDA_EX");

        builder.ToTable("TBC_UNIDADE_EX_CONVERSAO", "LX_TBC");

        // A fill factor of 80 makes SQL Server leave about 20% of each leaf page free when the
        // index is built or rebuilt.
        builder.HasIndex(e => e.IdUnidadeMedida, "IX_ID_UNIDADE_MEDIDA").HasFillFactor(80);

        builder.HasIndex(e => e.IdUnidadeMedidaEx, "IX_ID_UNIDADE_MEDIDA_EX").HasFillFactor(80);

        builder.Property(e => e.IdUnidadeExConversao).HasColumnName("ID_UNIDADE_EX_CONVERSAO");
        // numeric(18, 6) keeps six decimal places and twelve integer digits, so a factor of 1/3 is
        // stored as 0.333333.
        builder.Property(e => e.FatorConversao)
            .HasColumnType("numeric(18, 6)")
            .HasColumnName("FATOR_CONVERSAO");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdUnidadeMedida).HasColumnName("ID_UNIDADE_MEDIDA");
        builder.Property(e => e.IdUnidadeMedidaEx)
            .HasColumnName("ID_UNIDADE_MEDIDA_EX");

        builder.HasOne(d => d.IdUnidadeMedidaNavigation).WithMany(p => p.TbcUnidadeExConversaos)
            .HasForeignKey(d => d.IdUnidadeMedida)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TBC_UNIDADE_EX_CON_64ACEC15");

        builder.HasOne(d => d.IdUnidadeMedidaExNavigation).WithMany(p => p.TbcUnidadeExConversaos)
            .HasForeignKey(d => d.IdUnidadeMedidaEx)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TBC_UNIDADE_EX_CON_E0A74C25");
    }
}
