namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public enum Situacao
    {
        Invalido 	= 0,  
        Vencido		= 1 << 0,
        Obsoleto	= 1 << 1,
        Elaboracao	= 1 << 2,  
        Revisao     = 1 << 3,
        Aprovacao   = 1 << 4,
        Publicacao	= 1 << 5,
        Aprovado	= 1 << 6,
        Todos = 0xff
    }
}
