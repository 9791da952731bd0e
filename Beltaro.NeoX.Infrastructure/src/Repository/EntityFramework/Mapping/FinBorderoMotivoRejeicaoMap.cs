/*
 * Maps FinBorderoMotivoRejeicao onto LX_FIN.FIN_BORDERO_MOTIVO_REJEICAO as a code and description
 * lookup with a named primary key. FIN_BORDERO_RECEBER_PARCELA rows point here through
 * ID_BORDERO_MOTIVO_REJEICAO.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinBorderoMotivoRejeicaoMap : IEntityTypeConfiguration<FinBorderoMotivoRejeicao>
{
    public void Configure(EntityTypeBuilder<FinBorderoMotivoRejeicao> builder)
    {
        builder.HasKey(e => e.IdBorderoMotivoRejeicao).HasName("XPK_FIN_BORDERO_MOTIVO_REJEICAO");

        builder.ToTable("FIN_BORDERO_MOTIVO_REJEICAO", "LX_FIN");

        builder.Property(e => e.IdBorderoMotivoRejeicao).HasColumnName("ID_BORDERO_MOTIVO_REJEICAO");
        // The code becomes varchar(5), so a six-character code does not fit the column.
        builder.Property(e => e.CodigoMotivoRejeicao)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("CODIGO_MOTIVO_REJEICAO");
        builder.Property(e => e.DescricaoMotivoRejeicao)
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO_MOTIVO_REJEICAO");
    }
}
