// Stand-in for the ArabicSupport text plug-in: the scripts only name its namespace.
namespace ArabicSupport
{
}
