// The namespace the wire records name in their using lines; they use nothing from it.
namespace serverutils
{
}
