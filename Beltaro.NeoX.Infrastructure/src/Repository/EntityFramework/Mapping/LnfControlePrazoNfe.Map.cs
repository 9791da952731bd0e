/*
 * Maps the LnfControlePrazoNfe entity onto table LX_LNF.LNF_CONTROLE_PRAZO_NFE, setting the key,
 * column names and indexes that EF Core uses for queries and for any schema it generates from the
 * model.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfControlePrazoNfeMap : IEntityTypeConfiguration<LnfControlePrazoNfe>
    {
        public void Configure(EntityTypeBuilder<LnfControlePrazoNfe> builder)
        {
            // HasName only renames the primary key constraint; without it EF would use its own PK_
            // name.
            builder.HasKey(e => e.IdControlePrazoNfe).HasName("PK_LX_LNF.LNF_CONTROLE_PRAZO_NFE");

            builder.ToTable("LNF_CONTROLE_PRAZO_NFE", "LX_LNF");

            // ID_PAIS and ID_UF get separate indexes because the unique composite index below
            // leads with ID_BELTARO and cannot serve lookups by country or state alone.
            builder.HasIndex(e => e.IdPais, "IX_ID_PAIS");

            builder.HasIndex(e => e.IdUf, "IX_ID_UF");

            // The unique index allows only one row per combination of ID_BELTARO, ID_PAIS and
            // ID_UF, so a second deadline for the same key fails on insert.
            builder.HasIndex(e => new { e.IdBeltaro, e.IdPais, e.IdUf }, "XAK1_LNF_CONTROLE_PRAZO_NFE").IsUnique();

            builder.Property(e => e.IdControlePrazoNfe)
                .HasColumnName("ID_CONTROLE_PRAZO_NFE");
            builder.Property(e => e.CancelamentoHoras)
                .HasColumnName("CANCELAMENTO_HORAS");
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdPais)
                .HasColumnName("ID_PAIS");
            builder.Property(e => e.IdUf)
                .HasColumnName("ID_UF");
        }
    }
}
