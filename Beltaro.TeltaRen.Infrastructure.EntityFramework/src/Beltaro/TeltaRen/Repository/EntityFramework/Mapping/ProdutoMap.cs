/*
 * Maps the Produto entity to the Produto table, with Id as its primary key.
 */
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.TeltaRen.Repository.EntityFramework.Mapping
{
    public class ProdutoMap : IEntityTypeConfiguration<Produto>
    {
        public void Configure(EntityTypeBuilder<Produto> builder)
        {
            builder.ToTable("Produto");

            builder.HasKey(x => x.Id);

            // Limits DescProduto to 256 characters in the model.
            builder.Property(x => x.DescProduto)
                .HasMaxLength(256);
        }
    }
}
