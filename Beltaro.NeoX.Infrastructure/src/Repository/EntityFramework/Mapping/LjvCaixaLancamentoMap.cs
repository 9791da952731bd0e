/*
 * Maps LjvCaixaLancamento onto LX_LJV.LJV_CAIXA_LANCAMENTO for Entity Framework Core, setting its
 * key, columns, SQL types and defaults, four indexes, and four foreign keys into each related
 * entity's LjvCaixaLancamentos collection.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvCaixaLancamentoMap : IEntityTypeConfiguration<LjvCaixaLancamento>
    {
        public void Configure(EntityTypeBuilder<LjvCaixaLancamento> builder)
        {
            // Naming the key keeps the model's constraint as XPK_LJV_CAIXA_LANCAMENTO; otherwise
            // EF Core would expect PK_LJV_CAIXA_LANCAMENTO.
            builder.HasKey(e => e.IdCaixaLancamento).HasName("XPK_LJV_CAIXA_LANCAMENTO");

            builder.ToTable("LJV_CAIXA_LANCAMENTO", "LX_LJV");

            // Each foreign-key column gets its own named index with fill factor 95, so index pages
            // are built 95% full, leaving 5% free for later inserts.
            builder.HasIndex(e => e.IdCaixaCtrl, "IX_ID_CAIXA_CTRL").HasFillFactor(95);

            builder.HasIndex(e => e.IdEcfOperacao, "IX_ID_ECF_OPERACAO").HasFillFactor(95);

            builder.HasIndex(e => e.IdLancamentoTipo, "IX_ID_LANCAMENTO_TIPO").HasFillFactor(95);

            builder.HasIndex(e => e.LxIdTipoPgto, "IX_LX_ID_TIPO_PGTO").HasFillFactor(95);

            // The caller must set IdCaixaLancamento before saving, because neither EF Core nor the
            // database generates it.
            builder.Property(e => e.IdCaixaLancamento)
                .ValueGeneratedNever()
                .HasColumnName("ID_CAIXA_LANCAMENTO");
            builder.Property(e => e.Cancelado).HasColumnName("CANCELADO");
            builder.Property(e => e.CanceladoEcf).HasColumnName("CANCELADO_ECF");
            // If the property holds its CLR default on insert, EF Core omits the column and SQL
            // Server stores 0, which a datetime reads back as 1900-01-01 00:00.
            builder.Property(e => e.DataHoraCancelamento)
                .HasColumnType("datetime")
                .HasDefaultValueSql("((0))")
                .HasColumnName("DATA_HORA_CANCELAMENTO");
            builder.Property(e => e.DataHoraLancamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_HORA_LANCAMENTO");
            // Stored as varchar(200); an unset value takes the default '0'.
            builder.Property(e => e.Historico)
                .HasMaxLength(200)
                .IsUnicode(false)
                .HasDefaultValueSql("((0))")
                .HasColumnName("HISTORICO");
            builder.Property(e => e.IdCaixaCtrl).HasColumnName("ID_CAIXA_CTRL");
            builder.Property(e => e.IdEcfOperacao).HasColumnName("ID_ECF_OPERACAO");
            builder.Property(e => e.IdLancamentoTipo).HasColumnName("ID_LANCAMENTO_TIPO");
            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
            builder.Property(e => e.LxIdTipoPgto).HasColumnName("LX_ID_TIPO_PGTO");
            // A row saved with the CLR default here is stored as 1, not as that default.
            builder.Property(e => e.LxStatusConferencia)
                .HasDefaultValueSql("((1))")
                .HasColumnName("LX_STATUS_CONFERENCIA");
            // numeric(14, 2) allows 12 digits before the point and 2 after, up to 999999999999.99.
            builder.Property(e => e.Valor)
                .HasColumnType("numeric(14, 2)")
                .HasDefaultValueSql("((0))")
                .HasColumnName("VALOR");

            // Deleting a tracked principal makes EF Core null IdCaixaCtrl only on loaded
            // dependents, and the database does not cascade the delete.
            builder.HasOne(d => d.IdCaixaCtrlNavigation).WithMany(p => p.LjvCaixaLancamentos)
                .HasForeignKey(d => d.IdCaixaCtrl)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_CAIXA_LANCAMEN_C511AD1A");

            builder.HasOne(d => d.IdEcfOperacaoNavigation).WithMany(p => p.LjvCaixaLancamentos)
                .HasForeignKey(d => d.IdEcfOperacao)
                .HasConstraintName("FK_LJV_CAIXA_LANCAMEN_A0446AB7");

            builder.HasOne(d => d.IdLancamentoTipoNavigation).WithMany(p => p.LjvCaixaLancamentos)
                .HasForeignKey(d => d.IdLancamentoTipo)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_CAIXA_LANCAMEN_21226E3C");

            builder.HasOne(d => d.LxIdTipoPgtoNavigation).WithMany(p => p.LjvCaixaLancamentos)
                .HasForeignKey(d => d.LxIdTipoPgto)
                .HasConstraintName("FK_LJV_CAIXA_LANCAMEN_B200EA9C");
        }
    }
}
