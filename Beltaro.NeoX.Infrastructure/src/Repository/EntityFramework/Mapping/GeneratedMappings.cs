/*
 * Entity Framework Core model configuration that maps five finance entities onto tables in the
 * LX_FIN schema, setting column names and SQL types, key and index names, and the relationships
 * between them. Each class implements IEntityTypeConfiguration, and EF Core calls its Configure
 * method once while the model is built, after the class is registered. The classes share no state,
 * and their order does not matter. The links are: conciliation detail rows point to a
 * conciliation, which points to a conta financeira; the conta corrente reuses its conta financeira
 * key one-to-one; and limit and blocked-balance rows each point to a principal through
 * IdContaCorrente.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    /// <summary>
    /// Maps the detail rows of a conciliation. Each row is tied through IdFinConciliacaoCc to its
    /// FinConciliacaoCc and appears in that entity's FinConciliacaoCcExtratoSistemas collection.
    /// </summary>
    public class FinConciliacaoCcExtratoSistemaMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.FinConciliacaoCcExtratoSistema>
    {
        public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.FinConciliacaoCcExtratoSistema> builder)
        {
            // HasName only names the primary key constraint in generated DDL. The dot is part of
            // that name and does not select a schema.
            builder.HasKey(e => e.IdFinConciliacaoCcExtratoSistema)
                .HasName("PK_LX_FIN.FIN_CONCILIACAO_CC_EXTRATO_SISTEMA");

            builder.ToTable("FIN_CONCILIACAO_CC_EXTRATO_SISTEMA", "LX_FIN");

            // The SQL Server fill factor of 80 leaves about a fifth of each index leaf page free
            // when the index is built by migrations. It has no effect on queries that EF Core
            // issues.
            builder.HasIndex(e => e.IdFinConciliacaoCc, "IX_ID_FIN_CONCILIACAO_CC")
                .HasFillFactor(80);

            builder.Property(e => e.IdFinConciliacaoCcExtratoSistema)
                .HasColumnName("ID_FIN_CONCILIACAO_CC_EXTRATO_SISTEMA");

            // numeric(14, 2) holds 12 integer digits and 2 decimals, so the largest storable
            // amount is 999999999999.99.
            builder.Property(e => e.Credito)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("CREDITO");

            // Mapping to datetime rather than datetime2 gives the column the coarser precision and
            // narrower range of the older SQL Server type.
            builder.Property(e => e.DataMov)
                .HasColumnType("datetime")
                .HasColumnName("DATA_MOV");

            builder.Property(e => e.Debito)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("DEBITO");

            builder.Property(e => e.IdConciliado)
                .HasColumnName("ID_CONCILIADO");

            builder.Property(e => e.IdFinConciliacaoCc)
                .HasColumnName("ID_FIN_CONCILIACAO_CC");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.LxTipoConciliacaoCc)
                .HasColumnName("LX_TIPO_CONCILIACAO_CC");

            // No OnDelete is set, so the EF Core convention applies: cascade when
            // IdFinConciliacaoCc is a non-nullable type, and ClientSetNull when it is nullable.
            builder.HasOne(d => d.IdFinConciliacaoCcNavigation)
                .WithMany(p => p.FinConciliacaoCcExtratoSistemas)
                .HasForeignKey(d => d.IdFinConciliacaoCc)
                .HasConstraintName("FK_FIN_CONCILIACAO_CC_4A78DF06");
        }
    }

    /// <summary>
    /// Maps the conciliation header, which holds the totals from the statement and from the system
    /// plus their difference, linked to a conta financeira.
    /// </summary>
    public class FinConciliacaoCcMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.FinConciliacaoCc>
    {
        public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.FinConciliacaoCc> builder)
        {
            builder.HasKey(e => e.IdFinConciliacaoCc)
                .HasName("PK_LX_FIN.FIN_CONCILIACAO_CC");

            builder.ToTable("FIN_CONCILIACAO_CC", "LX_FIN");

            builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA")
                .HasFillFactor(80);

            builder.Property(e => e.IdFinConciliacaoCc)
                .HasColumnName("ID_FIN_CONCILIACAO_CC");

            builder.Property(e => e.DataConciliacao)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CONCILIACAO");

            builder.Property(e => e.Diferenca)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("DIFERENCA");

            builder.Property(e => e.IdContaFinanceira)
                .HasColumnName("ID_CONTA_FINANCEIRA");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdUsuario)
                .HasColumnName("ID_USUARIO");

            // The database fills in 0 when an insert omits the column. EF Core omits a column that
            // has a SQL default whenever the property still holds its CLR default value.
            builder.Property(e => e.IndicaAutomatico)
                .HasDefaultValueSql("((0))")
                .HasColumnName("INDICA_AUTOMATICO");

            builder.Property(e => e.ValorExtrato)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_EXTRATO");

            builder.Property(e => e.ValorSistema)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_SISTEMA");

            // With ClientSetNull, deleting the conta financeira inside the context sets
            // IdContaFinanceira to null only on tracked, loaded conciliations. The database
            // constraint itself does not cascade. If that property cannot be null, SaveChanges
            // fails instead.
            builder.HasOne(d => d.IdContaFinanceiraNavigation)
                .WithMany(p => p.FinConciliacaoCcs)
                .HasForeignKey(d => d.IdContaFinanceira)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_CONCILIACAO_CC_991B5892");
        }
    }

    /// <summary>
    /// Maps dated credit limits on an account, found through IdContaCorrente, with an Inativo flag
    /// kept for each row.
    /// </summary>
    public class FinContaCorrenteLimiteMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.FinContaCorrenteLimite>
    {
        public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.FinContaCorrenteLimite> builder)
        {
            builder.HasKey(e => e.IdContaCorrenteLimite)
                .HasName("XPK_FIN_CONTA_CORRENTE_LIMITE");

            builder.ToTable("FIN_CONTA_CORRENTE_LIMITE", "LX_FIN");

            // No fill factor is given here, so the server default applies to this index.
            builder.HasIndex(e => e.IdContaCorrente, "IX_ID_CONTA_CORRENTE");

            builder.Property(e => e.IdContaCorrenteLimite)
                .HasColumnName("ID_CONTA_CORRENTE_LIMITE");

            builder.Property(e => e.DataLimiteContaCorrente)
                .HasColumnType("datetime")
                .HasColumnName("DATA_LIMITE_CONTA_CORRENTE");

            builder.Property(e => e.IdContaCorrente)
                .HasColumnName("ID_CONTA_CORRENTE");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.Inativo)
                .HasColumnName("INATIVO");

            builder.Property(e => e.LimiteContaCorrente)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("LIMITE_CONTA_CORRENTE");

            builder.HasOne(d => d.IdContaCorrenteNavigation)
                .WithMany(p => p.FinContaCorrenteLimites)
                .HasForeignKey(d => d.IdContaCorrente)
                .HasConstraintName("FK_FIN_CONTA_CORRENTE_4BAE0460");
        }
    }

    public class FinContaCorrenteMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.FinContaCorrente>
    {
        public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.FinContaCorrente> builder)
        {
            // The primary key is also the foreign key to the conta financeira, which makes the two
            // tables a shared-key one-to-one pair.
            builder.HasKey(e => e.IdContaFinanceira)
                .HasName("XPK_FIN_CONTA_CORRENTE");

            builder.ToTable("FIN_CONTA_CORRENTE", "LX_FIN");

            builder.HasIndex(e => e.IdBanco, "IX_ID_BANCO");

            builder.HasIndex(e => e.IdBancoAgencia, "IX_ID_BANCO_AGENCIA");

            builder.HasIndex(e => e.IdContaFinanceira, "IX_ID_CONTA_FINANCEIRA");

            // A given account number may repeat only under a different bank and agency pair.
            // Inserting the same triple twice fails on this unique index.
            builder.HasIndex(e => new { e.IdBanco, e.IdBancoAgencia, e.NumeroContaCorrente }, "XAK1FIN_CONTA_CORRENTE")
                .IsUnique();

            // ValueGeneratedNever is needed because the key copies the conta financeira's key. The
            // caller must set it before inserting, and EF Core never expects the database to
            // generate it.
            builder.Property(e => e.IdContaFinanceira)
                .ValueGeneratedNever()
                .HasColumnName("ID_CONTA_FINANCEIRA");

            builder.Property(e => e.DataSaldoInicialContaCorrente)
                .HasColumnType("datetime")
                .HasColumnName("DATA_SALDO_INICIAL_CONTA_CORRENTE");

            // Setting a max length with IsUnicode(false) produces varchar(2) instead of nvarchar.
            builder.Property(e => e.DigitoContaCorrente)
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("DIGITO_CONTA_CORRENTE");

            builder.Property(e => e.IdBanco)
                .HasColumnName("ID_BANCO");

            builder.Property(e => e.IdBancoAgencia)
                .HasColumnName("ID_BANCO_AGENCIA");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            // IsRequired makes the column NOT NULL, so saving with a null account number is
            // rejected.
            builder.Property(e => e.NumeroContaCorrente)
                .IsRequired()
                .HasMaxLength(20)
                .IsUnicode(false)
                .HasColumnName("NUMERO_CONTA_CORRENTE");

            builder.Property(e => e.SaldoInicialContaCorrente)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("SALDO_INICIAL_CONTA_CORRENTE");

            builder.HasOne(d => d.IdBancoNavigation)
                .WithMany(p => p.FinContaCorrentes)
                .HasForeignKey(d => d.IdBanco)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_CONTA_CORRENTE_BD5B536B");

            builder.HasOne(d => d.IdBancoAgenciaNavigation)
                .WithMany(p => p.FinContaCorrentes)
                .HasForeignKey(d => d.IdBancoAgencia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_FIN_CONTA_CORRENTE_8FF31653");

            // In a one-to-one relationship, the generic HasForeignKey marks FinContaCorrente as
            // the dependent side. Without it, EF Core cannot tell which table holds the key.
            builder.HasOne(d => d.IdContaFinanceiraNavigation)
                .WithOne(p => p.FinContaCorrente)
                .HasForeignKey<Beltaro.NeoX.Entity.FinContaCorrente>(d => d.IdContaFinanceira)
                .HasConstraintName("FK_FIN_CONTA_CORRENTE_D76142D4");
        }
    }

    /// <summary>
    /// Maps dated blocked-balance amounts for an account, linked through IdContaCorrente.
    /// </summary>
    public class FinContaCorrenteSaldoBloqueadoMap : IEntityTypeConfiguration<Beltaro.NeoX.Entity.FinContaCorrenteSaldoBloqueado>
    {
        public void Configure(EntityTypeBuilder<Beltaro.NeoX.Entity.FinContaCorrenteSaldoBloqueado> builder)
        {
            builder.HasKey(e => e.IdContaCorrenteSaldoBloqueado)
                .HasName("XPK_FIN_CONTA_CORRENTE_SALDO_BLOQUEADO");

            builder.ToTable("FIN_CONTA_CORRENTE_SALDO_BLOQUEADO", "LX_FIN");

            builder.HasIndex(e => e.IdContaCorrente, "IX_ID_CONTA_CORRENTE");

            builder.Property(e => e.IdContaCorrenteSaldoBloqueado)
                .HasColumnName("ID_CONTA_CORRENTE_SALDO_BLOQUEADO");

            builder.Property(e => e.DataSaldoBloqueado)
                .HasColumnType("datetime")
                .HasColumnName("DATA_SALDO_BLOQUEADO");

            builder.Property(e => e.IdContaCorrente)
                .HasColumnName("ID_CONTA_CORRENTE");

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.SaldoBloqueado)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("SALDO_BLOQUEADO");

            // As with the limits mapping, no OnDelete is given, so the delete behaviour follows
            // from whether IdContaCorrente is nullable.
            builder.HasOne(d => d.IdContaCorrenteNavigation)
                .WithMany(p => p.FinContaCorrenteSaldoBloqueados)
                .HasForeignKey(d => d.IdContaCorrente)
                .HasConstraintName("FK_FIN_CONTA_CORRENTE_3F7E3800");
        }
    }
}
