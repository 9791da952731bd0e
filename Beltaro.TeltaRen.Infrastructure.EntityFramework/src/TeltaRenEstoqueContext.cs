/*
 * Maps an inventory-count schema onto existing tables for Entity Framework Core: a count header,
 * its per-product item rows, a barcode lookup table and a store list. The constructor sets the
 * command timeout for this context instance. ConfigureConventions adds one extra model convention.
 * OnModelCreating runs the base configuration first and then names every table, column, key and
 * index explicitly. Counts and their items share the NOME_CONTAGEM value, which the items use as
 * the foreign key behind the header's Itens collection. Barcodes and stores are standalone
 * entities with no relationship to the count tables in this model.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.EntityFramework.Conventions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;


namespace Beltaro.TeltaRen.Infrastructure.EntityFramework;

public class TeltaRenEstoqueContext : DbContextBase
{
    /// <summary>
    /// The resolver goes straight to the base context. Every command this instance issues then gets
    /// a 300-second timeout. Any exception from that call is swallowed, so construction still
    /// succeeds and the timeout is left unchanged.
    /// </summary>
    public TeltaRenEstoqueContext(IDatabaseProviderResolver databaseResolver) : base(databaseResolver)
    {
        try
        {
            this.Database.SetCommandTimeout(300);
        }
        catch
        {
        }
    }
    /// <summary>
    /// Adds BlankTriggerAddingConvention to the conventions used while the model is built. The
    /// factory lambda ignores the dependency argument it receives.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        => configurationBuilder.Conventions.Add(_ => new BlankTriggerAddingConvention());
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Base configuration runs first, so any fluent setting below for the same entity or
        // property overrides what the base applied.
        base.OnModelCreating(modelBuilder);

        modelBuilder.Entity<Contagem>(entity =>
        {

            // The count name alone identifies a count. The key constraint gets the explicit name
            // XPKESTOQUE_PROD_CONTAGEM instead of a generated PK_ name.
            entity.HasKey(
              e => e.NomeContagem).HasName("XPKESTOQUE_PROD_CONTAGEM");

            entity.ToTable("ESTOQUE_PROD_CONTAGEM");

            entity.Property(e => e.NomeContagem)
                  .HasColumnName("NOME_CONTAGEM")
                  .HasMaxLength(25)
                  .IsRequired();

            entity.Property(e => e.Filial)
                  .HasColumnName("FILIAL")
                  .HasMaxLength(25);

            // Emissao is required and stored as datetime, so a count cannot be saved without an
            // emission date.
            entity.Property(e => e.Emissao)
                  .HasColumnName("EMISSAO")
                  .HasColumnType("datetime")
                  .IsRequired()
                  .HasMaxLength(8);

            entity.Property(e => e.Observacao)
                  .HasColumnName("OBS");

            entity.Property(e => e.Responsavel)
                  .HasColumnName("RESPONSAVEL")
                  .HasMaxLength(25);

            entity.Property(e => e.EstoqueAjustado)
                  .HasColumnName("ESTOQUE_AJUSTADO")
                  .IsRequired();

            // DataAjuste has the same column type but is not marked required, so its nullability
            // follows the property's CLR type.
            entity.Property(e => e.DataAjuste)
                  .HasColumnName("DATA_AJUSTE")
                  .HasColumnType("datetime")
                  .HasMaxLength(8);

            entity.Property(e => e.TipoContagem)
                  .HasColumnName("TIPO");

            entity.Property(e => e.SaldoArmazenado)
                  .HasColumnName("SALDO_ARMAZENADO")
                  .IsRequired();

            entity.Property(e => e.ContagemPorAreaFechada)
                    .HasColumnName("CONTAGEM_POR_AREA_FECHADA")
                    .IsRequired();

            entity.Property(e => e.ContagemPorAreaFechada)
                  .HasColumnName("CONTAGEM_POR_AREA_FECHADA")
                  .IsRequired();

            // Relacionamento com ContagemItem
            entity.HasMany(e => e.Itens)
            .WithOne(i => i.Contagem)
                  .HasForeignKey(i => i.NomeContagem);
        });

        modelBuilder.Entity<ContagemItem>(entity =>
        {
            // Composite key: NomeContagem ties each row to its Contagem header and is also the
            // foreign key of the Itens relationship. Product plus colour make the row unique
            // within that count, so a given product and colour can appear only once per count.
            entity.HasKey(e => new { e.NomeContagem, e.Produto, e.CorProduto })
                  .HasName("XPKESTOQUE_PROD_CTG_ITENS");

            entity.ToTable("ESTOQUE_PROD_CTG_ITENS");

            entity.Property(e => e.NomeContagem)
                  .HasColumnName("NOME_CONTAGEM")
                  .HasMaxLength(25)
                  .IsRequired();

            // The product and colour lengths, 12 and 10, equal those in PRODUTOS_BARRA, so values
            // read from a barcode row fit these key columns unchanged.
            entity.Property(e => e.Produto)
                  .HasColumnName("PRODUTO")
                  .HasMaxLength(12)
                  .IsRequired();

            entity.Property(e => e.CorProduto)
                  .HasColumnName("COR_PRODUTO")
                  .HasMaxLength(10)
                  .IsRequired();

            entity.Property(e => e.QuantidadeContagem)
                  .HasColumnName("QTDE_CONTAGEM");

            entity.Property(e => e.SaldoContagem)
                  .HasColumnName("SALDO_CONTAGEM");

            // Q1 to Q48 each map to a column of the identical name. None sets a length, type or
            // required flag, so those come from the property types and EF defaults.
            entity.Property(e => e.Q1)
                  .HasColumnName("Q1");

            entity.Property(e => e.Q2)
                  .HasColumnName("Q2");

            entity.Property(e => e.Q3)
                  .HasColumnName("Q3");

            entity.Property(e => e.Q4)
                  .HasColumnName("Q4");

            entity.Property(e => e.Q5)
                  .HasColumnName("Q5");

            entity.Property(e => e.Q6)
                  .HasColumnName("Q6");

            entity.Property(e => e.Q7)
                  .HasColumnName("Q7");

            entity.Property(e => e.Q8)
                  .HasColumnName("Q8");

            entity.Property(e => e.Q9)
                  .HasColumnName("Q9");

            entity.Property(e => e.Q10)
                  .HasColumnName("Q10");

            entity.Property(e => e.Q11)
                  .HasColumnName("Q11");

            entity.Property(e => e.Q12)
                  .HasColumnName("Q12");

            entity.Property(e => e.Q13)
                  .HasColumnName("Q13");

            entity.Property(e => e.Q14)
                  .HasColumnName("Q14");

            entity.Property(e => e.Q15)
                  .HasColumnName("Q15");

            entity.Property(e => e.Q16)
                  .HasColumnName("Q16");

            entity.Property(e => e.Q17)
                  .HasColumnName("Q17");

            entity.Property(e => e.Q18)
                  .HasColumnName("Q18");

            entity.Property(e => e.Q19)
                  .HasColumnName("Q19");

            entity.Property(e => e.Q20)
                  .HasColumnName("Q20");

            entity.Property(e => e.Q21)
                  .HasColumnName("Q21");

            entity.Property(e => e.Q22)
                  .HasColumnName("Q22");

            entity.Property(e => e.Q23)
                  .HasColumnName("Q23");

            entity.Property(e => e.Q24)
                  .HasColumnName("Q24");

            entity.Property(e => e.Q25)
                  .HasColumnName("Q25");

            entity.Property(e => e.Q26)
                  .HasColumnName("Q26");

            entity.Property(e => e.Q27)
                  .HasColumnName("Q27");

            entity.Property(e => e.Q28)
                  .HasColumnName("Q28");

            entity.Property(e => e.Q29)
                  .HasColumnName("Q29");

            entity.Property(e => e.Q30)
                  .HasColumnName("Q30");

            entity.Property(e => e.Q31)
                  .HasColumnName("Q31");

            entity.Property(e => e.Q32)
                  .HasColumnName("Q32");

            entity.Property(e => e.Q33)
                  .HasColumnName("Q33");

            entity.Property(e => e.Q34)
                  .HasColumnName("Q34");

            entity.Property(e => e.Q35)
                  .HasColumnName("Q35");

            entity.Property(e => e.Q36)
                  .HasColumnName("Q36");

            entity.Property(e => e.Q37)
                  .HasColumnName("Q37");

            entity.Property(e => e.Q38)
                  .HasColumnName("Q38");

            entity.Property(e => e.Q39)
                  .HasColumnName("Q39");

            entity.Property(e => e.Q40)
                  .HasColumnName("Q40");

            entity.Property(e => e.Q41)
                  .HasColumnName("Q41");

            entity.Property(e => e.Q42)
                  .HasColumnName("Q42");

            entity.Property(e => e.Q43)
                  .HasColumnName("Q43");

            entity.Property(e => e.Q44)
                  .HasColumnName("Q44");

            entity.Property(e => e.Q45)
                  .HasColumnName("Q45");

            entity.Property(e => e.Q46)
                  .HasColumnName("Q46");

            entity.Property(e => e.Q47)
                  .HasColumnName("Q47");

            entity.Property(e => e.Q48)
                  .HasColumnName("Q48");

            // EstoqueAjustado is mapped on the item table too, under the same column name as on
            // the header. Unlike the header mapping it is not marked required here.
            entity.Property(e => e.EstoqueAjustado)
                  .HasColumnName("ESTOQUE_AJUSTADO");

            entity.Property(e => e.EstoqueContagem)
                  .HasColumnName("ESTOQUE_CONTAGEM");
        });

        modelBuilder.Entity<ProdutosBarraInventario>(entity =>
        {
            // The barcode is the key, so one barcode resolves to exactly one product, colour and
            // Tamanho combination. Several barcodes may still point at the same product and
            // colour.
            entity.HasKey(e => e.CodigoBarra)
                  .HasName("XPKPRODUTOS_BARRA");

            entity.ToTable("PRODUTOS_BARRA");

            entity.Property(e => e.CodigoBarra)
                  .HasColumnName("CODIGO_BARRA")
                  .HasMaxLength(25)
                  .IsRequired();

            entity.Property(e => e.CorProduto)
                  .HasColumnName("COR_PRODUTO")
                  .IsRequired()
                  .HasMaxLength(10);

            entity.Property(e => e.Produto)
                  .HasColumnName("PRODUTO")
                  .IsRequired()
                  .HasMaxLength(12);

            // Tamanho is required, so every barcode row must carry a size value alongside product
            // and colour.
            entity.Property(e => e.Tamanho)
                  .HasColumnName("TAMANHO")
                  .IsRequired();
        });

        modelBuilder.Entity<LojasVarejoInventario>(entity =>
        {
            entity.HasKey(e => e.CodigoFilial)
                  .HasName("XPKLOJAS_VAREJO");

            entity.ToTable("LOJAS_VAREJO");

            // The unique index forbids two stores with the same FILIAL name. Fill factor 90 is a
            // SQL Server index option that leaves about 10% free space per index page.
            entity.HasIndex(e => e.Filial, "XAK1LOJAS_VAREJO")
                  .IsUnique()
                  .HasFillFactor(90);

            // CodigoFilial is not marked required, but as the primary key EF still treats it as
            // non-nullable.
            entity.Property(e => e.CodigoFilial)
                  .HasColumnName("CODIGO_FILIAL")
                  .HasMaxLength(6);

            // FILIAL has the same 25-character length as Contagem.Filial, though no foreign key
            // links the two in this model.
            entity.Property(e => e.Filial)
                  .HasColumnName("FILIAL")
                  .IsRequired()
                  .HasMaxLength(25);
        });
    }
}
