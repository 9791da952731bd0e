/*
 * Maps LxTbcSequencialCodigoBarra to the LX_TBC_SEQUENCIAL_CODIGO_BARRA table in the LX_TBC
 * schema, giving each property its column name and limiting both description columns in length and
 * character type.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LxTbcSequencialCodigoBarraMap : IEntityTypeConfiguration<LxTbcSequencialCodigoBarra>
    {
        public void Configure(EntityTypeBuilder<LxTbcSequencialCodigoBarra> builder)
        {
            builder.HasKey(e => e.IdSequencialCodigoBarra).HasName("PK__LX_TBC_S__39315029EB936653");

            builder.ToTable("LX_TBC_SEQUENCIAL_CODIGO_BARRA", "LX_TBC");

            builder.Property(e => e.IdSequencialCodigoBarra)
                        .HasColumnName("ID_SEQUENCIAL_CODIGO_BARRA");
            // Without IsRequired, this column's nullability follows the property's type.
            // IsUnicode(false) with length 128 maps to varchar(128) on SQL Server, so characters
            // outside the column's code page may not round-trip.
            builder.Property(e => e.DescFixaSequencial)
                        .HasMaxLength(128)
                        .IsUnicode(false)
                        .HasColumnName("DESC_FIXA_SEQUENCIAL");
            // IsRequired makes this column NOT NULL, so saving a row whose description is null
            // fails at the database.
            builder.Property(e => e.DescSequencialCodigoBarra)
                         .IsRequired()
                        .HasMaxLength(100)
                        .IsUnicode(false)
                        .HasColumnName("DESC_SEQUENCIAL_CODIGO_BARRA");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdTipoSequencialCodigoBarra).HasColumnName("ID_TIPO_SEQUENCIAL_CODIGO_BARRA");

            builder.Property(e => e.NumeroAtual)
                        .HasColumnName("NUMERO_ATUAL");

            builder.Property(e => e.ValorFim)
                        .HasColumnName("VALOR_FIM");
            builder.Property(e => e.ValorInicio)
                         .HasColumnName("VALOR_INICIO");
        }
    }
}
