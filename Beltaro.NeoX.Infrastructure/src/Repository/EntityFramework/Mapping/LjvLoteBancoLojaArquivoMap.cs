/*
 * Maps LjvLoteBancoLojaArquivo onto LX_LJV.LJV_LOTE_BANCO_LOJA_ARQUIVO and lets SQL Server fill
 * the key, both timestamps and STEP_PROCESSO on insert. It links each row to a loja and a
 * terminal. The LjvLoteBancoLojaArquivoStep rows point back to this row's key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvLoteBancoLojaArquivoMap : IEntityTypeConfiguration<LjvLoteBancoLojaArquivo>
{
    public void Configure(EntityTypeBuilder<LjvLoteBancoLojaArquivo> builder)
    {
        builder.HasKey(e => e.IdLjvLoteBancoLojaArquivo).HasName("XPK_LJV_LOTE_BANCO_LOJA_ARQUIVO");

        builder.ToTable("LJV_LOTE_BANCO_LOJA_ARQUIVO", schema: "LX_LJV");

        // A fill factor of 95 leaves about 5% free space in each leaf page of this index, which
        // cuts page splits when new IdLoja values fall between existing ones.
        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA")
            .HasFillFactor(95);

        // This index lets range filters on the start time seek instead of scanning the table.
        builder.HasIndex(e => e.DataHoraInicio, "IX_LJV_LOTE_BANCO_LOJA_ARQUIVO_DATA_HORA_INICIO");

        // newsequentialid() gives ascending GUIDs, so new keys land at the end of the primary key
        // index instead of scattering through it. It only applies when the insert leaves the key
        // out.
        builder.Property(e => e.IdLjvLoteBancoLojaArquivo)
            .HasDefaultValueSql("(newsequentialid())")
            .HasColumnName("ID_LJV_LOTE_BANCO_LOJA_ARQUIVO");
        builder.Property(e => e.ConteudoArquivo).HasColumnName("CONTEUDO_ARQUIVO");
        builder.Property(e => e.DataHoraFim)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_FIM");
        builder.Property(e => e.DataHoraInicio)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_INICIO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdTerminal).HasColumnName("ID_TERMINAL");
        builder.Property(e => e.IndicaBancoCompleto).HasColumnName("INDICA_BANCO_COMPLETO");
        builder.Property(e => e.NumeroLoteAtual).HasColumnName("NUMERO_LOTE_ATUAL");
        builder.Property(e => e.NumeroLoteSolicitado).HasColumnName("NUMERO_LOTE_SOLICITADO");
        builder.Property(e => e.StatusProcesso).HasColumnName("STATUS_PROCESSO");
        // Length 4000 with IsUnicode(false) gives a varchar(4000) column. The default '' fills it
        // when an insert omits it.
        builder.Property(e => e.StepProcesso)
            .HasMaxLength(4000)
            .IsUnicode(false)
            .HasDefaultValueSql("('')")
            .HasColumnName("STEP_PROCESSO");

        builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvLoteBancoLojaArquivos)
            .HasForeignKey(d => d.IdLoja)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LJV_LOTE_BANCO_LOJ_73A60E8B");

        // Without OnDelete, EF uses its default: ClientSetNull if IdTerminal is nullable, Cascade
        // if it is required.
        builder.HasOne(d => d.IdTerminalNavigation).WithMany(p => p.LjvLoteBancoLojaArquivos)
            .HasForeignKey(d => d.IdTerminal)
            .HasConstraintName("FK_LJV_LOTE_BANCO_LOJ_046FAC1F");
    }
}
