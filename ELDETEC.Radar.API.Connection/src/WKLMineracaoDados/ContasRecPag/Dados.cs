/*
 * Holds two separate DadosTitulo lists, ListaReceber and ListaPagar, both null until assigned.
 */
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

namespace WKLMineracaoDados.ContasRecPag
{
    public class Dados
    {

        public List<DadosTitulo> ListaReceber;
        public List<DadosTitulo> ListaPagar;

        public Dados() { }

    }
}
