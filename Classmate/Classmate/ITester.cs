/*
 * Two interfaces each declare a parameterless Test method with identical signatures.
 */
namespace Classmate
{
	public interface ITest1
	{
		void Test();
	}

	public interface ITest2
	{
		void Test();
	}
}
