/*
 * Maps the payment entity onto table LJV_CAIXA_RECEBIMENTO_PGTO in schema LX_LJV. Each payment
 * belongs to a receipt through ID_CAIXA_RECEBIMENTO and also refers to a card administrator, an
 * ECF operation, a currency indicator and a payment type. The mapping covers the bank and cheque
 * fields, the TEF transaction data and the amount columns with their database defaults. As in the
 * receipt mapping, every foreign key column has its own named index, and the application supplies
 * the key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvCaixaRecebimentoPgtoMap : IEntityTypeConfiguration<LjvCaixaRecebimentoPgto>
{
    public void Configure(EntityTypeBuilder<LjvCaixaRecebimentoPgto> builder)
    {
        builder.HasKey(e => e.IdCaixaRecebimentoPgto).HasName("XPK_LJV_CAIXA_RECEBIMENTO_PGTO");

        builder.ToTable("LJV_CAIXA_RECEBIMENTO_PGTO", "LX_LJV");

        builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

        builder.HasIndex(e => e.IdCaixaRecebimento, "IX_ID_CAIXA_RECEBIMENTO");

        builder.HasIndex(e => e.IdEcfOperacao, "IX_ID_ECF_OPERACAO");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

        // The key is never generated by the database, so callers must set a unique
        // ID_CAIXA_RECEBIMENTO_PGTO before saving.
        builder.Property(e => e.IdCaixaRecebimentoPgto)
            .ValueGeneratedNever()
            .HasColumnName("ID_CAIXA_RECEBIMENTO_PGTO");
        // AGENCIA, BANCO, CHEQUE_DIGITO, ID_BANDEIRA_TEF and ID_REDE_CONTROLADORA are
        // fixed-length, non-Unicode columns. Shorter values are stored padded with spaces, so
        // comparisons against them must allow for the padding.
        builder.Property(e => e.Agencia)
            .IsFixedLength()
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("AGENCIA");
        builder.Property(e => e.Banco)
            .IsFixedLength()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("BANCO");
        // Variable-length, non-Unicode columns such as this one (35 characters) reject longer
        // values when saved, and they do not pad.
        builder.Property(e => e.ChequeCartao)
            .HasMaxLength(35)
            .IsUnicode(false)
            .HasColumnName("CHEQUE_CARTAO");
        builder.Property(e => e.ChequeDigito)
            .IsFixedLength()
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("CHEQUE_DIGITO");
        builder.Property(e => e.ContaCorrente)
            .HasMaxLength(15)
            .IsUnicode(false)
            .HasColumnName("CONTA_CORRENTE");
        // numeric(14, 5) allows 9 integer digits and 5 decimals. The default of 1 is written only
        // when EF omits the column, that is, when Cotacao holds its CLR default. A cotacao left at
        // that default is therefore stored as 1.
        builder.Property(e => e.Cotacao)
            .HasDefaultValueSql("((1))")
            .HasColumnType("numeric(14, 5)")
            .HasColumnName("COTACAO");
        // SQL Server datetime rounds to steps of about 3 ms and cannot hold dates before 1753, so
        // a DateTime.MinValue here fails on save.
        builder.Property(e => e.DataHoraTef)
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_TEF");
        builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
        builder.Property(e => e.IdBandeiraTef)
            .IsFixedLength()
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("ID_BANDEIRA_TEF");
        builder.Property(e => e.IdCaixaRecebimento).HasColumnName("ID_CAIXA_RECEBIMENTO");
        builder.Property(e => e.IdEcfOperacao).HasColumnName("ID_ECF_OPERACAO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
        builder.Property(e => e.IdRedeControladora)
            .IsFixedLength()
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("ID_REDE_CONTROLADORA");
        builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
        builder.Property(e => e.NsuTef)
            .HasMaxLength(15)
            .IsUnicode(false)
            .HasColumnName("NSU_TEF");
        builder.Property(e => e.NumeroTitulo)
            .HasMaxLength(15)
            .IsUnicode(false)
            .HasColumnName("NUMERO_TITULO");
        // As with COTACAO, leaving ParcelasCartao at its CLR default lets the database store 1
        // instalment.
        builder.Property(e => e.ParcelasCartao)
            .HasDefaultValueSql("((1))")
            .HasColumnName("PARCELAS_CARTAO");
        // TROCO, VALOR and VALOR_MOEDA are all numeric(14, 2) with a database default of 0.
        builder.Property(e => e.Troco)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("TROCO");
        builder.Property(e => e.Valor)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR");
        builder.Property(e => e.ValorMoeda)
            .HasDefaultValueSql("((0))")
            .HasColumnType("numeric(14, 2)")
            .HasColumnName("VALOR_MOEDA");
        builder.Property(e => e.Vencimento)
            .HasColumnType("datetime")
            .HasColumnName("VENCIMENTO");

        builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.LjvCaixaRecebimentoPgtos)
            .HasForeignKey(d => d.IdAdmCartao)
            .HasConstraintName("FK_LJV_CAIXA_RECEBIME_9ED49E6C");

        // Deleting a tracked receipt makes EF null ID_CAIXA_RECEBIMENTO on its tracked payments.
        // Payments that are not loaded are left to the database constraint, which does not null
        // them.
        builder.HasOne(d => d.IdCaixaRecebimentoNavigation).WithMany(p => p.LjvCaixaRecebimentoPgtos)
            .HasForeignKey(d => d.IdCaixaRecebimento)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_CAIXA_RECEBIME_25E10A05");

        builder.HasOne(d => d.IdEcfOperacaoNavigation).WithMany(p => p.LjvCaixaRecebimentoPgtos)
            .HasForeignKey(d => d.IdEcfOperacao)
            .HasConstraintName("FK_LJV_CAIXA_RECEBIME_C41246EE");

        builder.HasOne(d => d.IdMoedaIndicadorNavigation).WithMany(p => p.LjvCaixaRecebimentoPgtos)
            .HasForeignKey(d => d.IdMoedaIndicador)
            .HasConstraintName("FK_LJV_CAIXA_RECEBIME_6C4CF003");

        // The payment type link uses the same client-side set-null behaviour. The other three
        // links keep EF's default, which depends on the nullability of their foreign key
        // properties.
        builder.HasOne(d => d.LxIdTipoPgtoNavigation).WithMany(p => p.LjvCaixaRecebimentoPgtos)
            .HasForeignKey(d => d.LxIdTipoPgto)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_CAIXA_RECEBIME_F28DF8B5");
    }
}
