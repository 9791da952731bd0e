/*
 * Maps the transaction entity onto LX_FIN.FIN_ARREDONDAR_TRANSACAO. This entity is the leaf of the
 * chain, and its foreign key points at a per-branch row configured by FinArredondarChaveFilialMap.
 * The dates and the amount use narrow SQL Server types, so the ranges of those columns limit what
 * can be saved.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinArredondarTransacaoMap : IEntityTypeConfiguration<FinArredondarTransacao>
    {
        public void Configure(EntityTypeBuilder<FinArredondarTransacao> builder)
        {
            builder.HasKey(e => e.IdTransacao).HasName("PK__FIN_ARRE__DFFDDFA837E4E517");

            builder.ToTable("FIN_ARREDONDAR_TRANSACAO", "LX_FIN");

            builder.Property(e => e.IdTransacao).HasColumnName("ID_TRANSACAO");
            // smalldatetime rounds to the minute and covers a limited span of years, so seconds
            // are lost and DateTime values outside that span fail on save.
            builder.Property(e => e.DataCancelamento)
                .HasColumnType("smalldatetime")
                .HasColumnName("DATA_CANCELAMENTO");
            builder.Property(e => e.DataEnvio)
                .HasColumnType("smalldatetime")
                .HasColumnName("DATA_ENVIO");
            builder.Property(e => e.ExIdAtendimentoItem).HasColumnName("EX_ID_ATENDIMENTO_ITEM");
            builder.Property(e => e.IdArredondarChaveFilial).HasColumnName("ID_ARREDONDAR_CHAVE_FILIAL");
            // The GUID identifier is stored as required varchar(50) text rather than as a
            // uniqueidentifier column.
            builder.Property(e => e.IdGuidTransacao)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("ID_GUID_TRANSACAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.LxStatusEnvio).HasColumnName("LX_STATUS_ENVIO");
            builder.Property(e => e.LxTipoEnvio).HasColumnName("LX_TIPO_ENVIO");
            builder.Property(e => e.Mensagem)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("MENSAGEM");
            // smallmoney keeps four decimal places and about ±214,748. For example, a Valor of
            // 250000 overflows, and 1.23456 is stored as 1.2346.
            builder.Property(e => e.Valor)
                .HasColumnType("smallmoney")
                .HasColumnName("VALOR");

            builder.HasOne(d => d.IdArredondarChaveFilialNavigation)
                .WithMany(p => p.FinArredondarTransacaos)
                .HasForeignKey(d => d.IdArredondarChaveFilial)
                .HasConstraintName("FK_FIN_ARREDONDAR_TRANSACAO");
        }
    }
}
