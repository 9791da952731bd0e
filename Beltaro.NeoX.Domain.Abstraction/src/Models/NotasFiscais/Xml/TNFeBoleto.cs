namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeBoleto
    {
        private string nomeBancoField;

        private string codigoBancoField;

        private string codigoBarrasField;

        private string codigoBarrasFormatadoField;

        private string localPgtoField;

        private string dataVencimentoField;

        private string cedenteField;

        private string agenciaCodigoCedenteField;

        private string numeroDocumentoField;

        private string especieField;

        private string aceiteField;

        private string dataProcessamentoField;

        private string nossoNumeroField;

        private string cipField;

        private string carteiraField;

        private string moedaField;

        private string valorDuplicataField;

        private string cndRepresentanteField;

        private string cdClienteField;

        private string nnfeField;

        private string instrucao1Field;

        private string instrucao2Field;

        private string instrucao3Field;

        private string instrucao4Field;

        private string instrucao5Field;

        private string instrucao6Field;

        private string instrucao7Field;

        private string instrucao8Field;

        private string sacadoIdentificacaoField;

        private string sacadoEnderecoField;

        private string sacadoTelefoneField;

        private string descontoAbatimentoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string nomeBanco
        {
            get
            {
                return this.nomeBancoField;
            }
            set
            {
                this.nomeBancoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string codigoBanco
        {
            get
            {
                return this.codigoBancoField;
            }
            set
            {
                this.codigoBancoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string codigoBarras
        {
            get
            {
                return this.codigoBarrasField;
            }
            set
            {
                this.codigoBarrasField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string codigoBarrasFormatado
        {
            get
            {
                return this.codigoBarrasFormatadoField;
            }
            set
            {
                this.codigoBarrasFormatadoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string localPgto
        {
            get
            {
                return this.localPgtoField;
            }
            set
            {
                this.localPgtoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string dataVencimento
        {
            get
            {
                return this.dataVencimentoField;
            }
            set
            {
                this.dataVencimentoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cedente
        {
            get
            {
                return this.cedenteField;
            }
            set
            {
                this.cedenteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string agenciaCodigoCedente
        {
            get
            {
                return this.agenciaCodigoCedenteField;
            }
            set
            {
                this.agenciaCodigoCedenteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string numeroDocumento
        {
            get
            {
                return this.numeroDocumentoField;
            }
            set
            {
                this.numeroDocumentoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string especie
        {
            get
            {
                return this.especieField;
            }
            set
            {
                this.especieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string aceite
        {
            get
            {
                return this.aceiteField;
            }
            set
            {
                this.aceiteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string dataProcessamento
        {
            get
            {
                return this.dataProcessamentoField;
            }
            set
            {
                this.dataProcessamentoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string nossoNumero
        {
            get
            {
                return this.nossoNumeroField;
            }
            set
            {
                this.nossoNumeroField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cip
        {
            get
            {
                return this.cipField;
            }
            set
            {
                this.cipField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string carteira
        {
            get
            {
                return this.carteiraField;
            }
            set
            {
                this.carteiraField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string moeda
        {
            get
            {
                return this.moedaField;
            }
            set
            {
                this.moedaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string valorDuplicata
        {
            get
            {
                return this.valorDuplicataField;
            }
            set
            {
                this.valorDuplicataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cndRepresentante
        {
            get
            {
                return this.cndRepresentanteField;
            }
            set
            {
                this.cndRepresentanteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cdCliente
        {
            get
            {
                return this.cdClienteField;
            }
            set
            {
                this.cdClienteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string nnfe
        {
            get
            {
                return this.nnfeField;
            }
            set
            {
                this.nnfeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string instrucao1
        {
            get
            {
                return this.instrucao1Field;
            }
            set
            {
                this.instrucao1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string instrucao2
        {
            get
            {
                return this.instrucao2Field;
            }
            set
            {
                this.instrucao2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string instrucao3
        {
            get
            {
                return this.instrucao3Field;
            }
            set
            {
                this.instrucao3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string instrucao4
        {
            get
            {
                return this.instrucao4Field;
            }
            set
            {
                this.instrucao4Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string instrucao5
        {
            get
            {
                return this.instrucao5Field;
            }
            set
            {
                this.instrucao5Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string instrucao6
        {
            get
            {
                return this.instrucao6Field;
            }
            set
            {
                this.instrucao6Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string instrucao7
        {
            get
            {
                return this.instrucao7Field;
            }
            set
            {
                this.instrucao7Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string instrucao8
        {
            get
            {
                return this.instrucao8Field;
            }
            set
            {
                this.instrucao8Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string sacadoIdentificacao
        {
            get
            {
                return this.sacadoIdentificacaoField;
            }
            set
            {
                this.sacadoIdentificacaoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string sacadoEndereco
        {
            get
            {
                return this.sacadoEnderecoField;
            }
            set
            {
                this.sacadoEnderecoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string sacadoTelefone
        {
            get
            {
                return this.sacadoTelefoneField;
            }
            set
            {
                this.sacadoTelefoneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string descontoAbatimento
        {
            get
            {
                return this.descontoAbatimentoField;
            }
            set
            {
                this.descontoAbatimentoField = value;
            }
        }
    }
}
