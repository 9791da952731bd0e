/*
 * Configures EF Core's mapping of one entity with a named primary key and no relationships. All
 * fourteen string columns, from VersaoPafEcf to ShContato, are required non-Unicode text, so a row
 * must carry a value for each before it can be saved.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvIdPafEcfMap : IEntityTypeConfiguration<LjvIdPafEcf>
    {
        public void Configure(EntityTypeBuilder<LjvIdPafEcf> builder)
        {
            builder.HasKey(e => e.IdPafEcf)
                .HasName("XPK_LJV_ID_PAF_ECF");

            builder.ToTable("LJV_ID_PAF_ECF", "LX_LJV");

            builder.Property(e => e.IdPafEcf).HasColumnName("ID_PAF_ECF");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.VersaoPafEcf).IsRequired().IsUnicode(false).HasColumnName("VERSAO_PAF_ECF");
            builder.Property(e => e.NomeComercial).IsRequired().IsUnicode(false).HasColumnName("NOME_COMERCIAL");
            builder.Property(e => e.PrincipalExeNome).IsRequired().IsUnicode(false).HasColumnName("PRINCIPAL_EXE_NOME");
            // The MD5 columns are plain non-Unicode text; no length or format is set here, so
            // whatever string the entity holds is what gets stored.
            builder.Property(e => e.PrincipalExeMd5).IsRequired().IsUnicode(false).HasColumnName("PRINCIPAL_EXE_MD5");
            builder.Property(e => e.ListaExeMd5).IsRequired().IsUnicode(false).HasColumnName("LISTA_EXE_MD5");
            builder.Property(e => e.VersaoErPafEcf).IsRequired().IsUnicode(false).HasColumnName("VERSAO_ER_PAF_ECF");
            builder.Property(e => e.LaudoPafEcf).IsRequired().IsUnicode(false).HasColumnName("LAUDO_PAF_ECF");
            builder.Property(e => e.ShRazaoSocial).IsRequired().IsUnicode(false).HasColumnName("SH_RAZAO_SOCIAL");
            builder.Property(e => e.ShCnpj).IsRequired().IsUnicode(false).HasColumnName("SH_CNPJ");
            builder.Property(e => e.ShIe).IsRequired().IsUnicode(false).HasColumnName("SH_IE");
            builder.Property(e => e.ShIm).IsRequired().IsUnicode(false).HasColumnName("SH_IM");
            builder.Property(e => e.ShEndereco).IsRequired().IsUnicode(false).HasColumnName("SH_ENDERECO");
            builder.Property(e => e.ShTelefone).IsRequired().IsUnicode(false).HasColumnName("SH_TELEFONE");
            builder.Property(e => e.ShContato).IsRequired().IsUnicode(false).HasColumnName("SH_CONTATO");
            // Neither LxStatusRegistro nor IdBeltaro is marked required, so their nullability
            // comes from their property types.
            builder.Property(e => e.LxStatusRegistro).HasColumnName("LX_STATUS_REGISTRO");
        }
    }
}
