/*
 * Maps LjvPedidoPgto onto LX_LJV.LJV_PEDIDO_PGTO for EF Core. It sets the key, the column names
 * and SQL types, and two database defaults. It also adds many-to-one links through IdAdmCartao,
 * IdMoedaIndicador, IdPedido and LxIdTipoPgto, and each of those foreign key columns gets one of
 * the declared indexes.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvPedidoPgtoMap : IEntityTypeConfiguration<LjvPedidoPgto>
{
    public void Configure(EntityTypeBuilder<LjvPedidoPgto> builder)
    {
        builder.HasKey(e => e.IdPedidoPgto).HasName("XPK_LJV_PEDIDO_PGTO");

        builder.ToTable("LJV_PEDIDO_PGTO", "LX_LJV");

        // Each of these four indexes covers one of the foreign key columns configured at the end
        // of Configure, which supports joins and lookups from the parent side.
        builder.HasIndex(e => e.IdAdmCartao, "IX_ID_ADM_CARTAO");

        builder.HasIndex(e => e.IdMoedaIndicador, "IX_ID_MOEDA_INDICADOR");

        builder.HasIndex(e => e.IdPedido, "IX_ID_PEDIDO");

        builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO");

        // The key is never generated by the database, so the application must set it before
        // inserting, and EF sends that value as given.
        builder.Property(e => e.IdPedidoPgto)
                .ValueGeneratedNever()
                .HasColumnName("ID_PEDIDO_PGTO");
            // IsFixedLength together with IsUnicode(false) gives char(4) rather than varchar. SQL
            // Server pads shorter values with trailing spaces, so "12" is read back as "12  ". The
            // same applies to BANCO, ID_BANDEIRA_TEF and ID_REDE_CONTROLADORA.
            builder.Property(e => e.Agencia)
                .HasMaxLength(4)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("AGENCIA");
            builder.Property(e => e.Banco)
                .HasMaxLength(5)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("BANCO");
            builder.Property(e => e.ContaCorrente)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("CONTA_CORRENTE");
            // SQL Server datetime stores times in steps of about 1/300 second, so a DateTime with
            // finer precision may read back slightly different from what was saved.
            builder.Property(e => e.DataHoraTef)
                .HasColumnType("datetime")
                .HasColumnName("DATA_HORA_TEF");
            builder.Property(e => e.IdAdmCartao).HasColumnName("ID_ADM_CARTAO");
            builder.Property(e => e.IdBandeiraTef)
                .HasMaxLength(8)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("ID_BANDEIRA_TEF");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdMoedaIndicador).HasColumnName("ID_MOEDA_INDICADOR");
            builder.Property(e => e.IdPedido).HasColumnName("ID_PEDIDO");
            builder.Property(e => e.IdRedeControladora)
                .HasMaxLength(8)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("ID_REDE_CONTROLADORA");
            builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
            builder.Property(e => e.NsuTef)
                .HasMaxLength(15)
                .IsUnicode(false)
                .HasColumnName("NSU_TEF");
            builder.Property(e => e.NumeroTitulo)
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasColumnName("NUMERO_TITULO");
            builder.Property(e => e.Parcela)
                .HasColumnName("PARCELA");
            // When this property still holds its CLR default at insert time, EF leaves the column
            // out of the INSERT, so the database stores 1.
            builder.Property(e => e.ParcelasCartao)
                .HasColumnName("PARCELAS_CARTAO")
                .HasDefaultValueSql("((1))");
            // numeric(14, 2) keeps 12 integer digits and 2 decimals, which allows values up to
            // 999999999999.99. An unset value is left to the database default of 0, in the same
            // way as PARCELAS_CARTAO.
            builder.Property(e => e.Valor)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR")
                .HasDefaultValueSql("((0))");
            builder.Property(e => e.Vencimento)
                .HasColumnType("datetime")
                .HasColumnName("VENCIMENTO");

        // No OnDelete is given for this link or the next one, so EF picks the delete behavior by
        // convention from whether the foreign key property is nullable.
        builder.HasOne(d => d.IdAdmCartaoNavigation).WithMany(p => p.LjvPedidoPgtos)
            .HasForeignKey(d => d.IdAdmCartao)
            .HasConstraintName("FK_LJV_PEDIDO_PGTO_072F76C0");

        builder.HasOne(d => d.IdMoedaIndicadorNavigation).WithMany(p => p.LjvPedidoPgtos)
            .HasForeignKey(d => d.IdMoedaIndicador)
            .HasConstraintName("FK_LJV_PEDIDO_PGTO_FCED25FC");

        // ClientSetNull creates no cascade in the database. When an order is deleted, EF only
        // clears IdPedido on payment entities it is already tracking.
        builder.HasOne(d => d.IdPedidoNavigation).WithMany(p => p.LjvPedidoPgtos)
            .HasForeignKey(d => d.IdPedido)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_PGTO_2C62F4F8");

        builder.HasOne(d => d.LxIdTipoPgtoNavigation).WithMany(p => p.LjvPedidoPgtos)
            .HasForeignKey(d => d.LxIdTipoPgto)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_PEDIDO_PGTO_27ABF26E");
    }
}
