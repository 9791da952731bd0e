/*
 * Maps the header of an external stock balance batch to LX_STK.STK_SALDO_LOTE_EXTERNO. A header is
 * identified per store, deposit and batch number, and records creation, return and batch-window
 * timestamps, a partial flag, a status byte and an optional note. Item rows in
 * StkSaldoLoteItemExternoMap point back to it through IdStkSaldoLoteExterno.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DI = Microsoft.Extensions.DependencyInjection;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Mapping
{
    public class StkSaldoLoteExternoMap : IEntityTypeConfiguration<StkSaldoLoteExterno>
    {
        public void Configure(EntityTypeBuilder<StkSaldoLoteExterno> builder)
        {
            builder.HasKey(e => e.IdStkSaldoLoteExterno)
                .HasName("PK__STK_SALD__2A6F9252996A66B1");

            builder.ToTable("STK_SALDO_LOTE_EXTERNO", "LX_STK");

            // Column order in this composite index matters: lookups by IdLoja alone, or IdLoja
            // plus IdStkDeposito, can use it, while a filter on NumeroLote alone cannot seek on
            // it.
            builder.HasIndex(e => new { e.IdLoja, e.IdStkDeposito, e.NumeroLote }, "IX_ID_LOJA_DEPOSITO_LOTE");

            // ValueGeneratedOnAdd lets the database produce the key on insert, so EF Core leaves
            // the column out of the INSERT and reads the new value back.
            builder.Property(e => e.IdStkSaldoLoteExterno).ValueGeneratedOnAdd().HasColumnName("ID_STK_SALDO_LOTE_EXTERNO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

            builder.Property(e => e.IdStkDeposito).HasColumnName("ID_STK_DEPOSITO");

            builder.Property(e => e.NumeroLote).HasColumnName("NUMERO_LOTE");

            // The SQL Server datetime type stores time in steps of about 3.33 ms, so a .NET
            // DateTime with finer precision is rounded when saved.
            builder.Property(e => e.DataHoraCriacao).HasColumnName("DATA_HORA_CRIACAO").HasColumnType("datetime");

            builder.Property(e => e.DataHoraRetorno).HasColumnName("DATA_HORA_RETORNO").HasColumnType("datetime");

            builder.Property(e => e.DataHoraInicioLote).HasColumnName("DATA_HORA_INI_LOTE").HasColumnType("datetime");

            builder.Property(e => e.DataHoraFimLote).HasColumnName("DATA_HORA_FIM_LOTE").HasColumnType("datetime");

            builder.Property(e => e.IndicaLoteParcial).HasColumnName("INDICA_LOTE_PARCIAL").HasColumnType("bit");

            // The cast gives the default the property's nullable byte type. EF Core sends the
            // column only when the value differs from the CLR default, so a null status lets the
            // database fill in 0.
            builder.Property(e => e.LxStatusSaldoLote).HasColumnName("LX_STATUS_SALDO_LOTE").HasColumnType("tinyint").HasDefaultValue((byte?)0);

            // IsRequired(false) allows NULL, and values longer than 500 characters do not fit the
            // varchar column.
            builder.Property(e => e.ObsLote).HasColumnName("OBS_LOTE").HasColumnType("varchar(500)").IsRequired(false);

            builder.HasOne(d => d.IdStkDepositoNavigation).WithMany(p => p.StkSaldoLoteExterno)
                .HasForeignKey(d => d.IdStkDeposito)
                .HasConstraintName("FK_STK_SALDO_LOTE_EXTERNO_22EE53FF");

        }
    }
}
