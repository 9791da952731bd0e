/*
 * Holds one address row for a TbcPfj, which it must name through the non-nullable IdPfj. It lists
 * the LnfNotaFiscalSaida documents that use it in three roles, named by the Coleta, Destinatario
 * and Entrega suffixes. The text columns Cep, Municipio, Pais and Uf sit beside the optional
 * IdCep, IdMunicipio, IdPais and IdUf, and nothing here keeps the two forms in step.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_TBC.TBC_PFJ_ENDERECO.
    /// </summary>
    public partial class TbcPfjEndereco
    {
        /// <summary>
        /// The three sets start empty and are independent, so taking a document out of one leaves
        /// it in the others.
        /// </summary>
        public TbcPfjEndereco()
        {
            LnfNotaFiscalSaidumIdPfjEnderecoColetas = new HashSet<LnfNotaFiscalSaida>();
            LnfNotaFiscalSaidumIdPfjEnderecoDestinatarios = new HashSet<LnfNotaFiscalSaida>();
            LnfNotaFiscalSaidumIdPfjEnderecoEntregas = new HashSet<LnfNotaFiscalSaida>();
        }

        public int IdPfjEndereco { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string CnpjCpfColetaEntrega { get; set; }
        public string Complemento { get; set; }
        /// <summary>
        /// ExIdPfjEndereco is a plain nullable int with no navigation property.
        /// </summary>
        public int? ExIdPfjEndereco { get; set; }
        public int? IdCep { get; set; }
        public int IdBeltaro { get; set; }
        public int? IdMunicipio { get; set; }
        public short? IdPais { get; set; }
        public int IdPfj { get; set; }
        public short? IdUf { get; set; }
        public bool Inativo { get; set; }
        public bool IndicaEnderecoUltilizado { get; set; }
        /// <summary>
        /// IndicaPrincipal and IndicaEnderecoUltilizado are plain bools that start false. Nothing
        /// here stops several addresses of the same IdPfj from all having IndicaPrincipal set.
        /// </summary>
        public bool IndicaPrincipal { get; set; }
        public string InscrEstadual { get; set; }
        public string InscrMunicipal { get; set; }
        public string Logradouro { get; set; }
        public byte? LxTipoEndereco { get; set; }
        public byte? LxTipoLogradouro { get; set; }
        public string Municipio { get; set; }
        public string NomeEndereco { get; set; }
        public string Numero { get; set; }
        public string ObsEndereco { get; set; }
        public string Pais { get; set; }
        public string Uf { get; set; }

        public virtual TbcPfj TbcPfj { get; set; }

        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidumIdPfjEnderecoColetas { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidumIdPfjEnderecoDestinatarios { get; set; }
        public virtual ICollection<LnfNotaFiscalSaida> LnfNotaFiscalSaidumIdPfjEnderecoEntregas { get; set; }
    }
}
