/*
 * Maps LxTbcTipoSequencialCodigoBarra to the LX_TBC_TIPO_SEQUENCIAL_CODIGO_BARRA table in the
 * LX_TBC schema, setting column names, the key constraint name and a required short description.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LxTbcTipoSequencialCodigoBarraMap : IEntityTypeConfiguration<LxTbcTipoSequencialCodigoBarra>
    {
        public void Configure(EntityTypeBuilder<LxTbcTipoSequencialCodigoBarra> builder)
        {
            builder.HasKey(e => e.IdTipoSequencialCodigoBarra).HasName("PK__LX_TBC_T__7835F54AC277CCA1");

            builder.ToTable("LX_TBC_TIPO_SEQUENCIAL_CODIGO_BARRA", "LX_TBC");

            builder.Property(e => e.IdTipoSequencialCodigoBarra)
                            .HasColumnName("ID_TIPO_SEQUENCIAL_CODIGO_BARRA");
            // The description is required and limited to 20 non-Unicode characters, stored as
            // varchar(20) on SQL Server. A longer or null value fails when it is saved.
            builder.Property(e => e.DescTipoSequencialCodigoBarra)
                            .IsRequired()
                            .HasMaxLength(20)
                            .IsUnicode(false)
                            .HasColumnName("DESC_TIPO_SEQUENCIAL_CODIGO_BARRA");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            // TamanhoFixo and TamanhoTotal have no type or length settings here, so their column
            // types come from the property types.
            builder.Property(e => e.TamanhoFixo).HasColumnName("TAMANHO_FIXO");

            builder.Property(e => e.TamanhoTotal).HasColumnName("TAMANHO_TOTAL");
        }
    }
}
