/*
 * Maps the LjvDashboardLoja entity onto the LJV_DASHBOARD_LOJA table in the LX_LJV schema for EF
 * Core. Configure sets up several things: a surrogate primary key, a unique natural key over five
 * columns, column names and SQL types for every property, and two foreign keys to the store and
 * terminal entities. EF Core runs it once while building the model. Query translation, change
 * tracking and migrations all depend on the names and types declared here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Repository.EntityFramework.Mapping;
using Beltaro.NeoX.Domain.Abstraction;
namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LjvDashboardLojaMap : IEntityTypeConfiguration<LjvDashboardLoja>
    {        
        public void Configure(EntityTypeBuilder<LjvDashboardLoja> builder)
        {            
            // IdDashboardLoja alone identifies a row. HasName only fixes the primary key
            // constraint name that migrations emit.
            builder.HasKey(e => e.IdDashboardLoja).HasName("XPK_LJV_DASHBOARD_LOJA");

            builder.ToTable("LJV_DASHBOARD_LOJA", "LX_LJV");

            // At most one row may exist per IdBeltaro, store, terminal, service type and
            // application; inserting a second row with the same five values violates
            // UK_LJV_DASHBOARD_LOJA, so callers should update the existing row.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdLoja, e.IdTerminal, e.TipoServico, e.IdAplicativo }, "UK_LJV_DASHBOARD_LOJA").IsUnique();

            builder.Property(e => e.IdDashboardLoja).HasColumnName("ID_DASHBOARD_LOJA");

            builder.Property(e => e.Ativo).HasColumnName("ATIVO");

            // The SQL Server datetime type stores about 3 ms precision and no dates before 1753. A
            // DateTime earlier than that fails on save, and sub-millisecond parts are rounded.
            builder.Property(e => e.DataAtualizacaoLote).HasColumnName("DATA_ATUALIZACAO_LOTE").HasColumnType("datetime");

            builder.Property(e => e.DataUltimaComunicacao).HasColumnName("DATA_ULTIMA_COMUNICACAO").HasColumnType("datetime");

            // This and the other 40-character text columns become varchar(40) NOT NULL. SQL Server
            // rejects a null or a longer string on save. Characters outside the column's code page
            // may be lost.
            builder.Property(e => e.FabricanteEquipamento).HasColumnName("FABRICANTE_EQUIPAMENTO").IsRequired().HasMaxLength(40).IsUnicode(false);

            builder.Property(e => e.IdAplicativo).HasColumnName("ID_APLICATIVO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdLoja).HasColumnName("ID_LOJA");

            builder.Property(e => e.IdTerminal).HasColumnName("ID_TERMINAL");

            builder.Property(e => e.ModeloEquipamento).HasColumnName("MODELO_EQUIPAMENTO").IsRequired().HasMaxLength(40).IsUnicode(false);

            builder.Property(e => e.NomeEquipamento).HasColumnName("NOME_EQUIPAMENTO").IsRequired().HasMaxLength(40).IsUnicode(false);

            builder.Property(e => e.NomeTecnicoAplicativo).HasColumnName("NOME_TECNICO_APLICATIVO").IsRequired().HasMaxLength(40).IsUnicode(false);

            builder.Property(e => e.NumeroLote).HasColumnName("NUMERO_LOTE").IsRequired().HasMaxLength(40).IsUnicode(false);

            builder.Property(e => e.TerminalMobile).HasColumnName("TERMINAL_MOBILE");

            builder.Property(e => e.TipoServico).HasColumnName("TIPO_SERVICO");

            builder.Property(e => e.VersaoAplicativo).HasColumnName("VERSAO_APLICATIVO").IsRequired().HasMaxLength(40).IsUnicode(false);
            
            builder.Property(e => e.VersaoSo).HasColumnName("VERSAO_SO").IsRequired().HasMaxLength(40).IsUnicode(false);

            // With ClientSetNull, deleting a store does not cascade. EF nulls IdLoja only on
            // dashboard rows it is tracking, and the database constraint takes no action. Any
            // untracked rows that still point to the store make the delete fail.
            builder.HasOne(d => d.IdLojaNavigation).WithMany(p => p.LjvDashboardLojas).HasForeignKey(d => d.IdLoja).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_LJV_DASHBOARD_LOJA_ID_LOJA");

            // The terminal relationship behaves the same way as the store one above.
            builder.HasOne(d => d.IdTerminalNavigation).WithMany(p => p.LjvDashboardLojas).HasForeignKey(d => d.IdTerminal).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_LJV_DASHBOARD_LOJA_ID_TERMINAL");
        }
    }
}
