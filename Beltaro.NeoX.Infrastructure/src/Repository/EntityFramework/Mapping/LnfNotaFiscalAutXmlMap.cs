/*
 * Maps the LnfNotaFiscalAutXml entity to table LNF_NOTA_FISCAL_AUT_XML in schema LX_LNF. It names
 * the primary key constraint and gives each property its column name, adding length, required and
 * non-Unicode settings to the text columns.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalAutXmlMap : IEntityTypeConfiguration<LnfNotaFiscalAutXml>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalAutXml> builder)
    {
        builder.HasKey(e => e.IdLnfNotaFiscalAutXml)
            .HasName("XPK_LNF_NOTA_FISCAL_AUT_XML");

        builder.ToTable("LNF_NOTA_FISCAL_AUT_XML", "LX_LNF");

        builder.Property(e => e.IdLnfNotaFiscalAutXml).HasColumnName("ID_LNF_NOTA_FISCAL_AUT_XML");

        // IsUnicode(false) stores these strings as varchar rather than nvarchar, and HasMaxLength
        // sets the column size, so the database rejects longer values on save.
        builder.Property(e => e.Atribuicao)
            .HasMaxLength(30)
            .IsUnicode(false)
            .HasColumnName("ATRIBUICAO");

        // IsRequired makes CNPJ_CPF NOT NULL, so a row without it cannot be saved.
        builder.Property(e => e.CnpjCpf)
            .IsRequired()
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CNPJ_CPF");

        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

        builder.Property(e => e.Inativo).HasColumnName("INATIVO");

        builder.Property(e => e.LxPfjFisicaJuridica).HasColumnName("LX_PFJ_FISICA_JURIDICA");

        builder.Property(e => e.NomeAut)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NOME_AUT");
    }
}
