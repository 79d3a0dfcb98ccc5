/*
 * Empty type whose internal constructor limits creation to this assembly.
 */
namespace FenveLia.Processor.Torriza
{
	public class Array
	{
		internal Array()
		{
		}
	}
}
