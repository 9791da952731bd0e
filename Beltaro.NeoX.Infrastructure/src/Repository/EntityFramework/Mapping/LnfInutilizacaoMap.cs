/*
 * Configures EF Core's mapping of one entity that records a range from NfInicial to NfFinal for a
 * branch and a document series, with a protocol, status, time, justification and error text. It
 * has a named key and no relationships, so IdFilialPfj and IdDocSerie are plain values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfInutilizacaoMap : IEntityTypeConfiguration<LnfInutilizacao>
    {
        public void Configure(EntityTypeBuilder<LnfInutilizacao> builder)
        {
            builder.HasKey(e => e.IdInutilizacao)
                .HasName("XPK_LNF_INUTILIZACAO");

            builder.ToTable("LNF_INUTILIZACAO", "LX_LNF");

            builder.Property(e => e.IdInutilizacao).HasColumnName("ID_INUTILIZACAO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
            builder.Property(e => e.IdDocSerie).HasColumnName("ID_DOC_SERIE");
            // Nothing in the mapping relates NfInicial to NfFinal, so any order between them must
            // be kept by the code that fills the row.
            builder.Property(e => e.NfInicial).HasColumnName("NF_INICIAL");
            builder.Property(e => e.NfFinal).HasColumnName("NF_FINAL");
            builder.Property(e => e.ProtocoloInutilizacao)
                .IsUnicode(false)
                .HasColumnName("PROTOCOLO_INUTILIZACAO");
            builder.Property(e => e.LxStatusInutilizacao).HasColumnName("LX_STATUS_INUTILIZACAO");
            builder.Property(e => e.DataHoraInutilizacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_HORA_INUTILIZACAO");
            builder.Property(e => e.Justificativa)
                .IsUnicode(false)
                .HasColumnName("JUSTIFICATIVA");
            builder.Property(e => e.Erro)
                .IsUnicode(false)
                .HasColumnName("ERRO");
        }
    }
}
