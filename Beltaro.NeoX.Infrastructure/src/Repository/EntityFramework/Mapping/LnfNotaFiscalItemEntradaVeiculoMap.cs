/*
 * Maps LnfNotaFiscalItemEntradaVeiculo onto LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_VEICULO as a
 * one-to-one extension of an item entrada row. The table's primary key is also its foreign key to
 * that item, so each item entrada has at most one row here. Most text columns are set up with
 * HasMaxLength plus IsUnicode(false), which makes them varchar(n). SQL Server rejects a longer
 * value on save. EF Core calls Configure once while building the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping
{
    public class LnfNotaFiscalItemEntradaVeiculoMap
        : IEntityTypeConfiguration<LnfNotaFiscalItemEntradaVeiculo>
    {
        public void Configure(EntityTypeBuilder<LnfNotaFiscalItemEntradaVeiculo> builder)
        {
            // The key is IdNotaFiscalItemEntrada itself rather than a separate surrogate. The
            // one-to-one relationship at the end of the method depends on this.
            builder.HasKey(e => e.IdNotaFiscalItemEntrada)
                .HasName("PK_LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA_VEICULO");

            builder.ToTable("LNF_NOTA_FISCAL_ITEM_ENTRADA_VEICULO", "LX_LNF");

            builder.HasIndex(e => e.IdNotaFiscalItemEntrada, "IX_ID_NOTA_FISCAL_ITEM_ENTRADA");

            // ValueGeneratedNever tells EF not to expect a database-generated key. The caller must
            // copy in the id of an existing item entrada before inserting. For example, the row
            // for item 42 is saved with IdNotaFiscalItemEntrada = 42.
            builder.Property(e => e.IdNotaFiscalItemEntrada)
                .ValueGeneratedNever()
                .HasColumnName("ID_NOTA_FISCAL_ITEM_ENTRADA");

            // IsUnicode(false) gives varchar instead of nvarchar, and HasMaxLength(4) caps the
            // column at four characters.
            builder.Property(e => e.AnoFabricacao)
                .HasMaxLength(4)
                .IsUnicode(false)
                .HasColumnName("ANO_FABRICACAO");

            builder.Property(e => e.AnoModelo)
                .HasMaxLength(4)
                .IsUnicode(false)
                .HasColumnName("ANO_MODELO");

            builder.Property(e => e.CapacidadeLotacao)
                .HasColumnName("CAPACIDADE_LOTACAO");

            builder.Property(e => e.CapacidadeTracao)
                .HasMaxLength(9)
                .IsUnicode(false)
                .HasColumnName("CAPACIDADE_TRACAO");

            // Chassi is capped at 17 characters; an 18-character string fails on save with a
            // truncation error.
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

            // CondicaoChassi and the other single-character code columns hold exactly one letter
            // or digit. The mapping does not limit which values are allowed.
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

            builder.Property(e => e.IdBeltaro)
                .HasColumnName("ID_BELTARO");

            builder.Property(e => e.NumeroMotor)
                .HasMaxLength(21)
                .IsUnicode(false)
                .HasColumnName("NUMERO_MOTOR");

            builder.Property(e => e.NumeroSerieChassi)
                .HasMaxLength(9)
                .IsUnicode(false)
                .HasColumnName("NUMERO_SERIE_CHASSI");

            // Both weights use numeric(19, 6), which keeps six decimal places and up to 13 digits
            // before the point.
            builder.Property(e => e.PesoBrutoTon)
                .HasColumnName("PESO_BRUTO_TON")
                .HasColumnType("numeric(19, 6)");

            builder.Property(e => e.PesoLiquidoTon)
                .HasColumnName("PESO_LIQUIDO_TON")
                .HasColumnType("numeric(19, 6)");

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

            // In a one-to-one relationship, HasForeignKey needs the generic argument so EF knows
            // this entity is the dependent side. With ClientSetNull, the database constraint gets
            // no delete action. So a row here must be removed before its item entrada, or SQL
            // Server rejects the delete.
            builder.HasOne(d => d.IdNotaFiscalItemEntradaNavigation)
                .WithOne(p => p.LnfNotaFiscalItemEntradaVeiculo)
                .HasForeignKey<LnfNotaFiscalItemEntradaVeiculo>(d => d.IdNotaFiscalItemEntrada)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_LNF_NOTA_FISCAL_IT_88247F90");
        }
    }
}
