/*
 * Maps FinVisaoContum onto LX_FIN.FIN_VISAO_CONTA. This is the parent whose FinVisaoConta
 * collection receives FinVisaoContaAnalitica rows, and it is itself tied to a parent entity
 * through IdFinVisao. Its columns hold a code, a description, level, order and flags.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinVisaoContumMap : IEntityTypeConfiguration<FinVisaoContum>
    {
        public void Configure(EntityTypeBuilder<FinVisaoContum> builder)
        {
            builder.HasKey(e => e.IdFinVisaoConta)
                .HasName("PK_LX_FIN.FIN_VISAO_CONTA");

            builder.ToTable("FIN_VISAO_CONTA", "LX_FIN");

            builder.Property(e => e.IdFinVisaoConta).HasColumnName("ID_FIN_VISAO_CONTA");
            builder.Property(e => e.CodVisaoConta)
                .HasMaxLength(30)
                .IsUnicode(false)
                .HasColumnName("COD_VISAO_CONTA");
            builder.Property(e => e.DescVisaoConta)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("DESC_VISAO_CONTA");
            builder.Property(e => e.IdFinVisao).HasColumnName("ID_FIN_VISAO");
            // IdFinVisaoContaSuperior is mapped only as a column, and no relationship is
            // configured for it in this map.
            builder.Property(e => e.IdFinVisaoContaSuperior).HasColumnName("ID_FIN_VISAO_CONTA_SUPERIOR");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IndicaBaseVertical).HasColumnName("INDICA_BASE_VERTICAL");
            builder.Property(e => e.IndicaSintetica).HasColumnName("INDICA_SINTETICA");
            builder.Property(e => e.NivelVisao).HasColumnName("NIVEL_VISAO");
            builder.Property(e => e.OrdemVisao).HasColumnName("ORDEM_VISAO");

            // No OnDelete is given here either, so EF's convention chooses cascade or client
            // set-null from whether IdFinVisao is required.
            builder.HasOne(d => d.IdFinVisaoNavigation)
                .WithMany(p => p.FinVisaoConta)
                .HasForeignKey(d => d.IdFinVisao)
                .HasConstraintName("FK_FIN_VISAO_CONTA_C947059B");
        }
    }
}
