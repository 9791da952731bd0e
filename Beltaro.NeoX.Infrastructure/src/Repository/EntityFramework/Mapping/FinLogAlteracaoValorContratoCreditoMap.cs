/*
 * Maps a keyless log table, LX_FIN.FIN_LOG_ALTERACAO_VALOR_CONTRATO_CREDITO. Each row records a
 * contract and a dependent contract with previous and current balance columns, the moved value, an
 * origin text and a timestamp.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinLogAlteracaoValorContratoCreditoMap : IEntityTypeConfiguration<FinLogAlteracaoValorContratoCredito>
{
    public void Configure(EntityTypeBuilder<FinLogAlteracaoValorContratoCredito> builder)
    {
        // A keyless type is never tracked. EF can read these rows through queries, but SaveChanges
        // cannot insert, update or delete them, so writing rows needs raw SQL or another path
        // outside change tracking.
        builder.HasNoKey();

        builder.ToTable("FIN_LOG_ALTERACAO_VALOR_CONTRATO_CREDITO", "LX_FIN");

        builder.Property(e => e.DataRegistro)
            .HasColumnType("datetime")
            .HasColumnName("DATA_REGISTRO");
        builder.Property(e => e.IdContratoCredito).HasColumnName("ID_CONTRATO_CREDITO");
        builder.Property(e => e.IdContratoCreditoDependente).HasColumnName("ID_CONTRATO_CREDITO_DEPENDENTE");
        // numeric(15, 2) allows 13 digits before the point and 2 after, so the largest value is
        // 9999999999999.99. All five amount columns share this type, so previous and current
        // values compare exactly.
        builder.Property(e => e.LimiteCreditoDependenteSaldoAnterior)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("LIMITE_CREDITO_DEPENDENTE_SALDO_ANTERIOR");
        builder.Property(e => e.LimiteCreditoDependenteSaldoAtual)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("LIMITE_CREDITO_DEPENDENTE_SALDO_ATUAL");
        builder.Property(e => e.LimiteCreditoSaldoAnterior)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("LIMITE_CREDITO_SALDO_ANTERIOR");
        builder.Property(e => e.LimiteCreditoSaldoAtual)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("LIMITE_CREDITO_SALDO_ATUAL");
        builder.Property(e => e.Origem)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("ORIGEM");
        builder.Property(e => e.ValorMov)
            .HasColumnType("numeric(15, 2)")
            .HasColumnName("VALOR_MOV");
    }
}
