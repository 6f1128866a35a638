/*
 * Declares an empty class in the DentedPixel namespace; it has no members.
 */
namespace DentedPixel
{
	public class LeanDummy
	{
	}
}
