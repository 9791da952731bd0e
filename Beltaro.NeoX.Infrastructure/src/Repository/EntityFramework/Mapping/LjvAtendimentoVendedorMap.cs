/*
 * Tells Entity Framework Core how LjvAtendimentoVendedor rows are stored in
 * LX_LJV.LJV_ATENDIMENTO_VENDEDOR, including the key, column names and types, two indexes and two
 * many-to-one links. Configure is applied while the model is built, and it hands the builder to
 * OnConfigurePartial last so that other parts of the class can add to these settings or replace
 * them.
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
    public partial class LjvAtendimentoVendedorMap : IEntityTypeConfiguration<LjvAtendimentoVendedor>
    {

        public void Configure(EntityTypeBuilder<LjvAtendimentoVendedor> builder)
        {                
            builder.HasKey(e => e.IdAtendimentoVendedor)
                .HasName("XPK_LJV_ATENDIMENTO_VENDEDOR");
            
            builder.ToTable("LJV_ATENDIMENTO_VENDEDOR", "LX_LJV");

            // Fill factor 95 leaves about 5% of each index page free for later inserts;
            // IX_ID_VENDEDOR below uses the same setting.
            builder.HasIndex(e => e.IdAtendimento, "IX_ID_ATENDIMENTO")
                .HasFillFactor(95);

            builder.HasIndex(e => e.IdVendedor, "IX_ID_VENDEDOR")
                .HasFillFactor(95);

            // ValueGeneratedNever means EF does not expect the database to produce this key, so
            // the code adding a row must set IdAtendimentoVendedor itself.
            builder.Property(e => e.IdAtendimentoVendedor)
                .ValueGeneratedNever()
                .HasColumnName("ID_ATENDIMENTO_VENDEDOR");
                
            // numeric(14, 2) keeps 12 digits before the point and 2 after, so the largest value is
            // 999,999,999,999.99; ValorComissao has the same limits.
            builder.Property(e => e.BaseComissao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("BASE_COMISSAO");
                
            builder.Property(e => e.IdAtendimento)
                .HasColumnName("ID_ATENDIMENTO");
                
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
                
            builder.Property(e => e.IdVendedor)
                .HasColumnName("ID_VENDEDOR");
                
            builder.Property(e => e.ValorComissao)
                .HasColumnType("numeric(14, 2)")
                .HasColumnName("VALOR_COMISSAO");

            builder.HasOne(d => d.LjvIdAtendimento)
                .WithMany(p => p.LjvAtendimentoVendedores)
                .HasForeignKey(d => d.IdAtendimento)
                .HasConstraintName("FK_LJV_ATENDIMENTO_VE_15C1D2F8");

            // With ClientSetNull, deleting a tracked LjvVendedor makes EF set IdVendedor to null
            // on loaded rows instead of deleting them; the link to LjvIdAtendimento above sets no
            // OnDelete, so EF's default for that key's nullability applies.
            builder.HasOne(d => d.LjvVendedor)
                .WithMany(p => p.LjvAtendimentoVendedors)
                .HasForeignKey(d => d.IdVendedor)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LJV_ATENDIMENTO_VE_AB13A064");
                
            OnConfigurePartial(builder);
        }

        partial void OnConfigurePartial(EntityTypeBuilder<LjvAtendimentoVendedor> builder);
    }

}

#pragma warning restore 1591
