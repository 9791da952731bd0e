/*
 * Reads TbcFilial rows as a trimmed object graph: each filial with its TbcFilialPfj, its LjvLojas
 * and the StkDepositos of each loja. WithAllJoins replaces the inherited Queryable with eager
 * loads followed by a Select projection and returns this. It therefore builds on whatever
 * conditions the Queryable held before the call, and the caller reads the reshaped result.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class FilialQuery : Query<TbcFilial>, IFilialQuery
    {
        public FilialQuery(NeoXContext context) : base(context)
        {
        }
        
        public IFilialQuery WithAllJoins()
        {
            // Include names TbcFilialPfj, LjvLojas and StkDepositos. AsQueryable only turns the
            // includable type back into a plain IQueryable before Select.
            this.Queryable = this.Queryable
                                    .Include(tb => tb.TbcFilialPfj)
                                    .Include(tb => tb.LjvLojas).ThenInclude(tb => tb.StkDepositos)
                                    .AsQueryable()
                                    .Select(s => new TbcFilial() {
                                        CodigoFilial = s.CodigoFilial, 
                                        IdAgrupadorRegraFilial = s.IdAgrupadorRegraFilial, 
                                        IdCentroResultado = s.IdCentroResultado, 
                                        IdFilialPfj = s.IdFilialPfj, 
                                        IdMelravia = s.IdMelravia, IdBeltaro = s.IdBeltaro, 
                                        IdMatrizContabilPfj = s.IdMatrizContabilPfj, 
                                        Inativo = s.Inativo, 
                                        IndicaHubfiscal = s.IndicaHubfiscal, 
                                        IndicaLoja = s.IndicaLoja, 
                                        IndicaMatrizContabil = s.IndicaMatrizContabil, 
                                        TbcFilialPfj = s.TbcFilialPfj, 
                                        NomeFilial = s.NomeFilial, 
                                        IndicaHubfiscalAtualizado = s.IndicaHubfiscalAtualizado, 
                                        LjvLojas = s.LjvLojas.Select(sl => new Beltaro.NeoX.Entity.LjvLoja() { 
                                            CodLoja = sl.CodLoja, 
                                            DescLoja = sl.DescLoja,
                                            StkDepositos = sl.StkDepositos.Select(sstk => new Beltaro.NeoX.Entity.StkDeposito() {
                                                CodDeposito = sstk.CodDeposito
                                            }).ToList()
                                        }).ToList()
                                    });
            
                
            return this;
        } 

    }
}
