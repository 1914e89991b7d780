using System;
using System.Net;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de exception
    /// </summary>
    public class DadosHRException : Exception
    {
        /// <summary>
        /// Construtor (customizado) da classe de exception
        /// </summary>
        /// <param name="message">Mensagem</param>
        /// <param name="errorCode">Código de erro</param>
        /// <param name="statusCode">Status Code da requisição</param>
        public DadosHRException(string message, int errorCode, HttpStatusCode statusCode = HttpStatusCode.InternalServerError) : base(message)
        {
            // ErrorCode and StatusCode are set here; OpenLink stays false, Link null and Type at
            // its default unless assigned afterwards.
            this.ErrorCode = errorCode;
            // Without an explicit status code this is HttpStatusCode.InternalServerError, that is
            // 500.
            this.StatusCode = statusCode;
        }

        /// <summary>
        /// Código de erro
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Status Code da requisição
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// Indica se um link deve ser apresentado junto à exceção
        /// </summary>
        public bool OpenLink { get; set; }

        /// <summary>
        /// Link a ser apresentado juntamente com a exceção
        /// </summary>
        public string Link { get; set; }

        /// <summary>
        /// Tipo de exceção
        /// </summary>
        public TypeException Type { get; set; }
    }
}
