/*
 * Configures how Entity Framework Core stores LnfNotaFiscalXml in the SQL Server table
 * LX_LNF.LNF_NOTA_FISCAL_XML. It sets the key, the indexes, column names and types, and the two
 * foreign keys to the entry and exit invoice entities. Configure runs while the model is built,
 * when this class is applied to the model builder. Each statement adds to the same builder, so
 * their order does not matter. A row holds the generated and distributed XML, the JSON sent and
 * received, protocol numbers and timestamps for one fiscal note.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public  class LnfNotaFiscalXmlMap :IEntityTypeConfiguration<LnfNotaFiscalXml>
    {
        public  void Configure(EntityTypeBuilder<LnfNotaFiscalXml> builder)
        {
            // The primary key constraint gets the explicit name XPK_LNF_NOTA_FISCAL_XML instead of
            // the PK_-prefixed name EF would otherwise generate.
            builder.HasKey(e => e.IdNotaFiscalXml)
                .HasName("XPK_LNF_NOTA_FISCAL_XML");

            builder.ToTable("LNF_NOTA_FISCAL_XML", "LX_LNF");

            // Fill factor 95 tells SQL Server to leave about 5% free space on each leaf page when
            // it builds or rebuilds this index. IX_INDICA_CANC_INUT below sets no fill factor and
            // takes the server default.
            builder.HasIndex(e => e.IdNotaFiscalEntrada, "IX_ID_NOTA_FISCAL_ENTRADA")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdNotaFiscalSaida, "IX_ID_NOTA_FISCAL_SAIDA")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IndicaCancInut, "IX_INDICA_CANC_INUT");

            builder.Property(e => e.IdNotaFiscalXml)
                .HasColumnName("ID_NOTA_FISCAL_XML");

            // These columns use datetime, not datetime2. SQL Server datetime rounds to about 1/300
            // of a second and cannot hold dates before 1753, so a DateTime such as
            // DateTime.MinValue fails on save.
            builder.Property(e => e.DataEnvio)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ENVIO");

            builder.Property(e => e.DataHoraAutorizacaoNfe)
                .HasColumnType("datetime")
                .HasColumnName("DATA_HORA_AUTORIZACAO_NFE");

            builder.Property(e => e.DataHoraCancelamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_HORA_CANCELAMENTO");

            builder.Property(e => e.DataRetorno)
                .HasColumnType("datetime")
                .HasColumnName("DATA_RETORNO");

            builder.Property(e => e.EfetuarCancManual).HasColumnName("EFETUAR_CANC_MANUAL");

            // IsUnicode(false) with no max length maps to varchar(max), as with the other JSON and
            // XML text columns below. Characters outside the column's code page do not survive the
            // round trip.
            builder.Property(e => e.Erro)
                .IsUnicode(false)
                .HasColumnName("ERRO");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdNotaFiscalEntrada).HasColumnName("ID_NOTA_FISCAL_ENTRADA");

            builder.Property(e => e.IdNotaFiscalSaida).HasColumnName("ID_NOTA_FISCAL_SAIDA");

            builder.Property(e => e.IndicaAtendimentoNaoAtualizado).HasColumnName("INDICA_ATENDIMENTO_NAO_ATUALIZADO");

            // The database default is 0. When the property still holds its CLR default on insert,
            // EF leaves the column out of the INSERT and SQL Server writes 0.
            builder.Property(e => e.IndicaCancInut)
                .HasDefaultValueSql("((0))")
                .HasColumnName("INDICA_CANC_INUT");

            builder.Property(e => e.JsonEnvio)
                .IsUnicode(false)
                .HasColumnName("JSON_ENVIO");

            builder.Property(e => e.JsonRecebido)
                .IsUnicode(false)
                .HasColumnName("JSON_RECEBIDO");

            builder.Property(e => e.LxStatusNfe).HasColumnName("LX_STATUS_NFE");

            // This column is varchar(5). EF Core does not check string length itself, so a longer
            // code is rejected by the database at SaveChanges.
            builder.Property(e => e.MsNotaPremiadaCodigo)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("MS_NOTA_PREMIADA_CODIGO");

            builder.Property(e => e.MsNotaPremiadaMensagem)
                .IsUnicode(false)
                .HasColumnName("MS_NOTA_PREMIADA_MENSAGEM");

            builder.Property(e => e.NfDanfeChave)
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("NF_DANFE_CHAVE");

            builder.Property(e => e.NfNumero).HasColumnName("NF_NUMERO");

            builder.Property(e => e.NfSerie)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("NF_SERIE");

            builder.Property(e => e.ProtocoloAutorizacao)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("PROTOCOLO_AUTORIZACAO");

            builder.Property(e => e.ProtocoloCancelamento)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("PROTOCOLO_CANCELAMENTO");

            builder.Property(e => e.XmlDistribuicao)
                .IsUnicode(false)
                .HasColumnName("XML_DISTRIBUICAO");

            builder.Property(e => e.XmlGerado)
                .IsUnicode(false)
                .HasColumnName("XML_GERADO");

            // The entry invoice and the exit invoice each own a collection named
            // LnfNotaFiscalXmls. Deleting either one cascades to its XML rows: EF deletes the
            // tracked ones, and the database constraint handles the rest if it was created from
            // this model.
            builder.HasOne(d => d.LnfNotaFiscalEntrada)
                .WithMany(p => p.LnfNotaFiscalXmls)
                .HasForeignKey(d => d.IdNotaFiscalEntrada)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_XM_36A7E088");

            builder.HasOne(d => d.LnfNotaFiscalSaida)
                .WithMany(p => p.LnfNotaFiscalXmls)
                .HasForeignKey(d => d.IdNotaFiscalSaida)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_XM_6DAB12E6");

        }
    }
}
