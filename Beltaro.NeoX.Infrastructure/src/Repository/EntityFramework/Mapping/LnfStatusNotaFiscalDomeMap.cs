/*
 * Maps LnfStatusNotaFiscalDome to LX_LNF.LNF_STATUS_NOTA_FISCAL_DOME as a flat row of ids and
 * status values, with no indexes or relationships configured here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public  class LnfStatusNotaFiscalDomeMap :IEntityTypeConfiguration<LnfStatusNotaFiscalDome>
{
    public  void Configure(EntityTypeBuilder<LnfStatusNotaFiscalDome> builder)
    {
        // The primary key is nonclustered and its constraint is named ID. The Id property has no
        // HasColumnName, so its column name follows EF convention.
        builder.HasKey(k => k.Id)
            .IsClustered(false)
            .HasName("ID");

        builder.ToTable("LNF_STATUS_NOTA_FISCAL_DOME", "LX_LNF");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");

        builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");

        builder.Property(e => e.IdAtendimentoDocFiscal).HasColumnName("ID_ATENDIMENTO_DOC_FISCAL");

        builder.Property(e => e.StatusRetorno).HasColumnName("STATUS_RETORNO");

        builder.Property(e => e.StatusVerificacao).HasColumnName("STATUS_VERIFICACAO");

        builder.Property(e => e.ChaveStatus).HasColumnName("CHAVE_STATUS");
    }
}
