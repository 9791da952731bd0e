/*
 * Maps the address entity to table LX_TBC.TBC_PFJ_ENDERECO for Entity Framework Core. It sets a
 * named key, an index on the owner id IdPfj, and column names and non-Unicode lengths for the text
 * fields. It also gives two columns database-side defaults and links each address to TbcPfj.
 * Configure runs while EF builds the model and hands the builder to OnConfigurePartial at the end.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public partial class TbcPfjEnderecoMap : IEntityTypeConfiguration<TbcPfjEndereco>
{
    public void Configure(EntityTypeBuilder<TbcPfjEndereco> builder)
    {
        // There is no IsClustered call here, so this key keeps the provider's default, unlike the
        // electronic-address key, which is set nonclustered.
        builder.HasKey(e => e.IdPfjEndereco).HasName("PK_LX_TBC.TBC_PFJ_ENDERECO");

        builder.ToTable("TBC_PFJ_ENDERECO", "LX_TBC");

        // SQL Server index names need only be unique within a table, so reusing IX_ID_PFJ from the
        // electronic-address table does not clash.
        builder.HasIndex(e => e.IdPfj, "IX_ID_PFJ");

        builder.Property(e => e.IdPfjEndereco).HasColumnName("ID_PFJ_ENDERECO");
        builder.Property(e => e.Bairro).HasMaxLength(60).IsUnicode(false).HasColumnName("BAIRRO");
        builder.Property(e => e.Cep).HasMaxLength(10).IsUnicode(false).HasColumnName("CEP");
        builder.Property(e => e.CnpjCpfColetaEntrega)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CNPJ_CPF_COLETA_ENTREGA");
        // The database writes a single space when an insert leaves this column out. EF leaves it
        // out when the value is null, the CLR default, so a new address saved with Complemento
        // null is stored as ' '.
        builder.Property(e => e.Complemento)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasDefaultValueSql("(' ')")
            .HasColumnName("COMPLEMENTO");
        builder.Property(e => e.ExIdPfjEndereco).HasColumnName("EX_ID_PFJ_ENDERECO");
        builder.Property(e => e.IdCep).HasColumnName("ID_CEP");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMunicipio).HasColumnName("ID_MUNICIPIO");
        builder.Property(e => e.IdPais).HasColumnName("ID_PAIS");
        builder.Property(e => e.IdPfj).HasColumnName("ID_PFJ");
        builder.Property(e => e.IdUf).HasColumnName("ID_UF");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaEnderecoUltilizado).HasColumnName("INDICA_ENDERECO_ULTILIZADO");
        builder.Property(e => e.IndicaPrincipal).HasColumnName("INDICA_PRINCIPAL");
        builder.Property(e => e.InscrEstadual)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("INSCR_ESTADUAL");
        builder.Property(e => e.InscrMunicipal)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("INSCR_MUNICIPAL");
        builder.Property(e => e.Logradouro).HasMaxLength(60).IsUnicode(false).HasColumnName("LOGRADOURO");
        builder.Property(e => e.LxTipoEndereco).HasColumnName("LX_TIPO_ENDERECO");
        builder.Property(e => e.LxTipoLogradouro).HasDefaultValueSql("(' ')").HasColumnName("LX_TIPO_LOGRADOURO");
        builder.Property(e => e.Municipio).HasMaxLength(60).IsUnicode(false).HasColumnName("MUNICIPIO");
        builder.Property(e => e.NomeEndereco).HasMaxLength(30).IsUnicode(false).HasColumnName("NOME_ENDERECO");
        builder.Property(e => e.Numero).HasMaxLength(60).IsUnicode(false).HasColumnName("NUMERO");
        builder.Property(e => e.ObsEndereco)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("OBS_ENDERECO");
        builder.Property(e => e.Pais).HasMaxLength(60).IsUnicode(false).HasColumnName("PAIS");
        builder.Property(e => e.Uf).HasMaxLength(4).IsUnicode(false).HasColumnName("UF");

        // With ClientSetNull, deleting a tracked TbcPfj makes EF set IdPfj to null on the
        // addresses it is tracking. The database constraint does not cascade, so address rows EF
        // has not loaded make the delete fail.
        builder.HasOne(d => d.TbcPfj).WithMany(p => p.TbcPfjEnderecos)
            .HasForeignKey(d => d.IdPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_TBC_PFJ_ENDERECO_7A4D74B0");
        // This is called after every mapping above, so a partial implementation can add to or
        // override those settings. If no part of the class implements it, nothing runs.
        OnConfigurePartial(builder);
    }

    partial void OnConfigurePartial(EntityTypeBuilder<TbcPfjEndereco> builder);
}
