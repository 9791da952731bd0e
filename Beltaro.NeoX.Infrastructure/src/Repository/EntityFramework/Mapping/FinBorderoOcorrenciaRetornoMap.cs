/*
 * Maps FinBorderoOcorrenciaRetorno onto LX_FIN.FIN_BORDERO_OCORRENCIA_RETORNO, a code and
 * description lookup laid out like the remessa table. FinBorderoReceberParcelaMap links to it
 * through ID_BORDERO_OCORRENCIA_RETORNO.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinBorderoOcorrenciaRetornoMap : IEntityTypeConfiguration<FinBorderoOcorrenciaRetorno>
{
    public void Configure(EntityTypeBuilder<FinBorderoOcorrenciaRetorno> builder)
    {
        builder.HasKey(e => e.IdBorderoOcorrenciaRetorno).HasName("XPK_FIN_BORDERO_OCORRENCIA_RETORNO");

        builder.ToTable("FIN_BORDERO_OCORRENCIA_RETORNO", "LX_FIN");

        builder.Property(e => e.IdBorderoOcorrenciaRetorno).HasColumnName("ID_BORDERO_OCORRENCIA_RETORNO");
        // The code is limited to five non-Unicode characters, and the description to 200.
        builder.Property(e => e.CodigoOcorrenciaRetorno)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("CODIGO_OCORRENCIA_RETORNO");
        builder.Property(e => e.DescricaoOcorrenciaRetorno)
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO_OCORRENCIA_RETORNO");
    }
}
