class CDominioCategoria
{
}
