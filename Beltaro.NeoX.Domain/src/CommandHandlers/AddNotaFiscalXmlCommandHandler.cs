/*
 * Turns an add-XML command into one LnfNotaFiscalXml record without saving it. The command's Nota
 * is serialized to XML as TEnviNFe and to JSON, and the other fields are copied straight from the
 * request. The record is built inside a started task, and its IdBeltaro comes from the injected
 * business helper.
 */
using AutoMapper;
using Beltaro.Integracao.Security.Contracts;
using Beltaro.NeoX.Domain.Abstraction.Commands;
using Beltaro.NeoX.Domain.Utils;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction.DbContexts;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.NeoX.Infrastructure.Abstraction;

using Beltaro.NeoX.Domain.Abstraction.Commands.Request;
using Beltaro.NeoX.Domain.Abstraction.Models;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;
using Beltaro.NeoX.Infrastructure.Abstraction.Repositories;
using Beltaro.NeoX.Infrastructure.EntityFramework.Repositories;

namespace Beltaro.NeoX.Domain.CommandHandlers
{
    public class AddNotaFiscalXmlCommandHandler : ICommandHandler<AddNotaFiscalXmlCommand, ICollection<LnfNotaFiscalXml>>
    {
        /// <summary>
        /// Read only inside the task body, to look up IdBeltaro.
        /// </summary>
        private readonly IBusinessHelper _businessHelper;

        public AddNotaFiscalXmlCommandHandler(IBusinessHelper businessHelper) 
        {
            _businessHelper = businessHelper;
        }

        public Task<ICollection<LnfNotaFiscalXml>> Handle(AddNotaFiscalXmlCommand request, CancellationToken cancellationToken = default)
        {
            // Runs on the caller's thread before the task starts, so an exception from XML
            // generation is thrown by Handle itself rather than stored in the returned task.
            string xmlNota = UtilitarioXml.GetXML<TEnviNFe>(request.Nota);

            return Task.Factory.StartNew<ICollection<LnfNotaFiscalXml>>(() =>
            {
                List<LnfNotaFiscalXml> listNotaXml = new List<LnfNotaFiscalXml>();

                // The one XML string fills both XmlGerado and XmlDistribuicao, while JsonRecebido
                // is a Newtonsoft serialization of the same Nota object.
                listNotaXml.Add(new LnfNotaFiscalXml()
                {
                    IdNotaFiscalSaida = request.IdNotaFiscalSaida,
                    IdNotaFiscalEntrada = request.IdNotaFiscalEntrada,
                    LxStatusNfe = request.LxStatusNfe,
                    DataEnvio = request.DataEnvio,
                    JsonRecebido = JsonConvert.SerializeObject(request.Nota),
                    XmlGerado = xmlNota,
                    XmlDistribuicao = xmlNota,
                    ProtocoloAutorizacao = request.ProtocoloAutorizacao,
                    DataHoraAutorizacaoNfe = request.DataHoraAutorizacaoNfe,
                    NfNumero = request.NfNumero,
                    NfSerie = request.NfSerie,
                    NfDanfeChave = request.NfDanfeChave,
                    IdBeltaro = _businessHelper.GetIdBeltaro("connBeltaroOperacional", null)
                });

                // The result always holds exactly one record.
                return listNotaXml;
            });
            
        }
    }
}
