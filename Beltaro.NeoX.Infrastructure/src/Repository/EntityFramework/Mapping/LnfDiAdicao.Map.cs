/*
 * Maps LnfDiAdicao to LX_LNF.LNF_DI_ADICAO and links each row to three parents through
 * IdClassifFiscal, IdDeclaracaoImportacao and IdPfjFabricante, each with its own index and a named
 * constraint. The LnfDiAdicaoImposto and LnfDiAdicaoItem maps point their IdDiAdicao keys back at
 * this table. Monetary columns share one fixed-precision numeric type.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfDiAdicaoMap : IEntityTypeConfiguration<LnfDiAdicao>
    {
        public void Configure(EntityTypeBuilder<LnfDiAdicao> builder)
        {
            builder.HasKey(e => e.IdDiAdicao).HasName("XPK_LNF_DI_ADICAO");

            builder.ToTable("LNF_DI_ADICAO", "LX_LNF");

            // Each foreign-key column is indexed so that joins from a parent, and checks when a
            // parent is deleted, do not scan the whole table.
            builder.HasIndex(e => e.IdClassifFiscal, "IX_ID_CLASSIF_FISCAL");

            builder.HasIndex(e => e.IdDeclaracaoImportacao, "IX_ID_DECLARACAO_IMPORTACAO");

            builder.HasIndex(e => e.IdPfjFabricante, "IX_ID_PFJ_FABRICANTE");

            builder.Property(e => e.IdDiAdicao)
                .HasColumnName("ID_DI_ADICAO");
            builder.Property(e => e.IdClassifFiscal)
                .HasColumnName("ID_CLASSIF_FISCAL");
            builder.Property(e => e.IdDeclaracaoImportacao)
                .HasColumnName("ID_DECLARACAO_IMPORTACAO");
            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");
            builder.Property(e => e.IdPfjFabricante)
                .HasColumnName("ID_PFJ_FABRICANTE");
            builder.Property(e => e.NumeroAdicao)
                .HasColumnName("NUMERO_ADICAO");
            // numeric(15, 2) keeps 13 digits before the point and 2 after, so the largest storable
            // value is 9999999999999.99.
            builder.Property(e => e.ValorAduaneiro)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_ADUANEIRO");
            builder.Property(e => e.ValorDescontoItemDi)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_DESCONTO_ITEM_DI");
            builder.Property(e => e.ValorDespesaAduaneira)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_DESPESA_ADUANEIRA");
            builder.Property(e => e.ValorFob)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_FOB");
            builder.Property(e => e.ValorTaxaSiscomex)
                .HasColumnType("numeric(15, 2)")
                .HasColumnName("VALOR_TAXA_SISCOMEX");

            // With ClientSetNull, deleting a tracked classification makes EF set IdClassifFiscal
            // to null on tracked adições, but the database constraint takes no action, so rows not
            // loaded still block the delete.
            builder.HasOne(d => d.IdClassifFiscalNavigation).WithMany(p => p.LnfDiAdicaos)
                .HasForeignKey(d => d.IdClassifFiscal)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_DI_ADICAO_CF803A74");

            // No OnDelete is set here or on the manufacturer link. EF's default therefore applies:
            // cascade when the foreign key property is non-nullable, ClientSetNull otherwise.
            builder.HasOne(d => d.IdDeclaracaoImportacaoNavigation).WithMany(p => p.LnfDiAdicaos)
                .HasForeignKey(d => d.IdDeclaracaoImportacao)
                .HasConstraintName("FK_LNF_DI_ADICAO_1D13BDC7");

            builder.HasOne(d => d.IdPfjFabricanteNavigation).WithMany(p => p.LnfDiAdicaos)
                .HasForeignKey(d => d.IdPfjFabricante)
                .HasConstraintName("FK_LNF_DI_ADICAO_C920D9DF");
        }
    }
}
