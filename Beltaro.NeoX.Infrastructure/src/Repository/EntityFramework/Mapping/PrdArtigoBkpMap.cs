/*
 * Maps the PrdArtigoBkp entity onto table LX_PRD.PRD_ARTIGO_BKP as a keyless type, so EF Core can
 * read its rows but does not track or save them. EF Core calls Configure once while building the
 * model. Each property is bound to its upper-case column, and the text and decimal columns get
 * explicit lengths and store types so the model matches the existing table.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class PrdArtigoBkpMap : IEntityTypeConfiguration<PrdArtigoBkp>
{
    public void Configure(EntityTypeBuilder<PrdArtigoBkp> builder)
    {
        // Without a key EF Core cannot tell rows apart, so SaveChanges cannot insert, update or
        // delete them and only queries work.
        builder.HasNoKey();

        builder.ToTable("PRD_ARTIGO_BKP", "LX_PRD");

        // Required, fixed-length, non-Unicode text of 15 characters, so the column cannot hold
        // null and shorter codes come back padded with spaces to 15.
        builder.Property(e => e.CodArtigo)
            .IsRequired()
            .HasMaxLength(15)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("COD_ARTIGO");
        builder.Property(e => e.CtrlEstoque).HasColumnName("CTRL_ESTOQUE");
        // The store type is set explicitly to datetime, and DataCadastro below does the same.
        builder.Property(e => e.DataAtualizacao)
            .HasColumnType("datetime")
            .HasColumnName("DATA_ATUALIZACAO");
        builder.Property(e => e.DataCadastro)
            .HasColumnType("datetime")
            .HasColumnName("DATA_CADASTRO");
        builder.Property(e => e.DescArtigo)
            .IsRequired()
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("DESC_ARTIGO");
        // Marked as filled by the database when a row is added, not by the application.
        builder.Property(e => e.IdArtigo)
            .ValueGeneratedOnAdd()
            .HasColumnName("ID_ARTIGO");
        builder.Property(e => e.IdClasse).HasColumnName("ID_CLASSE");
        builder.Property(e => e.IdClasseVariante).HasColumnName("ID_CLASSE_VARIANTE");
        builder.Property(e => e.IdMelraviaFiltro).HasColumnName("ID_MELRAVIA_FILTRO");
        builder.Property(e => e.IdGrade).HasColumnName("ID_GRADE");
        builder.Property(e => e.IdBeltaro).HasColumnName("ID_BELTARO");
        builder.Property(e => e.IdMarcaFabricanteAtributo).HasColumnName("ID_MARCA_FABRICANTE_ATRIBUTO");
        builder.Property(e => e.IdPrdClasseVarianteNivel1).HasColumnName("ID_PRD_CLASSE_VARIANTE_NIVEL_1");
        builder.Property(e => e.IdPrdClasseVarianteNivel2).HasColumnName("ID_PRD_CLASSE_VARIANTE_NIVEL_2");
        builder.Property(e => e.IdPrdClasseVarianteNivel3).HasColumnName("ID_PRD_CLASSE_VARIANTE_NIVEL_3");
        builder.Property(e => e.IdPrdClasseVarianteNivel4).HasColumnName("ID_PRD_CLASSE_VARIANTE_NIVEL_4");
        builder.Property(e => e.IdPrdMercadologico).HasColumnName("ID_PRD_MERCADOLOGICO");
        builder.Property(e => e.IdPrdMercadologicoAux1).HasColumnName("ID_PRD_MERCADOLOGICO_AUX1");
        builder.Property(e => e.IdPrdMercadologicoAux2).HasColumnName("ID_PRD_MERCADOLOGICO_AUX2");
        builder.Property(e => e.IdStatus).HasColumnName("ID_STATUS");
        builder.Property(e => e.IdUnidadeMedida).HasColumnName("ID_UNIDADE_MEDIDA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.LxCodigoItemFiscal).HasColumnName("LX_CODIGO_ITEM_FISCAL");
        // A single required, fixed-length, non-Unicode character.
        builder.Property(e => e.LxIndicadorMercadoria)
            .IsRequired()
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("LX_INDICADOR_MERCADORIA");
        builder.Property(e => e.NumeroDecimais).HasColumnName("NUMERO_DECIMAIS");
        // Non-Unicode text with no maximum length set, unlike the other text columns.
        builder.Property(e => e.ObsArtigo)
            .IsUnicode(false)
            .HasColumnName("OBS_ARTIGO");
        // Holds up to 7 digits with 3 after the decimal point, so the largest value that fits is
        // 9999.999.
        builder.Property(e => e.Peso)
            .HasColumnType("numeric(7, 3)")
            .HasColumnName("PESO");
        // Has the same 15-character fixed-length shape as CodArtigo, but it is not marked
        // required, so it may be null.
        builder.Property(e => e.RefMarcaFabricante)
            .HasMaxLength(15)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("REF_MARCA_FABRICANTE");
        builder.Property(e => e.VariaPrecoSku).HasColumnName("VARIA_PRECO_SKU");
    }
}
