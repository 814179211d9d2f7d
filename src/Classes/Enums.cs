namespace PEX2.Classes
{
namespace Units
{
}
}
