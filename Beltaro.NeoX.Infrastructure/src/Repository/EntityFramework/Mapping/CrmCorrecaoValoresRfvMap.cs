/*
 * Maps CrmCorrecaoValoresRfv to table LX_CRM.CRM_CORRECAO_VALORES_RFV, with its key, column names,
 * a non-unique index on ID_BANDEIRA_REDE and the link to the chain.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmCorrecaoValoresRfvMap : IEntityTypeConfiguration<Entity.CrmCorrecaoValoresRfv>
{
    public void Configure(EntityTypeBuilder<Entity.CrmCorrecaoValoresRfv> builder)
    {
        builder.HasKey(e => e.IdCorrecaoValorRfv)
            .HasName("XPK_CRM_CORRECAO_VALORES_RFV");

        builder.ToTable("CRM_CORRECAO_VALORES_RFV", "LX_CRM");

        builder.HasIndex(e => e.IdBandeiraRede, "IX_ID_BANDEIRA_REDE");

        builder.Property(e => e.IdCorrecaoValorRfv).HasColumnName("ID_CORRECAO_VALOR_RFV");
        // The two day bounds are plain columns. This mapping declares no unique index or check
        // across them, so rows within one chain are not kept distinct by their bounds.
        builder.Property(e => e.DiasSemCompraMaiorQue).HasColumnName("DIAS_SEM_COMPRA_MAIOR_QUE");
        builder.Property(e => e.DiasSemCompraMenorIgualQue).HasColumnName("DIAS_SEM_COMPRA_MENOR_IGUAL_QUE");
        builder.Property(e => e.IdBandeiraRede).HasColumnName("ID_BANDEIRA_REDE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // numeric(5, 2) holds values from -999.99 to 999.99 with two decimals, so a correction of
        // 1000 overflows on save.
        builder.Property(e => e.PercentualCorrecao)
            .HasColumnType("numeric(5, 2)")
            .HasColumnName("PERCENTUAL_CORRECAO");

        // The delete rule does not cascade. Only tracked rows get a null IdBandeiraRede, and
        // untracked rows that still reference the chain block the delete.
        builder.HasOne(d => d.IdBandeiraRedeNavigation).WithMany(p => p.CrmCorrecaoValoresRfvs)
            .HasForeignKey(d => d.IdBandeiraRede)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_CRM_CORRECAO_VALOR_91746ECE");
    }
}
