/*
 * Maps TbcTipoSequencialCodigoBarra, the type that barcode sequence rows refer to, onto
 * LX_TBC.TBC_TIPO_SEQUENCIAL_CODIGO_BARRA with its key and columns. Its relationship to the
 * sequences is configured from TbcSequencialCodigoBarraMap, not here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TbcTipoSequencialCodigoBarraMap : IEntityTypeConfiguration<TbcTipoSequencialCodigoBarra>
{
    public void Configure(EntityTypeBuilder<TbcTipoSequencialCodigoBarra> builder)
    {
        builder.HasKey(e => e.IdTipoSequencialCodigoBarra).HasName("PK__TBC_TIPO__7835F54A39C12454");

        builder.ToTable("TBC_TIPO_SEQUENCIAL_CODIGO_BARRA", "LX_TBC");

        builder.Property(e => e.IdTipoSequencialCodigoBarra)
            .HasColumnName("ID_TIPO_SEQUENCIAL_CODIGO_BARRA");
        // Required, non-Unicode and limited to 20 characters, so EF Core maps this property to a
        // NOT NULL varchar(20) column.
        builder.Property(e => e.DescTipoSequencialCodigoBarra)
            .IsRequired()
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("DESC_TIPO_SEQUENCIAL_CODIGO_BARRA");
        builder.Property(e => e.FlagDigitoVerificador).HasColumnName("FLAG_DIGITO_VERIFICADOR");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.TamanhoFixo)
            .HasColumnName("TAMANHO_FIXO");
        builder.Property(e => e.TamanhoTotal).HasColumnName("TAMANHO_TOTAL");
    }
}
