/*
 * Configures how Entity Framework Core maps StkRomaneio to table LX_STK.STK_ROMANEIO: its key, a
 * set of indexes, column names, a database default and the foreign-key links to filial, store,
 * operation, price table and an origin romaneio. Index names, constraint names and fill factors
 * describe the schema for generation such as migrations. Column mappings and relationships shape
 * every query and save.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkRomaneioMap : IEntityTypeConfiguration<StkRomaneio>
{
    public void Configure(EntityTypeBuilder<StkRomaneio> builder)
    {
        builder.HasKey(e => e.IdStkRomaneio).HasName("XPK_STK_ROMANEIO");

        builder.ToTable("STK_ROMANEIO", "LX_STK");

        // A fill factor of 95 tells SQL Server to leave about 5 percent free space in each index
        // leaf page when it builds or rebuilds the index, which cuts page splits on later inserts.
        builder.HasIndex(e => e.IdDocumentoTipo, "IX_ID_DOCUMENTO_TIPO").HasFillFactor(95);

        builder.HasIndex(e => e.IdFilialPfj, "IX_ID_FILIAL_PFJ").HasFillFactor(95);

        builder.HasIndex(e => e.IdFilialPfjDestino, "IX_ID_FILIAL_PFJ_DESTINO").HasFillFactor(95);

        builder.HasIndex(e => e.IdMelravia, "IX_ID_MELRAVIA").HasFillFactor(95);

        builder.HasIndex(e => e.IdLoja, "IX_ID_LOJA").HasFillFactor(95);

        builder.HasIndex(e => e.IdLojaDestino, "IX_ID_LOJA_DESTINO").HasFillFactor(95);

        builder.HasIndex(e => e.IdOperacaoFinalidade, "IX_ID_OPERACAO_FINALIDADE").HasFillFactor(95);

        // Column order matters here. IdLoja leads, so this index serves lookups by store and then
        // by movement date, operation and status, such as one store's romaneios over a date range.
        // Queries that do not filter on IdLoja cannot seek on it.
        builder.HasIndex(e => new { e.IdLoja, e.DataStkMov, e.IdOperacaoFinalidade, e.LxStatusRomaneio }, "IX_ID_OPERACAO_FINALIDADE_DATA_STK_MOV").HasFillFactor(95);

        builder.HasIndex(e => e.IdStkRomaneioOrigem, "IX_ID_STK_ROMANEIO_ORIGEM").HasFillFactor(95);

        builder.HasIndex(e => e.IdTabPreco, "IX_ID_TAB_PRECO").HasFillFactor(95);

        // The unique key lets the same NumeroRomaneio repeat only under a different combination of
        // IdBeltaro, IdMelravia, IdFilialPfj and IdDocumentoTipo. Saving a duplicate fails in the
        // database and surfaces as a DbUpdateException from SaveChanges.
        builder.HasIndex(e => new { e.IdBeltaro, e.IdMelravia, e.IdFilialPfj, e.IdDocumentoTipo, e.NumeroRomaneio }, "XAK1_LGE_ROMANEIO").IsUnique().HasFillFactor(95);

        builder.Property(e => e.IdStkRomaneio)
            .HasColumnName("ID_STK_ROMANEIO");
        builder.Property(e => e.DataRomaneio)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ROMANEIO");
        builder.Property(e => e.DataStkMov)
            .HasColumnType("datetime")
            .HasColumnName("DATA_STK_MOV");
        builder.Property(e => e.IdDocumentoTipo).HasColumnName("ID_DOCUMENTO_TIPO");
        builder.Property(e => e.IdFilialPfj).HasColumnName("ID_FILIAL_PFJ");
        builder.Property(e => e.IdFilialPfjDestino).HasColumnName("ID_FILIAL_PFJ_DESTINO");
        builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");
        builder.Property(e => e.IdBeltaro)
            .HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");
        builder.Property(e => e.IdLojaDestino).HasColumnName("ID_LOJA_DESTINO");
        builder.Property(e => e.IdOperacaoFinalidade).HasColumnName("ID_OPERACAO_FINALIDADE");
        builder.Property(e => e.IdStkRomaneioOrigem).HasColumnName("ID_STK_ROMANEIO_ORIGEM");
        builder.Property(e => e.IdTabPreco).HasColumnName("ID_TAB_PRECO");
        builder.Property(e => e.IndicaNfGera).HasColumnName("INDICA_NF_GERA");
        // When LxStatusDocumento holds its CLR default, EF leaves the column out of the INSERT and
        // the database fills in 0.
        builder.Property(e => e.LxStatusDocumento)
            .HasDefaultValueSql("((0))")
            .HasColumnName("LX_STATUS_DOCUMENTO");
        builder.Property(e => e.LxStatusRomaneio).HasColumnName("LX_STATUS_ROMANEIO");
        builder.Property(e => e.LxTabelaValorizacaoPadrao).HasColumnName("LX_TABELA_VALORIZACAO_PADRAO");
        builder.Property(e => e.NumeroRomaneio).HasColumnName("NUMERO_ROMANEIO");

        // With ClientSetNull, deleting a tracked filial makes EF set IdFilialPfj to null on loaded
        // romaneios instead of deleting them, and the database constraint itself does not cascade.
        // Relationships without OnDelete follow EF's conventions.
        builder.HasOne(d => d.TbcFilialPfj).WithMany(p => p.StkRomaneioIdFilialPfjs)
            .HasForeignKey(d => d.IdFilialPfj)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_ROMANEIO_FB63F307");

        // A second link to the same filial type needs its own navigation and collection so EF
        // keeps origin and destination apart. LjvLoja and LjvLojaDestino below follow the same
        // pattern.
        builder.HasOne(d => d.TbcFilialPfjDestino).WithMany(p => p.StkRomaneioIdFilialPfjDestinos)
            .HasForeignKey(d => d.IdFilialPfjDestino)
            .HasConstraintName("FK_STK_ROMANEIO_C4ABCF78");

        builder.HasOne(d => d.IdMelraviaNavigation).WithMany(p => p.StkRomaneios)
            .HasForeignKey(d => d.IdMelravia)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_ROMANEIO_D1846F61");

        builder.HasOne(d => d.LjvLoja).WithMany(p => p.StkRomaneioIdLojas)
            .HasForeignKey(d => d.IdLoja)
            .HasConstraintName("FK_STK_ROMANEIO_54A8C7C5");

        builder.HasOne(d => d.LjvLojaDestino).WithMany(p => p.StkRomaneioIdLojaDestinos)
            .HasForeignKey(d => d.IdLojaDestino)
            .HasConstraintName("FK_STK_ROMANEIO_B2365AC2");

        builder.HasOne(d => d.LcfOperacaoFinalidade).WithMany(p => p.StkRomaneios)
            .HasForeignKey(d => d.IdOperacaoFinalidade)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_STK_ROMANEIO_DDB63037");

        // This is a self-reference: IdStkRomaneioOrigem points to another romaneio, and
        // InverseIdStkRomaneioOrigem lists the romaneios that name this one as their origin.
        builder.HasOne(d => d.StkRomaneioOrigem).WithMany(p => p.InverseIdStkRomaneioOrigem)
            .HasForeignKey(d => d.IdStkRomaneioOrigem)
            .HasConstraintName("FK_STK_ROMANEIO_F8EFA137");

        builder.HasOne(d => d.PrdTabPreco).WithMany(p => p.StkRomaneios)
            .HasForeignKey(d => d.IdTabPreco)
            .HasConstraintName("FK_STK_ROMANEIO_5964CC00");
    }
}
