/*
 * Maps CrmFidClienteParceiro to table CRM_FID_CLIENTE_PARCEIRO in schema LX_CRM. It sets a named
 * primary key, an index on IdParceiroPrograma, a unique key over IdBeltaro, partner program and
 * CPF, column settings, and one relationship to the partner program. Unlike CrmFidClienteMap, it
 * also stores name, e-mail and dates with explicit length limits and column types.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidClienteParceiroMap : IEntityTypeConfiguration<CrmFidClienteParceiro>
    {
        public void Configure(EntityTypeBuilder<CrmFidClienteParceiro> builder)
        {
            builder.HasKey(e => e.IdClienteParceiro)
                .HasName("XPK_CRM_FID_CLIENTE_PARCEIRO");

            builder.ToTable("CRM_FID_CLIENTE_PARCEIRO", "LX_CRM");

            builder.HasIndex(e => e.IdParceiroPrograma, "IX_ID_PARCEIRO_PROGRAMA");

            // A CPF can be registered only once per IdBeltaro and partner program; a duplicate
            // insert fails on this unique index.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdParceiroPrograma, e.Cpf }, "XAK1_CRM_FID_CLIENTE_PARCEIRO")
                .IsUnique();

            builder.Property(e => e.IdClienteParceiro).HasColumnName("ID_CLIENTE_PARCEIRO");

            // This is the same required, 19-character, non-Unicode CPF column used in
            // CrmFidClienteMap and CrmFidCpfBloqueioMap, so a CPF that fits one of these tables
            // fits the others.
            builder.Property(e => e.Cpf)
                .IsRequired()
                .HasMaxLength(19)
                .IsUnicode(false)
                .HasColumnName("CPF");

            builder.Property(e => e.DataAceiteRegulamento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_ACEITE_REGULAMENTO");

            builder.Property(e => e.DataCadastro)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CADASTRO");

            builder.Property(e => e.DataNascimento)
                .HasColumnType("datetime")
                .HasColumnName("DATA_NASCIMENTO");

            // Email has no IsRequired here, so its nullability follows the entity property. A
            // value longer than 100 characters is still rejected by the database, not by EF.
            builder.Property(e => e.Email)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("EMAIL");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IdParceiroPrograma).HasColumnName("ID_PARCEIRO_PROGRAMA");

            // Nome and SobreNome are required and limited to 30 and 50 characters. Callers must
            // shorten or reject longer names, because EF Core saves without checking length.
            builder.Property(e => e.Nome)
                .IsRequired()
                .HasMaxLength(30)
                .IsUnicode(false)
                .HasColumnName("NOME");

            builder.Property(e => e.SobreNome)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("SOBRE_NOME");

            // Deleting a partner program is not cascaded in the database. EF only nulls
            // IdParceiroPrograma on clients it is tracking, so untracked rows that still point at
            // the program make the delete fail.
            builder.HasOne(d => d.IdParceiroProgramaNavigation).WithMany(p => p.CrmFidClienteParceiros)
                .HasForeignKey(d => d.IdParceiroPrograma)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_CLIENTE_PA_498734E1");
        }
    }
}
