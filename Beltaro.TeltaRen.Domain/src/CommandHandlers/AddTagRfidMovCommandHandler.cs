/*
 * Records an RFID tag movement. It maps the command to a TagRfidMov, checks that the branch
 * exists, and looks up the sale and the inventory count linked to the first item. It then resolves
 * the EPC id and hands the repository an XML document describing the movement. Handle fills the
 * private fields through PopularParametrosProcedure before PopularXmlProcedure reads them to build
 * the XML, so that order is required. No context is used here: persistence goes through the
 * repository's InsertTagRfidMovAsync with the XML, and the mapped entity is returned with its EPC
 * ids filled in.
 */
using AutoMapper;
using Beltaro.Engine.Infrastructure.Abstraction.Handler;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Infrastructure.Abstraction.Repository;
using Beltaro.TeltaRen.Utils.Funcoes;
using Microsoft.EntityFrameworkCore;
using System.Xml.Linq;

namespace Beltaro.TeltaRen.Domain.CommandHandlers
{
    public class AddTagRfidMovCommandHandler : ICommandHandler<AddTagRfidMovCommand, TagRfidMov>
    {
        private readonly IMapper _mapper;
        private readonly IFilialQuery _filialQuery;
        private readonly ILojaVendumQuery _lojaVendaQuery;
        private readonly IContagemQuery _contagemQuery;
        private readonly ITagRfidRepository _tagRfidRepository;

        /// <summary>
        /// These XML parameters are set by Handle and PopularParametrosProcedure and read by
        /// PopularXmlProcedure. They live on the instance, so a value not reassigned during a call
        /// keeps what an earlier call on the same instance left.
        /// </summary>
        private string? chavePesquisa;
        private string? descTabelaPai;
        private string? telaTransacao;
        private string? tipoMovimento;
        /// <summary>
        /// Holds the EPC id from ObterIdEpc; null or 0 is treated as not found.
        /// </summary>
        private int? idEpc = 0;

        public AddTagRfidMovCommandHandler(IMapper mapper, IFilialQuery filialQuery, ILojaVendumQuery lojaVendaQuery, IContagemQuery contagemQuery, ITagRfidRepository tagRfidRepository)
        {
            _mapper = mapper;
            _filialQuery = filialQuery;
            _lojaVendaQuery = lojaVendaQuery;
            _contagemQuery = contagemQuery;
            _tagRfidRepository = tagRfidRepository;
        }

        public async Task<TagRfidMov> Handle(AddTagRfidMovCommand command, CancellationToken cancellationToken = default)
        {
            var entity = _mapper.Map<TagRfidMov>(command);            
            // These defaults are passed on when no sale or count is looked up; a lookup that finds
            // nothing replaces them with null.
            var lojaVenda = new LojaVendum();
            var inventario = new Contagem();

            var filial = await _filialQuery
                .ById(entity.CodFilial)
                .AsQueryable()
                .FirstOrDefaultAsync (cancellationToken);

            // Starts from the command's last movement type; PopularParametrosProcedure may replace
            // it with "X".
            tipoMovimento = entity.UltimoTipoMov;

            if (filial == null)
            {
                throw new ArgumentException("Filial " + entity.CodFilial + " não encontrada!");
            }

            // A branch row with an empty CodFilial is also rejected, with a store-not-found
            // message.
            if(string.IsNullOrEmpty(filial.CodFilial))
            {
                throw new ArgumentException("Loja " + entity.CodFilial + " não encontrada!");
            }

            var descFilial = filial.DescricaoFilial;

            var itemTagRfidMov = entity.TagRfidMovItems.FirstOrDefault(); // feito esse passo com FirstOrDefault por 2 motivos:
            // 1° - o app faz o envio de apenas 1 item com múltiplos Epc's. E quando não  houver leituras use esse objeto ({ "tagRfidMovItens": [ { } ] } )
            // 2° - faz-se necessário verificar o campo TagRfidMovAtendimento (idAtendimento), se for uma venda, de um objeto será capturado o campo "Ticket"

            if (itemTagRfidMov == null)
            {
                // With no items, nothing is looked up or sent to the repository, and the mapped
                // entity is returned as is.
                return entity;
            }

            // Only the first attendance of the first item is used to find the sale.
            var tagRfidMovAtendimento = itemTagRfidMov.TagRfidMovAtendimentos.FirstOrDefault();

            if (tagRfidMovAtendimento != null)
            {
                lojaVenda = await _lojaVendaQuery
                    .ByIdAtendimento(tagRfidMovAtendimento.IdAtendimento)
                    .AsQueryable()
                    .FirstOrDefaultAsync(cancellationToken);
            }

            // Any link in this chain may be null, which leaves descInventario null and the default
            // count in place.
            var descInventario = itemTagRfidMov.TagRfidMovRomaneios?.TagRfidMovRomaneioAjustes?.DescInventario;

            if (!string.IsNullOrWhiteSpace(descInventario))
            {
                inventario = await _contagemQuery
                    .ByNomeContagem(descInventario)
                    .AsQueryable()
                    .FirstOrDefaultAsync(cancellationToken);
            }

            PopularParametrosProcedure(entity, descFilial, lojaVenda, inventario);

            // ObterIdEpc receives the header's Epc. The resulting id is written to the header and
            // to every EPC row of the first item, so with three EPC rows the XML later lists three
            // ID elements with the same value.
            idEpc = await _tagRfidRepository.ObterIdEpc(entity.Epc);

            if (idEpc.GetValueOrDefault() == 0) { throw new ArgumentException("Código EPC não encontrado."); }

            entity.IdPrdSkuEpc = (int)idEpc;

            var itemTagRfidMovEncontrado = entity.TagRfidMovItems.FirstOrDefault();

            if (itemTagRfidMovEncontrado != null)
            {
                if (itemTagRfidMovEncontrado.TagRfidMovItemEpcs.Count > 0)
                {
                    foreach (TagRfidMovItemEpc tagRfidMovItemEpc in itemTagRfidMovEncontrado.TagRfidMovItemEpcs)
                    {
                        tagRfidMovItemEpc.IdPrdSkuEpc = (int)idEpc; // no objeto "TagRfidMovItemEpc" não existem os campos "IdPrdGrade" e "IdPrdTamanho"
                    }
                }
            }

            await PopularXmlProcedure(entity, descFilial.Trim());

            return entity;
        }

        /// <summary>
        /// Walks every item, and each item with a non-blank operation finality overwrites
        /// descTabelaPai and, for the listed finalities, telaTransacao and chavePesquisa, so the
        /// last such item decides the values. An unlisted finality sets only descTabelaPai.
        /// </summary>
        private void PopularParametrosProcedure(TagRfidMov tagRfid, string filial, LojaVendum ljVenda, Contagem inventario)
        {
            string filialTrim = filial.TrimEndIfNotNull();

            foreach (TagRfidMovItem item in tagRfid.TagRfidMovItems)
            {
                
                var descOperFinalidade = item.TagRfidMovRomaneios?.TagRfidMovOperFinalidades?.DescOperacaoFinalidade;
                var statusRomaneio = item.TagRfidMovRomaneios?.StatusRomaneio;

                if (!string.IsNullOrWhiteSpace(descOperFinalidade))
                {
                    descTabelaPai = descOperFinalidade;
                    switch (descOperFinalidade)
                    {
                        case "ESTOQUE_PROD_ENT":
                        case "LOJA_ENTRADAS":
                            telaTransacao = "005152";
                            // Example: romaneio item 15 at branch 001 gives ROMANEIO_PRODUTO=[15]
                            // AND FILIAL=[001].
                            chavePesquisa = $"ROMANEIO_PRODUTO=[{item.IdStkRomaneioItem}] AND FILIAL=[{filialTrim}]";
                            break;

                        case "ESTOQUE_PROD_SAI":
                        case "LOJA_SAIDAS":
                            telaTransacao = "100112";
                            chavePesquisa = $"ROMANEIO_PRODUTO=[{item.IdStkRomaneioItem}] AND FILIAL=[{filialTrim}]";
                            break;

                        case "LOJA_VENDA":
                            // A sale needs a found LojaVendum with a ticket. It is missing when
                            // the attendance lookup found nothing or when the first item had no
                            // attendance and the default object is still in place.
                            if (ljVenda == null || ljVenda.Ticket == null)
                            {
                                throw new ArgumentException("Registros de LOJA_VENDA não encontrados para esse Item Epc!");
                            }
                            telaTransacao = "300027";
                            chavePesquisa = $"CODIGO_FILIAL=[{tagRfid.CodFilial}] AND TICKET=[{ljVenda.Ticket}] AND DATA_VENDA=[{ljVenda.DataVenda}]";
                            break;

                        case "INVENTARIO":
                            telaTransacao = "005015";
                            // A count that was not found leaves the code empty inside the brackets
                            // rather than failing.
                            chavePesquisa = $"CODIGO_INVENTARIO=[{inventario?.NomeContagem}] AND FILIAL=[{tagRfid.CodFilial}]";
                            break;

                    }
                    // Status 9 is checked only for items that have a finality, and it switches the
                    // whole document to the short "X" form.
                    if (statusRomaneio == 9)
                    {
                        tipoMovimento = "X"; // evento first connect
                    }
                }
            }

        }
        private async Task PopularXmlProcedure(TagRfidMov tagRfid, string filial)
        {
            var itemTag = tagRfid.TagRfidMovItems.FirstOrDefault();

            // The movement date falls back to the current local time when the first item has no
            // romaneio or no date.
            var dataMov = itemTag?.TagRfidMovRomaneios?.DataStkMov ?? DateTime.Now;

            // Builds one ID element per EPC row of the first item, each carrying IdPrdSkuEpc; with
            // no rows, the EPC element is empty.
            IEnumerable<XElement> epcs =
                itemTag?.TagRfidMovItemEpcs?.Select(epc => new XElement("ID", epc.IdPrdSkuEpc))
                ?? Array.Empty<XElement>();

            var dados = new XElement("DADOS");
            var xml = new XElement("ROOT", dados);

            // The "X" form carries only type, transaction and key. Every other type also sends
            // branch, parent table, item count, date and the EPC list, with epc, ean and origem
            // left empty.
            if (tipoMovimento == "X")
            {
                dados.Add(
                    // first connect
                    new XAttribute("tipo", tipoMovimento ?? ""),
                    new XAttribute("transacao", telaTransacao ?? ""),
                    new XAttribute("chave", chavePesquisa ?? "")
                );
            }
            else
            {
                dados.Add(
                    new XAttribute("tipo", tipoMovimento ?? ""),
                    new XAttribute("transacao", telaTransacao ?? ""),
                    new XAttribute("chave", chavePesquisa ?? ""),
                    new XAttribute("epc", ""),
                    new XAttribute("ean", ""),
                    new XAttribute("filial", filial),
                    new XAttribute("tabela_pai", descTabelaPai ?? ""),
                    new XAttribute("totalItens", tagRfid.TagRfidMovItems.Count),
                    new XAttribute("origem", ""),
                    new XAttribute("data_mov", dataMov),
                    new XElement("EPC", epcs)
                );
            }

            var xmlDocumento = new XDocument(
                new XDeclaration("1.0", "utf-8", null),
                xml
            ).ToString();

            await _tagRfidRepository.InsertTagRfidMovAsync(xmlDocumento);
        }
    }
}
