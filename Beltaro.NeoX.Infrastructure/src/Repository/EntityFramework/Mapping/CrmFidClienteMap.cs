/*
 * Tells EF Core how the CrmFidCliente entity is stored in table CRM_FID_CLIENTE of schema LX_CRM:
 * a named primary key, indexes on its three foreign keys, column names and types, and links to
 * three principal entities. Configure keeps no state and only records metadata on the builder, so
 * nothing happens until EF applies this configuration while building the model. The table, index
 * and constraint names given here have to match the objects that already exist in the database.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidClienteMap : IEntityTypeConfiguration<CrmFidCliente>
    {
        public void Configure(EntityTypeBuilder<CrmFidCliente> builder)
        {
            // HasName fixes the primary key constraint name instead of letting EF derive one, so
            // scripts and migrations refer to the constraint the database already has.
            builder.HasKey(e => e.IdClienteFidelidade)
                .HasName("XPK_CRM_FID_CLIENTE");

            builder.ToTable("CRM_FID_CLIENTE", "LX_CRM");

            builder.HasIndex(e => e.IdCrmPfj, "IX_ID_CRM_PFJ");

            builder.HasIndex(e => e.IdFidCategoriaPontos, "IX_ID_FID_CATEGORIA_PONTOS");

            builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

            // Each combination of IdBeltaro, program and CPF may occur only once, so enrolling a
            // CPF a second time in the same program fails on insert with a unique-key violation.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdFidPrograma, e.Cpf }, "XAK1_CRM_FID_CLIENTE")
                .IsUnique();

            builder.Property(e => e.IdClienteFidelidade).HasColumnName("ID_CLIENTE_FIDELIDADE");

            // Cpf is a required, non-Unicode column capped at 19 characters. EF Core does not
            // check the length before saving, so a longer value shows up as a database error.
            builder.Property(e => e.Cpf)
                .IsRequired()
                .HasMaxLength(19)
                .IsUnicode(false)
                .HasColumnName("CPF");

            // The datetime type is set explicitly so the column keeps that type instead of the
            // provider's default for DateTime.
            builder.Property(e => e.DataAceiteRegulamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ACEITE_REGULAMENTO");

            builder.Property(e => e.IdCrmPfj).HasColumnName("ID_CRM_PFJ");

            builder.Property(e => e.IdFidCategoriaPontos).HasColumnName("ID_FID_CATEGORIA_PONTOS");

            builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IndicaNaoAceitaCorrespondencia).HasColumnName("INDICA_NAO_ACEITA_CORRESPONDENCIA");

            builder.Property(e => e.IndicaNaoAceitaEmail).HasColumnName("INDICA_NAO_ACEITA_EMAIL");

            builder.Property(e => e.IndicaNaoAceitaEmailParceiros).HasColumnName("INDICA_NAO_ACEITA_EMAIL_PARCEIROS");

            builder.Property(e => e.IndicaNaoAceitaSms).HasColumnName("INDICA_NAO_ACEITA_SMS");

            builder.Property(e => e.IndicaNaoAceitaTelefonema).HasColumnName("INDICA_NAO_ACEITA_TELEFONEMA");

            builder.Property(e => e.SaldoPontos).HasColumnName("SALDO_PONTOS");

            // Senha is required but has no maximum length, so it maps to an unbounded non-Unicode
            // string column.
            builder.Property(e => e.Senha)
                .IsRequired()
                .IsUnicode(false)
                .HasColumnName("SENHA");

            // With ClientSetNull, deleting the principal behind IdCrmPfjNavigation makes EF null
            // IdCrmPfj only on clients it is tracking. The database constraint takes no action, so
            // the delete fails if rows EF has not loaded still refer to that principal.
            builder.HasOne(d => d.IdCrmPfjNavigation).WithMany(p => p.CrmFidClientes)
                .HasForeignKey(d => d.IdCrmPfj)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_CLIENTE_2C4F69F1");

            builder.HasOne(d => d.IdFidCategoriaPontosNavigation).WithMany(p => p.CrmFidClientes)
                .HasForeignKey(d => d.IdFidCategoriaPontos)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_CLIENTE_E732362E");

            builder.HasOne(d => d.IdFidProgramaNavigation).WithMany(p => p.CrmFidClientes)
                .HasForeignKey(d => d.IdFidPrograma)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_CLIENTE_6F02F008");
        }
    }
}
