/*
 * Shared integer constants, one per project or material attribute, giving each a fixed dimension
 * index.
 */
namespace PrideZa.Diagnostics
{
	static public class CustomDimensionIndexes
	{
		public const int ProjectType				= 9;
		public const int ProjectDesignCode			= 10;
		public const int ProjectCreationMethod		= 11;
		public const int MaterialType				= 17;
		public const int IOMVersion					= 19;
	}
}
