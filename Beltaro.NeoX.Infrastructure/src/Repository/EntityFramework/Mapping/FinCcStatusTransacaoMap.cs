/*
 * Maps the transaction-status lookup entity onto LX_FIN.FIN_CC_STATUS_TRANSACAO, naming the
 * primary key constraint and each column for Entity Framework Core.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinCcStatusTransacaoMap : IEntityTypeConfiguration<FinCcStatusTransacao>
    {
        public void Configure(EntityTypeBuilder<FinCcStatusTransacao> builder)
        {
            builder.HasKey(e => e.IdCcStatusTransacao).HasName("XPK_FIN_CC_STATUS_TRANSACAO");

            builder.ToTable("FIN_CC_STATUS_TRANSACAO", "LX_FIN");

            // Ids are supplied by the application, since EF is told never to generate them.
            builder.Property(e => e.IdCcStatusTransacao)
                .ValueGeneratedNever()
                .HasColumnName("ID_CC_STATUS_TRANSACAO");

            // IsUnicode(false) with HasMaxLength(2) describes a non-Unicode column of at most two
            // characters, for example varchar(2) on SQL Server.
            builder.Property(e => e.CodCcStatusTransacao)
                .IsRequired()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("COD_CC_STATUS_TRANSACAO");

            // Required, so EF treats the column as NOT NULL and will not accept a null description
            // on save.
            builder.Property(e => e.DescCcStatusTransacao)
                .IsRequired()
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_CC_STATUS_TRANSACAO");
        }
    }
}
