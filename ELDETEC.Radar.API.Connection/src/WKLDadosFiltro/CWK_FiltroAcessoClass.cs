/*
 * Filter settings kept as plain fields. DadosFiltroRoteiro combines uint references, an activation
 * date range and ten Boolean switches; DadosFiltroEspecificoRoteiro declares no members;
 * PosicaoProduto identifies a product by one reference plus three grade items.
 */
using System;

namespace WKLDadosFiltro
{
    public class DadosFiltroRoteiro
    {
        public uint PonteiroInicial;
        public uint PonteiroClasse;
        public uint PonteiroRoteiro;
        public uint PonteiroAutocontrole;
        public uint PonteiroObjetoControle;
        public uint PonteiroFilial;
        public uint DmaAtivacaoInicial;
        public uint DmaAtivacaoFinal;
        public string Codigo;
        public Boolean BuscaAscendente;
        public Boolean ApenasClasse;
        public Boolean ApenasAnalitico;
        /// <summary>
        /// ApenasAtivos and ApenasInativos are separate flags, so both can be set at once; nothing
        /// in this class keeps them exclusive.
        /// </summary>
        public Boolean ApenasAtivos;
        public Boolean ApenasInativos;
        public Boolean VerificarUsuario;
        public Boolean ApenasFiliaisAtivas;
        public Boolean BuscarFilhos;
        public Boolean VerificarIntegridade;
        public Boolean BuscarApenasPrimeiroRegistro;
    }

    public class DadosFiltroEspecificoRoteiro
    {

    }

    public class PosicaoProduto
    {
        public uint PonteiroProduto;
        public uint PonteiroItemGrade1;
        public uint PonteiroItemGrade2;
        public uint PonteiroItemGrade3;
    }
}
