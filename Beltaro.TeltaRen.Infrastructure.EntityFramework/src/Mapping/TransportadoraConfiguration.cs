/*
 * Maps the Transportadora entity onto the existing TRANSPORTADORAS table for EF Core. It sets the
 * primary key and a secondary index, and it binds each property to its column with names, lengths
 * and storage types. Most text columns are non-Unicode, and some are fixed-length.
 */
using Beltaro.TeltaRen.Entity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Mapping;

public class TransportadoraConfiguration : IEntityTypeConfiguration<Transportadora>
{
    public void Configure(EntityTypeBuilder<Transportadora> builder)
    {
        // The key is the 25-character Transportadora1 string, not IdTransportadora.
        // XPKTRANSPORTADORAS names the constraint so that migrations match the existing schema.
        builder.HasKey(e => e.Transportadora1).HasName("XPKTRANSPORTADORAS");

        builder.ToTable("TRANSPORTADORAS");

        // Fill factor 90 tells SQL Server to leave about 10% of each index page free when the
        // index is built, which leaves room for later inserts of company names.
        builder.HasIndex(e => e.RazaoSocial, "IX1001_TRANSPORTADORAS").HasFillFactor(90);

        // IsUnicode(false) with HasMaxLength(25) gives varchar(25) rather than nvarchar. The same
        // pattern repeats below with other lengths.
        builder.Property(e => e.Transportadora1)
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("TRANSPORTADORA");
        builder.Property(e => e.Bairro)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("BAIRRO");
        builder.Property(e => e.Cep)
            .HasMaxLength(9)
            .IsUnicode(false)
            .HasColumnName("CEP");
        // IsRequired makes CGC a NOT NULL column, even though a string property could otherwise be
        // null.
        builder.Property(e => e.Cgc)
            .IsRequired()
            .HasMaxLength(19)
            .IsUnicode(false)
            .HasColumnName("CGC");
        builder.Property(e => e.Cidade)
            .HasMaxLength(35)
            .IsUnicode(false)
            .HasColumnName("CIDADE");
        builder.Property(e => e.CodMunicipioIbge)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COD_MUNICIPIO_IBGE");
        // IsFixedLength with length 5 gives char(5), so SQL Server pads shorter values with
        // spaces. For example, "AB" is stored and read back as "AB   ".
        builder.Property(e => e.CodigoTransp)
            .IsRequired()
            .IsFixedLength()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("CODIGO_TRANSP");
        builder.Property(e => e.Complemento)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("COMPLEMENTO");
        // Uses datetime instead of EF's default datetime2, so values get datetime's coarser
        // precision and narrower range.
        builder.Property(e => e.DataParaTransferencia)
            .HasColumnType("datetime")
            .HasColumnName("DATA_PARA_TRANSFERENCIA");
        builder.Property(e => e.Ddd)
            .IsFixedLength()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("DDD");
        builder.Property(e => e.Email)
            .HasMaxLength(60)
            .IsUnicode(false)
            .HasColumnName("EMAIL");
        builder.Property(e => e.EndNumero)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("END_NUMERO");
        builder.Property(e => e.Endereco)
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("ENDERECO");
        // No type or length is given here, so EF infers the column type from the property's CLR
        // type.
        builder.Property(e => e.EnviaLojaVarejo).HasColumnName("ENVIA_LOJA_VAREJO");
        builder.Property(e => e.Fax)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("FAX");
        // When the property holds its CLR default on insert, EF leaves it out of the INSERT
        // statement and the database's newid() supplies the value.
        builder.Property(e => e.IdTransportadora)
            .HasDefaultValueSql("(newid())")
            .HasColumnName("ID_TRANSPORTADORA");
        builder.Property(e => e.Inativo).HasColumnName("INATIVO");
        builder.Property(e => e.IndicaTransporteProprio).HasColumnName("INDICA_TRANSPORTE_PROPRIO");
        builder.Property(e => e.Inscricao)
            .IsFixedLength()
            .HasMaxLength(19)
            .IsUnicode(false)
            .HasColumnName("INSCRICAO");
        builder.Property(e => e.LxStatusRegistro).HasColumnName("LX_STATUS_REGISTRO");
        builder.Property(e => e.PfPj).HasColumnName("PF_PJ");
        builder.Property(e => e.RazaoSocial)
            .HasMaxLength(90)
            .IsUnicode(false)
            .HasColumnName("RAZAO_SOCIAL");
        builder.Property(e => e.RegiaoAtuacao)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("REGIAO_ATUACAO");
        builder.Property(e => e.Telefone)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("TELEFONE");
        builder.Property(e => e.TipoTransporte)
            .IsRequired()
            .IsFixedLength()
            .HasMaxLength(5)
            .IsUnicode(false)
            .HasColumnName("TIPO_TRANSPORTE");
        // UF is a required char(2), so every row must carry a two-character state code.
        builder.Property(e => e.Uf)
            .IsRequired()
            .IsFixedLength()
            .HasMaxLength(2)
            .IsUnicode(false)
            .HasColumnName("UF");
        builder.Property(e => e.UrlTracking)
            .HasMaxLength(250)
            .IsUnicode(false)
            .HasColumnName("URL_TRACKING");
    }
}
