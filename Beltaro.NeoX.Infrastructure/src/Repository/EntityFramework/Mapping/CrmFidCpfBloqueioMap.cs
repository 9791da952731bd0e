/*
 * Maps CrmFidCpfBloqueio to table CRM_FID_CPF_BLOQUEIO in schema LX_CRM. It sets a named primary
 * key, an index on IdFidPrograma, a unique key over IdBeltaro, program and CPF, column names and
 * types, and the link to the program that each block row belongs to.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class CrmFidCpfBloqueioMap : IEntityTypeConfiguration<CrmFidCpfBloqueio>
    {
        public void Configure(EntityTypeBuilder<CrmFidCpfBloqueio> builder)
        {
            builder.HasKey(e => e.IdFidCpfBloqueio)
                .HasName("XPK_CRM_FID_CPF_BLOQUEIO");

            builder.ToTable("CRM_FID_CPF_BLOQUEIO", "LX_CRM");

            // This index has the same name, IX_ID_FID_PROGRAMA, as one in CrmFidClienteMap. That
            // works because each name is scoped to its own table.
            builder.HasIndex(e => e.IdFidPrograma, "IX_ID_FID_PROGRAMA");

            // At most one block row per IdBeltaro, program and CPF, so a repeated block has to
            // update the existing row, for example through IndicaBloqueioAtivo, because inserting
            // a second one fails.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdFidPrograma, e.Cpf }, "XAK1_CRM_FID_CPF_BLOQUEIO")
                .IsUnique();

            builder.Property(e => e.IdFidCpfBloqueio).HasColumnName("ID_FID_CPF_BLOQUEIO");

            builder.Property(e => e.Cpf)
                .IsRequired()
                .HasMaxLength(19)
                .IsUnicode(false)
                .HasColumnName("CPF");

            // DataCadastro and DataInicioBloqueio are separate datetime columns, so the time a row
            // was recorded and the time the block starts can differ.
            builder.Property(e => e.DataCadastro)
                .HasColumnType("datetime")
                .HasColumnName("DATA_CADASTRO");

            builder.Property(e => e.DataInicioBloqueio)
                .HasColumnType("datetime")
                .HasColumnName("DATA_INICIO_BLOQUEIO");

            builder.Property(e => e.IdFidPrograma).HasColumnName("ID_FID_PROGRAMA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.IndicaBloqueioAtivo).HasColumnName("INDICA_BLOQUEIO_ATIVO");

            builder.Property(e => e.LxTipoBloqueio).HasColumnName("LX_TIPO_BLOQUEIO");

            builder.Property(e => e.NomePessoa)
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("NOME_PESSOA");

            // As with the other program links, ClientSetNull leaves the database constraint
            // without a delete action. Removing a program that still has block rows EF is not
            // tracking therefore fails at the database.
            builder.HasOne(d => d.IdFidProgramaNavigation).WithMany(p => p.CrmFidCpfBloqueios)
                .HasForeignKey(d => d.IdFidPrograma)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_CRM_FID_CPF_BLOQUE_00026178");
        }
    }
}
