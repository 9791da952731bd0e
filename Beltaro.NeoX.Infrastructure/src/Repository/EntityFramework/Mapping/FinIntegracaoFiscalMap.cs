/*
 * Maps FinIntegracaoFiscal to LX_FIN.FIN_INTEGRACAO_FISCAL with a named primary key, a required
 * varchar(255) Chave and no secondary index. Its rows are the principal side for
 * FinLogIntegracaoFiscal. That relationship and its collection, FinLogIntegracaoFiscals, are
 * configured in the log entity's mapping, not here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinIntegracaoFiscalMap : IEntityTypeConfiguration<FinIntegracaoFiscal>
{
    public void Configure(EntityTypeBuilder<FinIntegracaoFiscal> builder)
    {
        builder.HasKey(e => e.IdIntegracaoFiscal).HasName("XPK_FIN_INTEGRACAO_FISCAL");

        builder.ToTable("FIN_INTEGRACAO_FISCAL", "LX_FIN");

        builder.Property(e => e.IdIntegracaoFiscal).HasColumnName("ID_INTEGRACAO_FISCAL");
        builder.Property(e => e.Chave)
            .IsRequired()
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("CHAVE");
        builder.Property(e => e.DataProcessamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PROCESSAMENTO");
        builder.Property(e => e.DataSolicitacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_SOLICITACAO");
        builder.Property(e => e.IdAtendimentoPgto).HasColumnName("ID_ATENDIMENTO_PGTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // This default is set in the database. If the property still holds its CLR default at
        // insert, EF leaves the column out of the INSERT and the database stores 1. EF then reads
        // the stored value back into the entity.
        builder.Property(e => e.LxStatusIntegracaoFiscal)
            .HasDefaultValueSql("((1))")
            .HasColumnName("LX_STATUS_INTEGRACAO_FISCAL");
    }
}
