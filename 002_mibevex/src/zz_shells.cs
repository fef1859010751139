namespace mibevex
{
}
