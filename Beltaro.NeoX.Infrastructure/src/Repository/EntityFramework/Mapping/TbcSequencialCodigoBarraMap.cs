/*
 * Maps TbcSequencialCodigoBarra onto LX_TBC.TBC_SEQUENCIAL_CODIGO_BARRA, setting its key and
 * columns and a link to the barcode sequence type mapped in TbcTipoSequencialCodigoBarraMap.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TbcSequencialCodigoBarraMap : IEntityTypeConfiguration<TbcSequencialCodigoBarra>
{
    public void Configure(EntityTypeBuilder<TbcSequencialCodigoBarra> builder)
    {
        builder.HasKey(e => e.IdSequencialCodigoBarra).HasName("PK__TBC_SEQU__39315029876D28CF");

        builder.ToTable("TBC_SEQUENCIAL_CODIGO_BARRA", "LX_TBC");

        builder.Property(e => e.IdSequencialCodigoBarra)
            .HasColumnName("ID_SEQUENCIAL_CODIGO_BARRA");
        builder.Property(e => e.DescFixaSequencial)
            .HasMaxLength(128)
            .IsUnicode(false)
            .HasColumnName("DESC_FIXA_SEQUENCIAL");
        builder.Property(e => e.DescSequencialCodigoBarra)
            .IsRequired()
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESC_SEQUENCIAL_CODIGO_BARRA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdTipoSequencialCodigoBarra).HasColumnName("ID_TIPO_SEQUENCIAL_CODIGO_BARRA");
        // Because the column has a SQL default, EF Core leaves it out of the INSERT while the
        // property holds its CLR default, and the database then stores 0; any other value is
        // written as given.
        builder.Property(e => e.NumeroAtual)
            .HasDefaultValueSql("((0))")
            .HasColumnName("NUMERO_ATUAL");
        builder.Property(e => e.ValorFim).HasColumnName("VALOR_FIM");
        builder.Property(e => e.ValorInicio).HasColumnName("VALOR_INICIO");

        // The type side of this one-to-many relationship is configured only here; ClientSetNull
        // clears IdTipoSequencialCodigoBarra on tracked sequences when their type is deleted in
        // the context.
        builder.HasOne(d => d.IdTipoSequencialCodigoBarraNavigation).WithMany(p => p.TbcSequencialCodigoBarras)
            .HasForeignKey(d => d.IdTipoSequencialCodigoBarra)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TBC_SEQUENCIAL_CODIGO_BARRA_TIPO");
    }
}
