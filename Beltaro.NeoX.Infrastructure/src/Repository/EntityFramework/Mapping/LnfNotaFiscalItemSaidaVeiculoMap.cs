/*
 * Maps LnfNotaFiscalItemSaidaVeiculo to LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA_VEICULO as a one-to-one
 * extension of LnfNotaFiscalItemSaida that holds vehicle data. Its primary key is also the foreign
 * key to the item, so an item has at most one vehicle row and that row shares the item's id.
 * Almost every descriptive field is a short non-Unicode text column, and the two weights are
 * fixed-precision numbers.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class LnfNotaFiscalItemSaidaVeiculoMap : IEntityTypeConfiguration<LnfNotaFiscalItemSaidaVeiculo>
{
    public void Configure(EntityTypeBuilder<LnfNotaFiscalItemSaidaVeiculo> builder)
    {
        // The schema and the dot are literal text inside the constraint name. They do not select a
        // schema; ToTable below does that.
        builder.HasKey(e => e.IdNotaFiscalItemSaida).HasName("PK_LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA_VEICULO");

        builder.ToTable("LNF_NOTA_FISCAL_ITEM_SAIDA_VEICULO", "LX_LNF");

        builder.HasIndex(e => e.IdNotaFiscalItemSaida, "IX_ID_NOTA_FISCAL_ITEM_SAIDA");

        // ValueGeneratedNever stops EF Core from treating the key as database-generated. Before
        // saving, the caller must set it to the id of an existing LnfNotaFiscalItemSaida.
        builder.Property(e => e.IdNotaFiscalItemSaida)
            .ValueGeneratedNever()
            .HasColumnName("ID_NOTA_FISCAL_ITEM_SAIDA");
        // IsUnicode(false) with HasMaxLength gives a varchar(n) column rather than nvarchar(n) on
        // SQL Server, here varchar(4). The same pattern repeats for each text property below with
        // its own length.
        builder.Property(e => e.AnoFabricacao)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("ANO_FABRICACAO");
        builder.Property(e => e.AnoModelo)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("ANO_MODELO");
        builder.Property(e => e.CapacidadeLotacao).HasColumnName("CAPACIDADE_LOTACAO");
        builder.Property(e => e.CapacidadeTracao)
            .HasMaxLength(9)
            .IsUnicode(false)
            .HasColumnName("CAPACIDADE_TRACAO");
        builder.Property(e => e.Chassi)
            .HasMaxLength(17)
            .IsUnicode(false)
            .HasColumnName("CHASSI");
        builder.Property(e => e.Cilindradas)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("CILINDRADAS");
        builder.Property(e => e.CodCorDenatran)
            .HasMaxLength(2)
            .IsUnicode(false)
            .HasColumnName("COD_COR_DENATRAN");
        builder.Property(e => e.CodMarcaModelo)
            .HasMaxLength(6)
            .IsUnicode(false)
            .HasColumnName("COD_MARCA_MODELO");
        builder.Property(e => e.CondicaoChassi)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("CONDICAO_CHASSI");
        builder.Property(e => e.CondicaoVeiculo)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("CONDICAO_VEICULO");
        builder.Property(e => e.Cor)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("COR");
        builder.Property(e => e.DescCor)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DESC_COR");
        builder.Property(e => e.DistanciaEixos)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("DISTANCIA_EIXOS");
        builder.Property(e => e.EspecieVeiculo)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("ESPECIE_VEICULO");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.NumeroMotor)
            .HasMaxLength(21)
            .IsUnicode(false)
            .HasColumnName("NUMERO_MOTOR");
        builder.Property(e => e.NumeroSerieChassi)
            .HasMaxLength(9)
            .IsUnicode(false)
            .HasColumnName("NUMERO_SERIE_CHASSI");
        // numeric(9, 4) allows 5 digits before the point and 4 after, so a weight can be at most
        // 99999.9999.
        builder.Property(e => e.PesoBrutoTon)
            .HasColumnType("numeric(9, 4)")
            .HasColumnName("PESO_BRUTO_TON");
        builder.Property(e => e.PesoLiquidoTon)
            .HasColumnType("numeric(9, 4)")
            .HasColumnName("PESO_LIQUIDO_TON");
        builder.Property(e => e.Potencia)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("POTENCIA");
        builder.Property(e => e.TipoCombustivel)
            .HasMaxLength(2)
            .IsUnicode(false)
            .HasColumnName("TIPO_COMBUSTIVEL");
        builder.Property(e => e.TipoOperacao)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("TIPO_OPERACAO");
        builder.Property(e => e.TipoPintura)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("TIPO_PINTURA");
        builder.Property(e => e.TipoRestricao)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("TIPO_RESTRICAO");
        builder.Property(e => e.TipoVeiculo)
            .HasMaxLength(2)
            .IsUnicode(false)
            .HasColumnName("TIPO_VEICULO");

        // In a one-to-one relationship EF Core cannot infer which side holds the key, so
        // HasForeignKey names this vehicle type as the dependent. ClientSetNull gives the
        // constraint no delete action in the database. With the constraint in place, the vehicle
        // row has to be removed before its item can be deleted.
        builder.HasOne(d => d.IdNotaFiscalItemSaidaNavigation).WithOne(p => p.LnfNotaFiscalItemSaidaVeiculo)
            .HasForeignKey<LnfNotaFiscalItemSaidaVeiculo>(d => d.IdNotaFiscalItemSaida)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_D5AB7F87");
    }
}
