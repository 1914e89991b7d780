using System;
using System.Collections.Generic;
using System.Linq;
using API.FT;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLConfiguracaoConsulta;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The lookups; each reads its table of the company database (the Model's content rows) through
    /// the one rule of Consulta and Existe.
    /// </summary>
    public class DominioConsultas : DominioCoreBase
    {
        public DominioConsultas(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The rule of every lookup: the rows whose text holds the filter (any case), the page
        /// NumPagina of QtdItens rows, and the columns of the lookup (ConfiguracaoConsulta) when
        /// IncluirCabecalho.
        /// </summary>
        public List<T> Consulta<T>(string tabela, DadosConsultaFiltro filtro, Func<T, string> texto, DadosConsulta retorno)
        {
            List<T> linhas = BancoDados.Le<T>(_baseParaRotinas.GetEmpresa(), tabela)
                .Where(l => string.IsNullOrEmpty(filtro.Filtro) || (texto(l) ?? "").Contains(filtro.Filtro, StringComparison.OrdinalIgnoreCase))
                .ToList();
            int quantidade = filtro.QtdItens > 0 ? filtro.QtdItens : 15;
            int pagina = Math.Max(filtro.NumPagina, 1);

            retorno.Paginacao.PaginaAtual = pagina;
            retorno.Paginacao.TotalItens = linhas.Count;
            retorno.Paginacao.TotalPaginas = (linhas.Count + quantidade - 1) / quantidade;
            retorno.Paginacao.TemProxima = pagina < retorno.Paginacao.TotalPaginas;
            if (filtro.IncluirCabecalho)
            {
                DadosConfiguracaoConsultaTipo tipo = UtilJSON.LeConfiguracao<DadosConfiguracaoConsulta>("ConfiguracaoConsulta").Consultas
                    .FirstOrDefault(c => c.Tipo == tabela);
                retorno.Cabecalho = (tipo?.Colunas ?? new List<DadosConfiguracaoConsultaColuna>()).Select(c => new DadosConfiguracaoColuna
                {
                    ID = Convert.ToInt32(c.ID),
                    Propriedade = c.Propriedade,
                    Descricao = c.Descricao,
                    Ordenavel = c.Ordenavel
                }).ToList();
            }
            return linhas.Skip((pagina - 1) * quantidade).Take(quantidade).ToList();
        }

        /// <summary>
        /// "existe": the row whose code is the one typed (any case), or null.
        /// </summary>
        public T Existe<T>(string tabela, Func<T, string> codigoLinha, string codigo) where T : class
        {
            return BancoDados.Le<T>(_baseParaRotinas.GetEmpresa(), tabela)
                .FirstOrDefault(l => string.Equals(codigoLinha(l), codigo, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The due-date kinds and sub-types a user may choose to consider (table ConsiderarVencimentos).
        /// </summary>
        public void BuscaDadosConsultaConsiderarVencimentos(DadosConsultaFiltro filtro, ref DadosConsultaConsiderarVencimentos retorno)
        {
            retorno.Conteudo = Consulta<DadosConsultaConsiderarVencimentosConteudo>("ConsiderarVencimentos", filtro, l => l.ID + " " + l.Nome + " " + l.Tipo, retorno);
        }

        public void ExisteConsiderarVencimentos(string nome, ref DadosConsultaConsiderarVencimentosConteudo retorno)
        {
            retorno = Existe<DadosConsultaConsiderarVencimentosConteudo>("ConsiderarVencimentos", l => l.Nome, nome) ?? retorno;
        }

        //ESSA ROTINA EXISTE PARA CORRIGIR UM PROBLEMA DE MAPEAMENTO ENTRE O TIPO DE CONTA ANTERIOR(ETipoConta)
        //E O TIPO DE CONTA ATUAL(SREPRE::ETipoConta)
        TipoCta GetEnumTipoConta(Model.ETipoConta eTipoConta)
        {
            // Names differ between the two enums, so a cast by numeric value would not be
            // equivalent; keep this explicit mapping when either enum gains members.
            switch (eTipoConta)
            {
                case Model.ETipoConta.xTpAtivoCirculante:
                    return TipoCta.xTpAtivoCirculante;
                case Model.ETipoConta.xTpAtivoPermanente:
                    return TipoCta.xTpAtivoPermanente;
                case Model.ETipoConta.xTpCustos:
                    return TipoCta.xTpCustos;
                case Model.ETipoConta.xTpDespesas:
                    return TipoCta.xTpDespesas;
                // The equity member maps to a target member whose name differs from the source
                // name.
                case Model.ETipoConta.xTpPatrimonioLiquido:
                    return TipoCta.xTpPassivoPatrimonioLiquido;
                case Model.ETipoConta.xTpPassivoCirculante:
                    return TipoCta.xTpPassivoCirculante;
                case Model.ETipoConta.xTpPassivoExigivelLongoPrazo:
                    return TipoCta.xTpPassivoExigivelLongoPrazo;
                case Model.ETipoConta.xTpRealizavelLongoPrazo:
                    return TipoCta.xTpRealizavelLongoPrazo;
                case Model.ETipoConta.xTpReceitas:
                    return TipoCta.xTpReceitas;
                case Model.ETipoConta.xTpReceitasDespesasFinanceiras:
                    return TipoCta.xTpReceitasDespesasFinanceiras;
                case Model.ETipoConta.xTpResultadoAposImposto:
                    return TipoCta.xTpResultadoAposImposto;
                // Any source value not listed, including values added later, becomes xTpNulo
                // rather than throwing, so callers must handle xTpNulo.
                default:
                    return TipoCta.xTpNulo;
            }
        }
    }
}
