/*
 * Maps the central user entity to LX_TCS.TCS_USUARIO, holding identity, contact and address
 * columns. The favourite, branch and economic-group mappings point their IdUsuario foreign keys at
 * this table's key.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioMap : IEntityTypeConfiguration<TcsUsuario>
{
    public void Configure(EntityTypeBuilder<TcsUsuario> builder)
    {
        // IdUsuario is the principal key referenced by the TCS_USUARIO_FAVORITO,
        // TCS_USUARIO_FILIAL and TCS_USUARIO_MELRAVIA foreign keys.
        builder.HasKey(e => e.IdUsuario).HasName("XPK_TCS_USUARIO");

        builder.ToTable("TCS_USUARIO", "LX_TCS");

        // The unique alternate key on UidUsuario makes it a second identifier. A fill factor of 95
        // leaves about 5% of each index page free, to absorb inserts before pages split.
        builder.HasIndex(e => e.UidUsuario, "XAK1_TCS_USUARIO")
            .HasFillFactor(95)
            .IsUnique();

        // ValueGeneratedNever means EF neither expects a database-generated value nor creates one.
        // The caller must set IdUsuario before adding the entity, or the insert uses the CLR
        // default of 0.
        builder.Property(e => e.IdUsuario)
            .ValueGeneratedNever()
            .HasColumnName("ID_USUARIO");
        builder.Property(e => e.Bairro)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("BAIRRO");
        builder.Property(e => e.Cep)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("CEP");
        builder.Property(e => e.CnpjCpf)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CNPJ_CPF");
        builder.Property(e => e.Complemento)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("COMPLEMENTO");
        // Both date columns default to getdate() only when EF omits them on INSERT. This mapping
        // does not refresh DataAlteracao on updates, so any code that changes a user must set it.
        builder.Property(e => e.DataAlteracao)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_ALTERACAO");
        builder.Property(e => e.DataCadastro)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_CADASTRO");
        builder.Property(e => e.Email)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("EMAIL");
        builder.Property(e => e.FoneCelular)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("FONE_CELULAR");
        builder.Property(e => e.FoneFixo)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("FONE_FIXO");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        builder.Property(e => e.InscrEstadualRg)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("INSCR_ESTADUAL_RG");
        builder.Property(e => e.Logradouro)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("LOGRADOURO");
        // No column type or length is given here, so the column type follows EF conventions for
        // the property's CLR type.
        builder.Property(e => e.LxPfjFisicaJuridica)
            .HasColumnName("LX_PFJ_FISICA_JURIDICA");
        builder.Property(e => e.LxTipoLogradouro)
            .HasColumnName("LX_TIPO_LOGRADOURO");
        builder.Property(e => e.Municipio)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("MUNICIPIO");
        // NomeUsuario is the only required string; every other text column in this table may be
        // null.
        builder.Property(e => e.NomeUsuario)
            .IsRequired()
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("NOME_USUARIO");
        builder.Property(e => e.Numero)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("NUMERO");
        builder.Property(e => e.ObsEndereco)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("OBS_ENDERECO");
        builder.Property(e => e.Ramal)
            .HasMaxLength(6)
            .IsUnicode(false)
            .HasColumnName("RAMAL");
        // UF is limited to 4 non-Unicode characters.
        builder.Property(e => e.Uf)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("UF");
        builder.Property(e => e.UidUsuario)
            .HasColumnName("UID_USUARIO");
    }
}
