/*
 * Copies the names of the company's three client category levels from the first row of table
 * NomesCategorias into the caller's DadosCategoria.
 */
using System.Linq;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioCategoria: DominioEmpresarialBase
    {
        public DominioCategoria(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The names the company gave to the three client category levels (table NomesCategorias).
        /// </summary>
        public void BuscaDadosCategorias(ref DadosCategoria dadosCategoria)
        {
            DadosCategoria categorias = BancoDados.Le<DadosCategoria>(_baseParaRotinas.GetEmpresa(), "NomesCategorias").FirstOrDefault();
            // With no row, the caller's object comes back as it went in, so any values it already
            // held are kept.
            if (categorias == null)
                return;
            dadosCategoria.Categoria1 = categorias.Categoria1;
            dadosCategoria.Categoria2 = categorias.Categoria2;
            dadosCategoria.Categoria3 = categorias.Categoria3;
        }
    }
}
