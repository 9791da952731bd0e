/*
 * Maps the CrmPfjEndereco entity onto the CRM_PFJ_ENDERECO table in LX_CRM for Entity Framework
 * Core. Each row is a postal address owned by one CrmPfj through IdCrmPfj. Like the
 * electronic-address table, it clusters on the owner column instead of the primary key. Most text
 * columns are non-Unicode varchar with fixed maximum lengths. Complemento has a database default,
 * and the coordinates use fixed decimal precision.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class CrmPfjEnderecoMap : IEntityTypeConfiguration<CrmPfjEndereco>
{
    public void Configure(EntityTypeBuilder<CrmPfjEndereco> builder)
    {
        builder.HasKey(e => e.IdEndereco)
            .IsClustered(false)
            .HasName("XPK_CRM_PFJ_ENDERECO");

        builder.ToTable("CRM_PFJ_ENDERECO", "LX_CRM");

        // This is the table's only clustered index, which is why the key above is non-clustered.
        // An owner's addresses sit together on disk.
        builder.HasIndex(e => e.IdCrmPfj, "IX_CRM_PFJ_ENDERECO_ID_CRM_PFJ").IsClustered();

        builder.HasIndex(e => e.IdCep, "IX_ID_CEP");

        builder.HasIndex(e => e.IdCrmPfj, "IX_ID_CRM_PFJ");

        builder.Property(e => e.IdEndereco).HasColumnName("ID_ENDERECO");
        builder.Property(e => e.Bairro)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("BAIRRO");
        builder.Property(e => e.Cep)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("CEP");
        builder.Property(e => e.Cidade)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("CIDADE");
        // When EF inserts a row whose Complemento is still null, it leaves the column out of the
        // INSERT. The database then stores a single space, so reading the row back gives " "
        // rather than null.
        builder.Property(e => e.Complemento)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasDefaultValueSql("(' ')")
            .HasColumnName("COMPLEMENTO");
        builder.Property(e => e.DescPais)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DESC_PAIS");
        // IsFixedLength makes this char(2). A one-letter value is padded with a trailing space
        // when stored.
        builder.Property(e => e.DescUf)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("DESC_UF");
        builder.Property(e => e.IdCep).HasColumnName("ID_CEP");
        builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdentificacaoUsuario)
            .HasMaxLength(30)
            .IsUnicode(false)
            .HasColumnName("IDENTIFICACAO_USUARIO");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        // numeric(8, 5) keeps 8 digits, 5 of them after the point, so values run from -999.99999
        // to 999.99999. For example, -23.550520 is stored as -23.55052, and any further decimals
        // are rounded away.
        builder.Property(e => e.Latitude)
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("LATITUDE");
        // Logradouro is the only column here besides the keys that is set NOT NULL. An address
        // saved without it is rejected by the database.
        builder.Property(e => e.Logradouro)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("LOGRADOURO");
        builder.Property(e => e.Longitude)
            .HasColumnType("numeric(8, 5)")
            .HasColumnName("LONGITUDE");
        builder.Property(e => e.LxTipoEndereco).HasColumnName("LX_TIPO_ENDERECO");
        builder.Property(e => e.LxTipoLogradouro).HasColumnName("LX_TIPO_LOGRADOURO");
        builder.Property(e => e.Numero)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("NUMERO");
        builder.Property(e => e.ObsEndereco)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("OBS_ENDERECO");

        // No OnDelete is given, so EF's convention decides the delete behaviour. That convention
        // depends on whether IdCrmPfj is nullable in the entity.
        builder.HasOne(d => d.IdCrmPfjNavigation).WithMany(p => p.CrmPfjEnderecos)
            .HasForeignKey(d => d.IdCrmPfj)
            .HasConstraintName("FK_CRM_PFJ_ENDERECO_72E996A4");
    }
}
