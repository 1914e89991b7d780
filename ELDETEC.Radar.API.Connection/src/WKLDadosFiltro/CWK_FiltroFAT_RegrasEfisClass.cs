/*
 * Configuration records for document rules: suggestion settings and an ordered priority list.
 */
using System;
using System.Collections.Generic;
using WKLDadosFiltro;

namespace WKLDadosFiltro
{
    public class DadosSugestaoNFeRE
    {
        public uint PonteiroClasseServ;
    }

    public class DadosConfiguracaoNFSeRE
    {
        public bool PriorizarPISCOFINSArquivo;
        /// <summary>
        /// Each entry is a Byte, so priority values range from 0 to 255; the list is null until it
        /// is assigned.
        /// </summary>
        public List<Byte> ListaPrioridade;
    }

    public class DadosSugestaoCTeCT
    {
        public bool ImportarImpostos;
        public uint PonteiroHistorico;
        public uint TipoComplemento1;
        public uint TipoComplemento2;
        public uint TipoComplemento3;
    }
}
