// Stand-in for the Boo language runtime that Unity shipped beside the engine. One script names the
// namespace Boo.Lang.Runtime without using anything in it; the Boo.Lang package is not served here,
// so the namespace is declared with one empty class.
namespace Boo.Lang.Runtime
{
	public class RuntimeServices
	{
	}
}
