/*
 * Maps the LnfManifestacaoDestinatario entity to table LNF_MANIFESTACAO_DESTINATARIO in schema
 * LX_LNF, giving column names, string lengths, SQL types and five indexes. Only one relationship
 * is configured, to the branch entity through IdFilialPfj.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfManifestacaoDestinatarioMap : IEntityTypeConfiguration<LnfManifestacaoDestinatario>
{
    public void Configure(EntityTypeBuilder<LnfManifestacaoDestinatario> builder)
    {
        // There is no HasName call here, unlike the other maps, so the primary key constraint
        // takes the default name EF Core derives from the table.
        builder.HasKey(e => e.IdManifestacaoDestinatario);

        builder.ToTable("LNF_MANIFESTACAO_DESTINATARIO", "LX_LNF");

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ");

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA");

        builder.HasIndex(e => e.IdBeltaro, "IX_ID_BELTARO");

        builder.HasIndex(e => e.Nsu, "IX_NSU");

        // The composite index is ordered by number and then series, so lookups by NumeroNota alone
        // or by both columns can seek on it, but lookups by SerieNota alone cannot.
        builder.HasIndex(e => new { e.NumeroNota, e.SerieNota }, "IX_NUMERO_NOTA");

        builder.Property(e => e.IdManifestacaoDestinatario).HasColumnName("ID_MANIFESTACAO_DESTINATARIO");
        // The string columns in this map are non-Unicode varchar with the given maximum length; EF
        // Core does not check lengths before saving, so a longer value is rejected by the database
        // when SaveChanges runs.
        builder.Property(e => e.ChaveNfe)
            .HasMaxLength(500)
            .IsUnicode(false)
            .HasColumnName("CHAVE_NFE");
        // The column is stored as SQL Server datetime rather than datetime2, which limits
        // precision to about 3 milliseconds and the range to dates from 1753 onward;
        // DataRecebimento below uses the same type.
        builder.Property(e => e.DataEmissao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_EMISSAO");
        builder.Property(e => e.DataRecebimento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_RECEBIMENTO");
        builder.Property(e => e.DigestValue)
            .HasMaxLength(500)
            .IsUnicode(false)
            .HasColumnName("DIGEST_VALUE");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdentificacaoEmitenteCnpj)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("IDENTIFICACAO_EMITENTE_CNPJ");
        builder.Property(e => e.IdentificacaoEmitenteIe)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("IDENTIFICACAO_EMITENTE_IE");
        builder.Property(e => e.IdentificacaoEmitenteRazaoSocial)
            .HasMaxLength(500)
            .IsUnicode(false)
            .HasColumnName("IDENTIFICACAO_EMITENTE_RAZAO_SOCIAL");
        // The LX_ columns and the NSU and NUM_SEQ_EVENTO columns below have no type or length
        // settings, so their SQL types come from the entity property types by convention.
        builder.Property(e => e.LxConfirmacaoDestinatario).HasColumnName("LX_CONFIRMACAO_DESTINATARIO");
        builder.Property(e => e.LxSituacao).HasColumnName("LX_SITUACAO");
        builder.Property(e => e.LxTipoDocumento).HasColumnName("LX_TIPO_DOCUMENTO");
        builder.Property(e => e.LxTipoNf).HasColumnName("LX_TIPO_NF");
        builder.Property(e => e.Nsu).HasColumnName("NSU");
        builder.Property(e => e.NumSeqEvento).HasColumnName("NUM_SEQ_EVENTO");
        builder.Property(e => e.NumeroNota)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("NUMERO_NOTA");
        builder.Property(e => e.Protocolo)
            .HasMaxLength(30)
            .IsUnicode(false)
            .HasColumnName("PROTOCOLO");
        builder.Property(e => e.SerieNota)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("SERIE_NOTA");
        // decimal(18, 2) keeps two fractional digits and up to 16 integer digits, so 1234.567 is
        // stored as 1234.57.
        builder.Property(e => e.ValorNf)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VALOR_NF");

        // Only the branch relation is mapped; IdMelravia and IdBeltaro are indexed plain columns
        // with no navigation.
        builder.HasOne(d => d.IdFilialPfjNavigation).WithMany(p => p.LnfManifestacaoDestinatarios)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_ID_FILIAL_PFJ");
    }
}
