/*
 * Maps FinIntegracaoDocFinanceiro to LX_FIN.FIN_INTEGRACAO_DOC_FINANCEIRO and adds a unique index
 * on ChaveHash beside the primary key. Every string column is declared non-Unicode, so SQL Server
 * stores it as varchar. Only ChaveHash is marked required, and JsonDocumento is the only string
 * column without a length limit.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinIntegracaoDocFinanceiroMap : IEntityTypeConfiguration<FinIntegracaoDocFinanceiro>
{
    public void Configure(EntityTypeBuilder<FinIntegracaoDocFinanceiro> builder)
    {
        builder.HasKey(e => e.IdFinIntegracaoDocFinanceiro).HasName("XPK_FIN_INTEGRACAO_DOC_FINANCEIRO");

        builder.ToTable("FIN_INTEGRACAO_DOC_FINANCEIRO", "LX_FIN");

        // The database rejects an insert or update that repeats an existing ChaveHash, and
        // SaveChanges reports this as a DbUpdateException.
        builder.HasIndex(e => e.ChaveHash, "XAK1_FIN_INTEGRACAO_DOC_FINANCEIRO_CHAVE_HASH").IsUnique();

        builder.Property(e => e.IdFinIntegracaoDocFinanceiro).HasColumnName("ID_FIN_INTEGRACAO_DOC_FINANCEIRO");
        // IsRequired makes the column NOT NULL, so a null ChaveHash fails on save. EF does not
        // trim values to 32 characters; the database enforces the length.
        builder.Property(e => e.ChaveHash)
            .IsRequired()
            .HasMaxLength(32)
            .IsUnicode(false)
            .HasColumnName("CHAVE_HASH");
        builder.Property(e => e.CnpjFilial)
            .HasMaxLength(19)
            .IsUnicode(false)
            .HasColumnName("CNPJ_FILIAL");
        builder.Property(e => e.DataProcessamento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PROCESSAMENTO");
        builder.Property(e => e.DataRecebimento)
            .HasColumnType("datetime")
            .HasColumnName("DATA_RECEBIMENTO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        // With no max length this becomes varchar(max), so a document of any size fits in one row.
        builder.Property(e => e.JsonDocumento)
            .IsUnicode(false)
            .HasColumnName("JSON_DOCUMENTO");
        builder.Property(e => e.LxStatusIntegracaoDocFinanceiro).HasColumnName("LX_STATUS_INTEGRACAO_DOC_FINANCEIRO");
        builder.Property(e => e.Mensagem)
            .HasMaxLength(1000)
            .IsUnicode(false)
            .HasColumnName("MENSAGEM");
        builder.Property(e => e.NfNumero).HasColumnName("NF_NUMERO");
        builder.Property(e => e.NfSerie)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("NF_SERIE");
        builder.Property(e => e.Parcela)
            .HasMaxLength(3)
            .IsUnicode(false)
            .HasColumnName("PARCELA");
        builder.Property(e => e.TipoPagamento).HasColumnName("TIPO_PAGAMENTO");
    }
}
