/*
 * Maps LjvCanalVendaLoja onto LX_LJV.LJV_CANAL_VENDA_LOJA with only its key and scalar columns.
 * Its link to authorizations is set up from the authorization side, in
 * LjvCanalVendaLojaAutorizacaoMap.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCanalVendaLojaMap : IEntityTypeConfiguration<LjvCanalVendaLoja>
{
    public void Configure(EntityTypeBuilder<LjvCanalVendaLoja> builder)
    {
        builder.HasKey(e => e.IdCanalVendaLoja).HasName("XPK_LJV_CANAL_VENDA_LOJA");

        builder.ToTable("LJV_CANAL_VENDA_LOJA", "LX_LJV");

        builder.Property(e => e.IdCanalVendaLoja).HasColumnName("ID_CANAL_VENDA_LOJA");
        builder.Property(e => e.CodOrigemVendaLoja).HasColumnName("COD_ORIGEM_VENDA_LOJA");
        // The description is a NOT NULL, non-Unicode column capped at 50 characters, so the
        // database refuses a null or longer value on save.
        builder.Property(e => e.DescCanalVenda)
            .IsRequired()
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("DESC_CANAL_VENDA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.Status).HasColumnName("STATUS");
    }
}
