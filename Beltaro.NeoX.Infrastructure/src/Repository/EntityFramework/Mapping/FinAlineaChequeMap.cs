/*
 * Maps FinAlineaCheque onto LX_FIN.FIN_ALINEA_CHEQUE for EF Core: an application-assigned key, a
 * required varchar(200) description and three more columns mapped by name only, with no
 * relationships.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinAlineaChequeMap : IEntityTypeConfiguration<FinAlineaCheque>
{
    public void Configure(EntityTypeBuilder<FinAlineaCheque> builder)
    {
        builder.HasKey(e => e.IdFinAlineaCheque).HasName("XPK_FIN_ALINEA_CHEQUE");

        builder.ToTable("FIN_ALINEA_CHEQUE", "LX_FIN");

        // ValueGeneratedNever means the database does not assign this key, so code must set
        // IdFinAlineaCheque before insert, and reusing an existing id fails with a primary-key
        // violation.
        builder.Property(e => e.IdFinAlineaCheque)
            .ValueGeneratedNever()
            .HasColumnName("ID_FIN_ALINEA_CHEQUE");
        builder.Property(e => e.DescAlineaCheque)
            .IsRequired()
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("DESC_ALINEA_CHEQUE");
        builder.Property(e => e.IndicaProcessoFinalizado).HasColumnName("INDICA_PROCESSO_FINALIZADO");
        builder.Property(e => e.LxClassificacaoAlinea).HasColumnName("LX_CLASSIFICACAO_ALINEA");
        builder.Property(e => e.LxSituacaoDevolucao).HasColumnName("LX_SITUACAO_DEVOLUCAO");
    }
}
