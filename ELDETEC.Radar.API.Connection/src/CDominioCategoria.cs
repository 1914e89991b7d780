/// <summary>
/// An empty class with no fields, methods or behaviour of its own.
/// </summary>
class CDominioCategoria
{
}
