/*
 * Maps the card receivable value entity onto LX_FIN.FIN_RECEBER_CARTAO_VALOR for EF Core, fixing
 * key, index, column and numeric types to match the existing schema. Each row links to a card
 * administrator, an installment and a card movement, and each of those links uses a different
 * delete rule. The movement link is the only one that cascades.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class FinReceberCartaoValorMap : IEntityTypeConfiguration<FinReceberCartaoValor>
    {
        public void Configure(EntityTypeBuilder<FinReceberCartaoValor> builder)
        {
            builder.HasKey(e => e.IdReceberCartaoValor)
                    .HasName("XPK_FIN_RECEBER_CARTAO_VALOR");

            builder.ToTable("FIN_RECEBER_CARTAO_VALOR", "LX_FIN");

            // These four indexes set no fill factor, unlike the other maps here, so the server
            // default applies.
            builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

            builder.HasIndex(e => e.IdFinReceberCartaoParcela, "IX_ID_FIN_RECEBER_CARTAO_PARCELA");

            builder.HasIndex(e => e.IdReceberCartaoMov, "IX_ID_RECEBER_CARTAO_MOV");

            builder.HasIndex(e => e.IdTipoValor, "IX_ID_TIPO_VALOR");

            builder.Property(e => e.IdReceberCartaoValor).HasColumnName("ID_RECEBER_CARTAO_VALOR");
            // numeric(12, 6) gives six integer and six fractional digits, for example 5.123456, up
            // to 999999.999999.
            builder.Property(e => e.CambioMov).HasColumnType("numeric(12, 6)").HasColumnName("CAMBIO_MOV");
            builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
            builder.Property(e => e.IdFinReceberCartaoParcela).HasColumnName("ID_FIN_RECEBER_CARTAO_PARCELA");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdReceberCartaoMov).HasColumnName("ID_RECEBER_CARTAO_MOV");
            builder.Property(e => e.IdTipoValor).HasColumnName("ID_TIPO_VALOR");
            // ValorMov and ValorMovPadrao share numeric(14, 2), which allows twelve integer digits
            // and two decimals.
            builder.Property(e => e.ValorMov).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_MOV");
            builder.Property(e => e.ValorMovPadrao).HasColumnType("numeric(14, 2)").HasColumnName("VALOR_MOV_PADRAO");

            // With no OnDelete given, the delete rule for the administrator link comes from EF
            // convention and depends on whether IdAdmCartao is nullable.
            builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.FinReceberCartaoValors)
                .HasForeignKey(d => d.IdAdmCartao)
                .HasConstraintName("FK_FIN_RECEBER_CARTAO_E1C7D986");

            // ClientSetNull clears the installment key only on tracked values, and the database
            // constraint itself does not cascade.
            builder.HasOne(d => d.IdFinReceberCartaoParcelaNavigation).WithMany(p => p.FinReceberCartaoValors)
                .HasForeignKey(d => d.IdFinReceberCartaoParcela)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_RECEBER_CARTAO_D8285740");

            // Cascade removes a movement's values along with the movement, both for tracked
            // entities and through the constraint in a schema EF creates.
            builder.HasOne(d => d.IdReceberCartaoMovNavigation).WithMany(p => p.FinReceberCartaoValors)
                .HasForeignKey(d => d.IdReceberCartaoMov)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_FIN_RECEBER_CARTAO_5D9A58DF");
        }
    }
}
