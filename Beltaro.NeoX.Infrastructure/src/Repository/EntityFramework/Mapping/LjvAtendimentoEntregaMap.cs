/*
 * Maps LjvAtendimentoEntrega to table LX_LJV.LJV_ATENDIMENTO_ENTREGA under key
 * IdAtendimentoEntrega, whose value callers must supply. It makes each row a dependent of an
 * Atendimento via IdAtendimento. The entity is the principal for the addresses that
 * LjvAtendimentoEntregaEnderecoMap configures.
 */
#pragma warning disable CS1591

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    using Beltaro.NeoX.Entity;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public class LjvAtendimentoEntregaMap : IEntityTypeConfiguration<LjvAtendimentoEntrega>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoEntrega> builder)
        {
            // Primary Key
            builder.HasKey(e => e.IdAtendimentoEntrega)
                .HasName("XPK_LJV_ATENDIMENTO_ENTREGA");

            // Table Name
            builder.ToTable("LJV_ATENDIMENTO_ENTREGA", "LX_LJV");

            // Property Configurations
            builder.Property(e => e.IdAtendimentoEntrega)
                .ValueGeneratedNever()
                .HasColumnName("ID_ATENDIMENTO_ENTREGA");

            builder.Property(e => e.IdAtendimento).HasColumnName("ID_ATENDIMENTO");

            builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // With HasDefaultValueSql, EF leaves the column out of an insert while the property
            // holds its CLR default, and the database then stores 1.
            builder.Property(e => e.IndicadorPresenca)
                .HasDefaultValueSql("((1))")
                .HasColumnName("INDICADOR_PRESENCA");

            // Only NomeClienteVarejo carries a required, length-limited text rule here; the other
            // columns keep EF conventions.
            builder.Property(e => e.NomeClienteVarejo)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("NOME_CLIENTE_VAREJO");

            // Foreign Key Relationships
            builder.HasOne(d => d.IdAtendimentoNavigation).WithMany(p => p.LjvAtendimentoEntregas)
                .HasForeignKey(d => d.IdAtendimento)
                .HasConstraintName("FK_LJV_ATENDIMENTO_EN_96A869CB");
        }
    }
}
