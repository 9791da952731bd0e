/*
 * Maps the entity LnfNotaFiscalRelacionado to table LNF_NOTA_FISCAL_RELACIONADA in schema LX_LNF.
 * Each property gets a column, and string columns get fixed maximum lengths. Two optional-looking
 * parents, a fiscal model and an issuing party, each list their rows through a collection named
 * LnfNotaFiscalRelacionada.
 */
#nullable disable
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalRelacionadumMap : IEntityTypeConfiguration<LnfNotaFiscalRelacionado>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalRelacionado> builder)
    {
        builder.HasKey(e => e.IdNotaFiscalRelacionada).HasName("XPK_LNF_NOTA_FISCAL_RELACIONADA");

        builder.ToTable("LNF_NOTA_FISCAL_RELACIONADA", "LX_LNF");

        // Both foreign key columns get their own index, so lookups by model or by issuer can use
        // it.
        builder.HasIndex(e => e.IdModeloFiscal, "IX_ID_MODELO_FISCAL");

        builder.HasIndex(e => e.IdPfjEmitente, "IX_ID_PFJ_EMITENTE");

        builder.Property(e => e.IdNotaFiscalRelacionada).HasColumnName("ID_NOTA_FISCAL_RELACIONADA");
        // IsUnicode(false) with a length gives varchar(50), not nvarchar, so text is limited to
        // the column's code page.
        builder.Property(e => e.ChaveAcessoNf)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("CHAVE_ACESSO_NF");
        // Fourteen characters hold a CNPJ as bare digits, and formatted input with dots and
        // slashes would exceed it.
        builder.Property(e => e.CnpjEmitenteNf)
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("CNPJ_EMITENTE_NF");
        // SQL Server datetime rounds to about 3 ms and starts at the year 1753, so earlier or
        // finer DateTime values do not survive a save.
        builder.Property(e => e.DataEmissaoNf)
            .HasColumnType("datetime")
            .HasColumnName("DATA_EMISSAO_NF");
        builder.Property(e => e.ExIdAtendimento).HasColumnName("EX_ID_ATENDIMENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdModeloFiscal).HasColumnName("ID_MODELO_FISCAL");
        builder.Property(e => e.IdPfjEmitente).HasColumnName("ID_PFJ_EMITENTE");
        builder.Property(e => e.NumeroNf)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("NUMERO_NF");
        builder.Property(e => e.SerieNf)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("SERIE_NF");
        builder.Property(e => e.VersaoNfeImportacao)
            .HasMaxLength(6)
            .IsUnicode(false)
            .HasColumnName("VERSAO_NFE_IMPORTACAO");

        // No OnDelete is set on either relationship, so EF picks delete behavior by convention
        // from whether the foreign key property is nullable.
        builder.HasOne(d => d.IdModeloFiscalNavigation).WithMany(p => p.LnfNotaFiscalRelacionada)
            .HasForeignKey(d => d.IdModeloFiscal)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_RE_4DA882D7");

        builder.HasOne(d => d.IdPfjEmitenteNavigation).WithMany(p => p.LnfNotaFiscalRelacionada)
            .HasForeignKey(d => d.IdPfjEmitente)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_RE_D8DA6EE9");
    }
}
