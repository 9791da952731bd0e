/*
 * Maps FinBorderoReceberParcela onto LX_FIN.FIN_BORDERO_RECEBER_PARCELA, the widest of these
 * tables, with varchar identifiers, two datetime dates, eight numeric(14, 2) amounts and six
 * foreign keys. Those keys join each row to the bordero from FinBorderoMap, to the
 * rejection-reason, remessa and retorno lookups configured alongside it, and to the entities
 * behind IdBancoCobradorNavigation and IdReceberParcelaNavigation. Each of those six entities
 * exposes a FinBorderoReceberParcelas collection. Five relationships use EF Core's default delete
 * behavior, and only the last one sets ClientSetNull explicitly.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class FinBorderoReceberParcelaMap : IEntityTypeConfiguration<FinBorderoReceberParcela>
{
    public void Configure(EntityTypeBuilder<FinBorderoReceberParcela> builder)
    {
        builder.HasKey(e => e.IdBorderoReceberParcela).HasName("XPK_FIN_BORDERO_RECEBER_PARCELA");

        builder.ToTable("FIN_BORDERO_RECEBER_PARCELA", "LX_FIN");

        builder.Property(e => e.IdBorderoReceberParcela).HasColumnName("ID_BORDERO_RECEBER_PARCELA");
        // Bank and agency codes are kept as varchar text, so leading zeros survive as written.
        builder.Property(e => e.AgenciaCobradora)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("AGENCIA_COBRADORA");
        // BancoCobrador is plain text and takes part in no relationship; only IdBancoCobrador
        // drives the join below.
        builder.Property(e => e.BancoCobrador)
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("BANCO_COBRADOR");
        // SQL Server datetime has a narrower range and coarser precision than .NET DateTime, so
        // some values cannot be saved or round-trip exactly.
        builder.Property(e => e.DataCredito)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CREDITO");
        builder.Property(e => e.DataOcorrencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_OCORRENCIA");
        // These columns take their SQL type from the entity's property types. Whether each one is
        // nullable also comes from the entity, and that decides the default delete behavior below.
        builder.Property(e => e.IdBancoCobrador).HasColumnName("ID_BANCO_COBRADOR");
        builder.Property(e => e.IdBordero).HasColumnName("ID_BORDERO");
        builder.Property(e => e.IdBorderoMotivoRejeicao).HasColumnName("ID_BORDERO_MOTIVO_REJEICAO");
        builder.Property(e => e.IdBorderoOcorrenciaRemessa).HasColumnName("ID_BORDERO_OCORRENCIA_REMESSA");
        builder.Property(e => e.IdBorderoOcorrenciaRetorno).HasColumnName("ID_BORDERO_OCORRENCIA_RETORNO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdReceberParcela).HasColumnName("ID_RECEBER_PARCELA");
        builder.Property(e => e.NossoNumero)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("NOSSO_NUMERO");
        builder.Property(e => e.NumeroControleParticipante)
            .HasMaxLength(200)
            .IsUnicode(false)
            .HasColumnName("NUMERO_CONTROLE_PARTICIPANTE");
        builder.Property(e => e.NumeroDocumento)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("NUMERO_DOCUMENTO");
        builder.Property(e => e.SeuNumero)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("SEU_NUMERO");
        // numeric(14, 2) holds 12 digits before the point and 2 after, so the largest amount is
        // 999999999999.99. A third decimal place cannot be kept.
        builder.Property(e => e.ValorAbatimento)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_ABATIMENTO");
        builder.Property(e => e.ValorDespesaCobranca)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_DESPESA_COBRANCA");
        builder.Property(e => e.ValorDocumento)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_DOCUMENTO");
        builder.Property(e => e.ValorIof)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_IOF");
        builder.Property(e => e.ValorMoraJuros)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MORA_JUROS");
        builder.Property(e => e.ValorOutrasDespesas)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_OUTRAS_DESPESAS");
        builder.Property(e => e.ValorOutrosCreditos)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_OUTROS_CREDITOS");
        builder.Property(e => e.ValorPago)
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_PAGO");

        // Without OnDelete, EF Core cascades when IdBancoCobrador is non-nullable and uses
        // ClientSetNull when it is nullable. The next four relationships follow the same rule.
        builder.HasOne(d => d.IdBancoCobradorNavigation)
            .WithMany(p => p.FinBorderoReceberParcelas)
            .HasForeignKey(d => d.IdBancoCobrador)
            .HasConstraintName("FK_FIN_BORDERO_RECEBE_59A76947");

        // Under the cascade convention, deleting a bordero would also remove these rows.
        builder.HasOne(d => d.IdBorderoNavigation)
            .WithMany(p => p.FinBorderoReceberParcelas)
            .HasForeignKey(d => d.IdBordero)
            .HasConstraintName("FK_FIN_BORDERO_RECEBE_49D1A323");

        builder.HasOne(d => d.IdBorderoMotivoRejeicaoNavigation)
            .WithMany(p => p.FinBorderoReceberParcelas)
            .HasForeignKey(d => d.IdBorderoMotivoRejeicao)
            .HasConstraintName("FK_FIN_BORDERO_RECEBE_E8254ED4");

        builder.HasOne(d => d.IdBorderoOcorrenciaRemessaNavigation)
            .WithMany(p => p.FinBorderoReceberParcelas)
            .HasForeignKey(d => d.IdBorderoOcorrenciaRemessa)
            .HasConstraintName("FK_FIN_BORDERO_RECEBE_C468B827");

        builder.HasOne(d => d.IdBorderoOcorrenciaRetornoNavigation)
            .WithMany(p => p.FinBorderoReceberParcelas)
            .HasForeignKey(d => d.IdBorderoOcorrenciaRetorno)
            .HasConstraintName("FK_FIN_BORDERO_RECEBE_72DEFEB8");

        // This relationship fixes ClientSetNull explicitly. Deleting the referenced parcela nulls
        // IdReceberParcela only on tracked rows, while the database constraint does not cascade.
        builder.HasOne(d => d.IdReceberParcelaNavigation)
            .WithMany(p => p.FinBorderoReceberParcelas)
            .HasForeignKey(d => d.IdReceberParcela)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_FIN_BORDERO_RECEBE_9D945C8A");
    }
}
