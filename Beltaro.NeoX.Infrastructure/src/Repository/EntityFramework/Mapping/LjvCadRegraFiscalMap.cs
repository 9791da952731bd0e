/*
 * Maps LjvCadRegraFiscal onto LX_LJV.LJV_CAD_REGRA_FISCAL. It gives each rate and percentage
 * column a fixed numeric precision, sets database defaults for three of them, and defines four
 * many-to-one links, each with its own index on the foreign-key column. Configure is applied while
 * the model is built and ends by passing the builder to OnConfigurePartial, so that settings made
 * there come after the ones here.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Repository.EntityFramework.Abstraction;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.SqlServer;

#pragma warning disable 1591

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public partial class LjvCadRegraFiscalMap : IEntityTypeConfiguration<LjvCadRegraFiscal>
    {

        public void Configure(EntityTypeBuilder<LjvCadRegraFiscal> builder)
        {                
            builder.HasKey(e => e.IdCadRegraFiscal)
                .HasName("XPK_LJV_CAD_REGRA_FISCAL");
            
            builder.ToTable("LJV_CAD_REGRA_FISCAL", "LX_LJV");

            builder.HasIndex(e => e.IdImposto, "IX_ID_IMPOSTO");

            builder.HasIndex(e => e.IdImpostoCst, "IX_ID_IMPOSTO_CST");

            builder.HasIndex(e => e.IdImpostoModalidadeBase, "IX_ID_IMPOSTO_MODALIDADE_BASE");

            builder.HasIndex(e => e.IdUnidadeTributavel, "IX_ID_UNIDADE_TRIBUTAVEL");

            // No ValueGeneratedNever is set here, so whether IdCadRegraFiscal is generated on
            // insert follows EF's conventions for the key's type.
            builder.Property(e => e.IdCadRegraFiscal)
                .HasColumnName("ID_CAD_REGRA_FISCAL");
                
            builder.Property(e => e.ExIdImpostoRegra)
                .HasColumnName("EX_ID_IMPOSTO_REGRA");
                
            // numeric(18, 6) allows 12 integer digits and 6 decimals. With HasDefaultValueSql, EF
            // leaves the column out of the INSERT when the property holds its CLR default, so the
            // database writes 1; for a non-nullable decimal, setting the value to 0 therefore
            // stores 1.
            builder.Property(e => e.FatorUnidadeTributavel)
                .HasColumnType("numeric(18, 6)")
                .HasDefaultValueSql("((1))")
                .HasColumnName("FATOR_UNIDADE_TRIBUTAVEL");
                
            builder.Property(e => e.IdImposto)
                .HasColumnName("ID_IMPOSTO");
                
            builder.Property(e => e.IdImpostoCst)
                .HasColumnName("ID_IMPOSTO_CST");
                
            builder.Property(e => e.IdImpostoModalidadeBase)
                .HasColumnName("ID_IMPOSTO_MODALIDADE_BASE");
                
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
                
            builder.Property(e => e.IdUnidadeTributavel)
                .HasColumnName("ID_UNIDADE_TRIBUTAVEL");
                
            // numeric(13, 10) keeps 3 integer digits and 10 decimals, so the largest value is
            // 999.9999999999: a value of 12.5 fits, while 1000 overflows. The default of 0 here
            // and on PorcReducaoBase is applied the same way as the default on
            // FatorUnidadeTributavel.
            builder.Property(e => e.PorcMargemAgregada)
                .HasColumnType("numeric(13, 10)")
                .HasDefaultValueSql("((0))")
                .HasColumnName("PORC_MARGEM_AGREGADA");
                
            builder.Property(e => e.PorcReducaoBase)
                .HasColumnType("numeric(13, 10)")
                .HasDefaultValueSql("((0))")
                .HasColumnName("PORC_REDUCAO_BASE");
                
            // TaxaImposto has the same precision but no database default, so it is written exactly
            // as it is set.
            builder.Property(e => e.TaxaImposto)
                .HasColumnType("numeric(13, 10)")
                .HasColumnName("TAXA_IMPOSTO");
                
            // This is stored as varchar(250), and SQL Server rejects longer text on save with a
            // truncation error.
            builder.Property(e => e.TextoLegalComplementarNf)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("TEXTO_LEGAL_COMPLEMENTAR_NF");

            // None of the four links sets OnDelete, so EF chooses the delete behavior from whether
            // each foreign key is nullable: required keys cascade, and optional ones use
            // ClientSetNull.
            builder.HasOne(d => d.IdImpostoNavigation)
                .WithMany(p => p.LjvCadRegraFiscals)
                .HasForeignKey(d => d.IdImposto)
                .HasConstraintName("FK_LJV_CAD_REGRA_FISC_084C3477");

            builder.HasOne(d => d.IdImpostoCstNavigation)
                .WithMany(p => p.LjvCadRegraFiscals)
                .HasForeignKey(d => d.IdImpostoCst)
                .HasConstraintName("FK_LJV_CAD_REGRA_FISC_ABA24B1E");

            builder.HasOne(d => d.IdImpostoModalidadeBaseNavigation)
                .WithMany(p => p.LjvCadRegraFiscals)
                .HasForeignKey(d => d.IdImpostoModalidadeBase)
                .HasConstraintName("FK_LJV_CAD_REGRA_FISC_5A2B8C92");

            builder.HasOne(d => d.IdUnidadeTributavelNavigation)
                .WithMany(p => p.LjvCadRegraFiscals)
                .HasForeignKey(d => d.IdUnidadeTributavel)
                .HasConstraintName("FK_LJV_CAD_REGRA_FISC_37B3B63C");
                
            OnConfigurePartial(builder);
        }

        partial void OnConfigurePartial(EntityTypeBuilder<LjvCadRegraFiscal> builder);
    }

}

#pragma warning restore 1591
