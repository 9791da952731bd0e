/*
 * Maps FinBorderoOcorrenciaRemessa onto LX_FIN.FIN_BORDERO_OCORRENCIA_REMESSA, a lookup of short
 * codes and their descriptions under a named primary key. FinBorderoReceberParcelaMap links to it
 * through ID_BORDERO_OCORRENCIA_REMESSA.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinBorderoOcorrenciaRemessaMap : IEntityTypeConfiguration<FinBorderoOcorrenciaRemessa>
{
    public void Configure(EntityTypeBuilder<FinBorderoOcorrenciaRemessa> builder)
    {
        builder.HasKey(e => e.IdBorderoOcorrenciaRemessa).HasName("XPK_FIN_BORDERO_OCORRENCIA_REMESSA");

        builder.ToTable("FIN_BORDERO_OCORRENCIA_REMESSA", "LX_FIN");

        builder.Property(e => e.IdBorderoOcorrenciaRemessa).HasColumnName("ID_BORDERO_OCORRENCIA_REMESSA");
        // The code is varchar(5) and the description below is varchar(200), both non-Unicode.
        builder.Property(e => e.CodigoOcorrenciaRemessa)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("CODIGO_OCORRENCIA_REMESSA");
        builder.Property(e => e.DescricaoOcorrenciaRemessa)
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO_OCORRENCIA_REMESSA");
    }
}
