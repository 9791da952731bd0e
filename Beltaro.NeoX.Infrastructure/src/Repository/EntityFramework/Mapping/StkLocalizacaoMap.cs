/*
 * Maps StkLocalizacao onto LX_STK.STK_LOCALIZACAO with explicit column names and sizes. Each
 * location belongs through IdStkDeposito to the entity behind IdStkDepositoNavigation. It can also
 * point through IdStkLocalizacaoSuperior at another row of the same table, so locations can nest.
 * The three indexes and both foreign keys keep their database names, so migrations line up with
 * the existing schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class StkLocalizacaoMap : IEntityTypeConfiguration<StkLocalizacao>
    {
        public void Configure(EntityTypeBuilder<StkLocalizacao> builder)
        {
            builder.HasKey(e => e.IdStkLocalizacao)
                .HasName("XPK_STK_LOCALIZACAO");

            builder.ToTable("STK_LOCALIZACAO", "LX_STK");

            builder.HasIndex(e => e.IdStkDeposito, "IX_ID_STK_DEPOSITO");

            builder.HasIndex(e => e.IdStkLocalizacaoSuperior, "IX_ID_STK_LOCALIZACAO_SUPERIOR");

            // A description may repeat across warehouses but not within one warehouse for the same
            // IdBeltaro.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdStkDeposito, e.DescLocalizacao }, "XAK1_STK_LOCALIZACAO")
                .IsUnique();

            builder.Property(e => e.IdStkLocalizacao).HasColumnName("ID_STK_LOCALIZACAO");

            // All four coordinate columns are non-Unicode varchar: A takes up to 12 characters,
            // and B, C and D up to 5 each. On SQL Server a longer value fails with a truncation
            // error when saved.
            builder.Property(e => e.CoordenadaA)
                .HasMaxLength(12)
                .IsUnicode(false)
                .HasColumnName("COORDENADA_A");

            builder.Property(e => e.CoordenadaB)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COORDENADA_B");

            builder.Property(e => e.CoordenadaC)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COORDENADA_C");

            builder.Property(e => e.CoordenadaD)
                .HasMaxLength(5)
                .IsUnicode(false)
                .HasColumnName("COORDENADA_D");

            builder.Property(e => e.DescLocalizacao)
                .HasMaxLength(60)
                .IsUnicode(false)
                .HasColumnName("DESC_LOCALIZACAO");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdStkDeposito).HasColumnName("ID_STK_DEPOSITO");

            builder.Property(e => e.IdStkLocalizacaoSuperior).HasColumnName("ID_STK_LOCALIZACAO_SUPERIOR");

            builder.Property(e => e.LocalizacaoMovel).HasColumnName("LOCALIZACAO_MOVEL");

            // This column is required but has a database default. While the property is null, EF
            // leaves the column out of the INSERT, so SQL Server stores 1. Any non-null value is
            // sent as written.
            builder.Property(e => e.SequenciaDeSeparacao)
                .IsRequired()
                .HasMaxLength(12)
                .IsUnicode(false)
                .HasDefaultValueSql("((1))")
                .HasColumnName("SEQUENCIA_DE_SEPARACAO");

            builder.HasOne(d => d.IdStkDepositoNavigation)
                .WithMany(p => p.StkLocalizacaos)
                .HasForeignKey(d => d.IdStkDeposito)
                .HasConstraintName("FK_STK_LOCALIZACAO_98A2F659");

            // Self-reference: a row whose IdStkLocalizacaoSuperior holds another row's key appears
            // in that row's InverseIdStkLocalizacaoSuperiorNavigation collection. Nothing in this
            // mapping limits how deep the nesting goes.
            builder.HasOne(d => d.IdStkLocalizacaoSuperiorNavigation)
                .WithMany(p => p.InverseIdStkLocalizacaoSuperiorNavigation)
                .HasForeignKey(d => d.IdStkLocalizacaoSuperior)
                .HasConstraintName("FK_STK_LOCALIZACAO_C905DE53");
        }
    }
}
