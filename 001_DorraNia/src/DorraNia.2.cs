namespace DorraNia
{
}
