/*
 * Maps StkApiEstoqueLog to table STK_API_ESTOQUE_LOG in schema LX_STK, with IdStkApiEstoqueLog as
 * the primary key under the fixed constraint name XPK_STK_API_ESTOQUE_LOG.
 */
using Beltaro.NeoX.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.NeoX.Repository.EntityFramework.Mapping;

public class StkApiEstoqueLogMap : IEntityTypeConfiguration<StkApiEstoqueLog>
{
    public void Configure(EntityTypeBuilder<StkApiEstoqueLog> builder)
    {
        builder.HasKey(e => e.IdStkApiEstoqueLog).HasName("XPK_STK_API_ESTOQUE_LOG");

        builder.ToTable("STK_API_ESTOQUE_LOG", "LX_STK");

        builder.Property(e => e.IdStkApiEstoqueLog).HasColumnName("ID_STK_API_ESTOQUE_LOG");
        builder.Property(e => e.ApiMetodo)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("API_METODO");
        builder.Property(e => e.Codigo)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("CODIGO");
        builder.Property(e => e.Data)
            .HasColumnType("datetime")
            .HasColumnName("DATA");
        // Descricao and Json are both capped at 8000 non-Unicode characters; EF Core does not
        // shorten strings to this length before saving, so longer text has to be cut by the caller
        // or it will not fit the column.
        builder.Property(e => e.Descricao)
            .HasMaxLength(8000)
            .IsUnicode(false)
            .HasColumnName("DESCRICAO");
        builder.Property(e => e.Erro).HasColumnName("ERRO");
        builder.Property(e => e.Json)
            .HasMaxLength(8000)
            .IsUnicode(false)
            .HasColumnName("JSON");
    }
}
