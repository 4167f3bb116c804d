// The namespace that ILSWebServer.cs imports; none of its types is used there.
namespace ILS4
{
}
