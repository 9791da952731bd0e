/*
 * Maps the Empresa entity onto the Empresa table, renaming properties to their column names and
 * relying on EF conventions for types and nullability.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping
{
    public class EmpresaMap : IEntityTypeConfiguration<Empresa>
    {
        #region Methods

        public void Configure(EntityTypeBuilder<Empresa> builder)
        {
            builder.ToTable("Empresa");

            // HasName sets the primary key constraint name to XPKEMPRESA.
            builder.HasKey(e => e.CodEmpresa).HasName("XPKEMPRESA");

            // The key property CodEmpresa is stored in the EMPRESA column, so raw SQL must use
            // that name.
            builder.Property(e => e.CodEmpresa).HasColumnName("EMPRESA");

            builder.Property(e => e.CodFilial).HasColumnName("COD_FILIAL");

            builder.Property(e => e.DescEmpresa).HasColumnName("DESC_EMPRESA");

            builder.Property(e => e.EmpresaSuperior).HasColumnName("EMPRESA_SUPERIOR");

            builder.Property(e => e.IdMelravia).HasColumnName("ID_MELRAVIA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            // No column type is given for this or the other properties, so EF infers each SQL type
            // from the property's CLR type.
            builder.Property(e => e.Inativa).HasColumnName("INATIVA");
        }

        #endregion
    }
}
