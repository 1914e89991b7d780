/*
 * The single filter list is created with the object and is readonly, so it is never null.
 */
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

namespace WKLMineracaoDados.RegistrosAVencer
{
    public class Filtro
    {
        public readonly List<uint> periodosConsiderar = new List<uint>();
    }

}
