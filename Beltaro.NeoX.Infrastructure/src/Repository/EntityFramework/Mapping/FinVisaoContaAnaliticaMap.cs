/*
 * Maps FinVisaoContaAnalitica onto LX_FIN.FIN_VISAO_CONTA_ANALITICA. Each row belongs to one
 * FinVisaoContum through IdFinVisaoConta and carries an order, a total mode, a DRE-hide flag and a
 * percentage.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinVisaoContaAnaliticaMap : IEntityTypeConfiguration<FinVisaoContaAnalitica>
    {
        public void Configure(EntityTypeBuilder<FinVisaoContaAnalitica> builder)
        {
            // The dot is part of the constraint name string, not a schema separator.
            builder.HasKey(e => e.IdFinVisaoContaAnalitica)
                .HasName("PK_LX_FIN.FIN_VISAO_CONTA_ANALITICA");

            builder.ToTable("FIN_VISAO_CONTA_ANALITICA", "LX_FIN");

            builder.Property(e => e.IdFinVisaoContaAnalitica).HasColumnName("ID_FIN_VISAO_CONTA_ANALITICA");
            builder.Property(e => e.DescVisaoConta)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESC_VISAO_CONTA");
            builder.Property(e => e.IdContaFinanceira).HasColumnName("ID_CONTA_FINANCEIRA");
            builder.Property(e => e.IdFinVisaoConta).HasColumnName("ID_FIN_VISAO_CONTA");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.LxTotalizaComo).HasColumnName("LX_TOTALIZA_COMO");
            builder.Property(e => e.OcultaDre).HasColumnName("OCULTA_DRE");
            builder.Property(e => e.OrdemAnalitica).HasColumnName("ORDEM_ANALITICA");
            // numeric(14, 2) holds 12 digits before the point and 2 after, so 12.345 is stored as
            // 12.35 after SQL Server rounds it.
            builder.Property(e => e.Porcentagem)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("PORCENTAGEM");

            // No OnDelete is given, so EF's convention sets the delete behavior from
            // IdFinVisaoConta's nullability: cascade when it is required, and client-side set-null
            // when it is optional.
            builder.HasOne(d => d.IdFinVisaoContaNavigation)
                .WithMany(p => p.FinVisaoContaAnaliticas)
                .HasForeignKey(d => d.IdFinVisaoConta)
                .HasConstraintName("FK_FIN_VISAO_CONTA_AN_2357CA35");
        }
    }
}
