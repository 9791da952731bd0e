/*
 * Maps LjvAtendimentoEntregaEndereco to table LX_LJV.LJV_ATENDIMENTO_ENTREGA_ENDERECO, fixing
 * column names, lengths and nullability for the address fields. It also ties each address to a
 * LjvAtendimentoEntrega through IdAtendimentoEntrega. That makes this type the dependent side of
 * the relationship whose principal is configured by LjvAtendimentoEntregaMap. EF applies this
 * mapping when it builds the model, so a column name that differs from the database breaks queries
 * and saves at run time.
 */
#pragma warning disable CS1591

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    using Beltaro.NeoX.Entity;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public class LjvAtendimentoEntregaEnderecoMap : IEntityTypeConfiguration<LjvAtendimentoEntregaEndereco>
    {
        public void Configure(EntityTypeBuilder<LjvAtendimentoEntregaEndereco> builder)
        {
            // Primary Key
            builder.HasKey(e => e.IdAtendimentoEntregaEndereco)
                .HasName("XPK_LJV_ATENDIMENTO_ENTREGA_ENDERECO");

            // Table Name
            builder.ToTable("LJV_ATENDIMENTO_ENTREGA_ENDERECO", "LX_LJV");

            // Property Configurations
            builder.Property(e => e.IdAtendimentoEntregaEndereco)
                .ValueGeneratedNever()
                .HasColumnName("ID_ATENDIMENTO_ENTREGA_ENDERECO");

            // IsUnicode(false) with HasMaxLength gives a non-Unicode column such as varchar(100)
            // on SQL Server. IsRequired makes the column NOT NULL. EF itself does not check these
            // lengths before saving, so overlong values fail only at the database.
            builder.Property(e => e.Bairro)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("BAIRRO");

            builder.Property(e => e.Cep)
                .IsRequired()
                .HasMaxLength(10)
                .IsUnicode(false)
                .HasColumnName("CEP");

            builder.Property(e => e.Cidade)
                .IsRequired()
                .HasMaxLength(100)
                .IsUnicode(false)
                .HasColumnName("CIDADE");

            builder.Property(e => e.CodigoIbge)
                .IsRequired()
                .HasMaxLength(30)
                .IsUnicode(false)
                .HasColumnName("CODIGO_IBGE");

            // Complemento is the only address text field without IsRequired, so its nullability
            // follows the property's declared type.
            builder.Property(e => e.Complemento)
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("COMPLEMENTO");

            // No IsRequired here, so whether an address must have a parent follows the property's
            // type, for example int versus int?.
            builder.Property(e => e.IdAtendimentoEntrega).HasColumnName("ID_ATENDIMENTO_ENTREGA");

            builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");

            builder.Property(e => e.Logradouro)
                .IsRequired()
                .HasMaxLength(250)
                .IsUnicode(false)
                .HasColumnName("LOGRADOURO");

            builder.Property(e => e.Numero)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasColumnName("NUMERO");

            builder.Property(e => e.Pais)
                .IsRequired()
                .HasMaxLength(30)
                .IsUnicode(false)
                .HasColumnName("PAIS");

            builder.Property(e => e.Uf)
                .IsRequired()
                .HasMaxLength(2)
                .IsUnicode(false)
                .HasColumnName("UF");

            // Foreign Key Relationships
            builder.HasOne(d => d.IdAtendimentoEntregaNavigation).WithMany(p => p.LjvAtendimentoEntregaEnderecos)
                .HasForeignKey(d => d.IdAtendimentoEntrega)
                .HasConstraintName("FK_LJV_ATENDIMENTO_ENTREGA_END_96A869CB");
        }
    }
}
