/*
 * Maps FinCredenciadoraCartao onto table FIN_CREDENCIADORA_CARTAO in schema LX_FIN with a key and
 * three required non-Unicode text columns; no indexes or relationships are configured here.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinCredenciadoraCartaoMap : IEntityTypeConfiguration<FinCredenciadoraCartao>
{
    public void Configure(EntityTypeBuilder<FinCredenciadoraCartao> builder)
    {
        builder.HasKey(e => e.IdCredenciadoraCartao).HasName("XPK_FIN_CREDENCIADORA_CARTAO");

        builder.ToTable("FIN_CREDENCIADORA_CARTAO", "LX_FIN");

        // ValueGeneratedNever means the caller must set IdCredenciadoraCartao before inserting,
        // and reusing an existing id fails on the primary key.
        builder.Property(e => e.IdCredenciadoraCartao)
            .ValueGeneratedNever()
            .HasColumnName("ID_CREDENCIADORA_CARTAO");
        builder.Property(e => e.Cnpj)
            .IsRequired()
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("CNPJ");
        // CodCredenciadoraCartao holds at most three characters; Cnpj above holds at most
        // fourteen.
        builder.Property(e => e.CodCredenciadoraCartao)
            .IsRequired()
            .HasMaxLength(3)
            .IsUnicode(false)
            .HasColumnName("COD_CREDENCIADORA_CARTAO");
        builder.Property(e => e.RazaoSocialCredenciadoraCartao)
            .IsRequired()
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("RAZAO_SOCIAL_CREDENCIADORA_CARTAO");
    }
}
