/*
 * Maps LcfCredenciamentoSistemaUf onto LX_LCF.LCF_CREDENCIAMENTO_SISTEMA_UF, which holds a
 * credential code for each combination of IdUf, system name and version. A unique index stops that
 * combination from repeating, and the database stamps DATA_CADASTRO when the application leaves it
 * unset.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LcfCredenciamentoSistemaUfMap : IEntityTypeConfiguration<LcfCredenciamentoSistemaUf>
{
    public void Configure(EntityTypeBuilder<LcfCredenciamentoSistemaUf> builder)
    {
        builder.HasKey(e => e.IdLcfCredenciamentoSistemaUf).HasName("XPK_LCF_CREDENCIAMENTO_SISTEMA_UF");

        builder.ToTable("LCF_CREDENCIAMENTO_SISTEMA_UF", "LX_LCF");

        builder.HasIndex(e => e.IdUf, "IX_FK__FK_LCF_CREDENCIAMENTO_FADCB9F7");

        // Only one row may exist for each IdUf, Versao and Sistema. The database rejects a second
        // row with the same three values even when its Inativo differs.
        builder.HasIndex(e => new { e.IdUf, e.Versao, e.Sistema }, "XAK1_LCF_CREDENCIAMENTO_SISTEMA_UF")
            .IsUnique();

        builder.Property(e => e.IdLcfCredenciamentoSistemaUf).HasColumnName("ID_LCF_CREDENCIAMENTO_SISTEMA_UF");
        builder.Property(e => e.CodigoCredenciamento)
            .IsRequired()
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("CODIGO_CREDENCIAMENTO");
        // When DataCadastro holds its CLR default, EF Core leaves it out of the INSERT and SQL
        // Server fills in getdate().
        builder.Property(e => e.DataCadastro)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_CADASTRO");
        builder.Property(e => e.IdUf).HasColumnName("ID_UF");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.Sistema)
            .IsRequired()
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("SISTEMA");
        builder.Property(e => e.Versao)
            .IsRequired()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("VERSAO");
    }
}
