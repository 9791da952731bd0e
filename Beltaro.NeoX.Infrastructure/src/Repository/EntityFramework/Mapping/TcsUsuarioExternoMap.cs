/*
 * Maps the external-identity user entity to the LX_TCS.TCS_USUARIO_EXTERNO table for Entity
 * Framework Core. It names the key, fixes column names and lengths, and marks text columns as
 * non-Unicode (varchar), so the model matches an existing schema rather than following EF naming
 * conventions.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class TcsUsuarioExternoMap : IEntityTypeConfiguration<TcsUsuarioExterno>
{
    public void Configure(EntityTypeBuilder<TcsUsuarioExterno> builder)
    {
        // The constraint name is fixed so that generated schema and migrations match the existing
        // primary key.
        builder.HasKey(e => e.IdTcsUsuarioExterno).HasName("XPK_TCS_USUARIO_EXTERNO");

        builder.ToTable("TCS_USUARIO_EXTERNO", "LX_TCS");

        // One row per ID_BELTARO, external identity and device, so the same identity signed in
        // from two devices gives two rows; a repeat of all three is rejected by the database.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdentidadeExterna, e.IdDispositivo }, "XAK1_TCS_USUARIO_EXTERNO")
            .IsUnique();

        builder.Property(e => e.IdTcsUsuarioExterno)
            .HasColumnName("ID_TCS_USUARIO_EXTERNO");
        builder.Property(e => e.CnpjCpf)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CNPJ_CPF");
        // The SQL default applies only when EF leaves the column out of an INSERT, which it does
        // while DataCadastro still holds its CLR default. Updates never touch it through this
        // mapping.
        builder.Property(e => e.DataCadastro)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_CADASTRO");
        builder.Property(e => e.Email)
            .IsRequired()
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("EMAIL");
        builder.Property(e => e.FoneCelular)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("FONE_CELULAR");
        // Required and limited to 256 characters; because it is part of the unique key above, a
        // missing device id would fail the insert.
        builder.Property(e => e.IdDispositivo)
            .IsRequired()
            .HasMaxLength(256)
            .IsUnicode(false)
            .HasColumnName("ID_DISPOSITIVO");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdentidadeExterna)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("IDENTIDADE_EXTERNA");
        builder.Property(e => e.Inativo)
            .HasColumnName("INATIVO");
        builder.Property(e => e.LxTipoAutenticador)
            .HasColumnName("LX_TIPO_AUTENTICADOR");
        // NomeUsuario is one of three required strings, along with Email and IdDispositivo;
        // CnpjCpf, FoneCelular and IdentidadeExterna may be null.
        builder.Property(e => e.NomeUsuario)
            .IsRequired()
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("NOME_USUARIO");
    }
}
