/*
 * Holds position data for a product or service and for an account. Each type can report through
 * TemDados whether any of its position values is set, with zero meaning unset.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WKLMineracaoDados
{
    public class DadosPosicaoProdutoServico
    {
        public uint Ponteiro;
        public uint PonteiroItemGrade1;
        public uint PonteiroItemGrade2;
        public uint PonteiroItemGrade3;
        public bool TipoAnalitico;

        /// <summary>
        /// The bool return is marshalled as a single byte for native callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TemDados()
        {
            // This returns false only when all four position values are zero, and TipoAnalitico
            // plays no part.
            if (Ponteiro == 0 && PonteiroItemGrade1 == 0 && PonteiroItemGrade2 == 0 && PonteiroItemGrade3 == 0)
                return false;

            return true;
        }
    }

    public class DadosConta
    {
        public uint PonteiroConta;
        public bool TipoAnalitico;

        [return: MarshalAs(UnmanagedType.U1)]
        public bool TemDados()
        {
            return PonteiroConta != 0;
        }
    }
}
