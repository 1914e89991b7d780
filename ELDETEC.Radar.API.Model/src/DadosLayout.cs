namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe para representação do layout do card no workspace
    /// </summary>
    public class DadosLayout
    {
        /// <summary>
        /// Grid placement of a card inside a workspace. All position, size and behaviour members
        /// are nullable, so null means "not sent".
        /// </summary>
        public int Id { get; set; }
        public string TipoCard { get; set; }
        /// <summary>
        /// Float coordinates; no bounds or overlap checks are made here.
        /// </summary>
        public float? x { get; set; }
        public float? y { get; set; }
        public float? w { get; set; }
        public float? h { get; set; }
        public bool? isDraggable { get; set; }
        public bool? isResizable { get; set; }
    }
}
