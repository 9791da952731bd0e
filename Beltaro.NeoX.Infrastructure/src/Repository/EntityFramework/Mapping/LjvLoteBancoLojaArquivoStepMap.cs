/*
 * Maps LjvLoteBancoLojaArquivoStep onto LX_LJV.LJV_LOTE_BANCO_LOJA_ARQUIVO_STEP. Each row holds a
 * description, start and end times, a status and error text, and points through
 * IdLjvLoteBancoLojaArquivo to one LjvLoteBancoLojaArquivo row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LjvLoteBancoLojaArquivoStepMap : IEntityTypeConfiguration<LjvLoteBancoLojaArquivoStep>
{
    public void Configure(EntityTypeBuilder<LjvLoteBancoLojaArquivoStep> builder)
    {
        builder.HasKey(e => e.IdLjvLoteBancoLojaArquivoStep).HasName("XPK_LJV_LOTE_BANCO_LOJA_ARQUIVO_STEP");

        builder.ToTable("LJV_LOTE_BANCO_LOJA_ARQUIVO_STEP", schema: "LX_LJV");

        // Indexing the parent key lets all steps of one file row be read with a single seek.
        builder.HasIndex(e => e.IdLjvLoteBancoLojaArquivo, "IX_ID_LJV_LOTE_BANCO_LOJA_ARQUIVO");

        // newid() gives random GUIDs, unlike the sequential ones of the parent table. It too
        // applies only when the insert omits the key.
        builder.Property(e => e.IdLjvLoteBancoLojaArquivoStep)
            .HasDefaultValueSql("(newid())")
            .HasColumnName("ID_LJV_LOTE_BANCO_LOJA_ARQUIVO_STEP");
        builder.Property(e => e.DataHoraFim)
            .HasDefaultValueSql("('')")
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_FIM");
        builder.Property(e => e.DataHoraInicio)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("DATA_HORA_INICIO");
        // IsRequired with length 100 gives a NOT NULL varchar(100) column, so a null or a string
        // over 100 characters fails at the database.
        builder.Property(e => e.Descricao)
            .IsRequired()
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO");
        // With no max length and IsUnicode(false), Error maps to varchar(max).
        builder.Property(e => e.Error)
            .IsUnicode(false)
            .HasColumnName("ERROR");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLjvLoteBancoLojaArquivo).HasColumnName("ID_LJV_LOTE_BANCO_LOJA_ARQUIVO");
        builder.Property(e => e.StatusProcesso).HasColumnName("STATUS_PROCESSO");

        // Without OnDelete, EF picks its default delete behavior from whether
        // IdLjvLoteBancoLojaArquivo is nullable.
        builder.HasOne(d => d.IdLjvLoteBancoLojaArquivoNavigation).WithMany(p => p.LjvLoteBancoLojaArquivoSteps)
            .HasForeignKey(d => d.IdLjvLoteBancoLojaArquivo)
            .HasConstraintName("FK_LJV_LOTE_BANCO_LOJ_D81E59779");
    }
}
